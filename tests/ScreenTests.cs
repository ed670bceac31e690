/*
 * Xunit tests of the screen scripts. Before each test SceneTest resets the running scene, the
 * recorded scenes and addresses, the key flag and the device, and TextOf builds a script with its
 * Text wired. Each test then sets Global, Input or SystemInfo, drives frames and clicks through
 * Engine, and checks the texts, Global, Engine.loadedScenes and Engine.openedUrls. Global is not
 * reset between tests, so each test that reads it sets the values first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Global, Input and the running scene are static and shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene with no key held, on a desktop.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        // xUnit makes a new instance for each test, so this runs before every one.
        Engine.scene.Clear();
        Engine.loadedScenes.Clear();
        Engine.openedUrls.Clear();
        Input.anyKey = false;
        SystemInfo.deviceType = DeviceType.Desktop;
    }

    /// <summary>A Text and the script on one object, with the script's text field wired to it.</summary>
    protected static Text TextOf<T>(Action<T, Text> wire) where T : MonoBehaviour
    {
        var go = new GameObject(typeof(T).Name, typeof(Text), typeof(T));
        wire(go.GetComponent<T>(), go.GetComponent<Text>());
        return go.GetComponent<Text>();
    }
}

public class ScreenTests : SceneTest
{
    private static void SetItems(params int[] c) =>
        (Global.glassBottlesCollected, Global.soupCansCollected, Global.sodaCansCollected, Global.plasticBottlesCollected,
            Global.plasticBagsCollected, Global.strawsCollected, Global.sixPacksCollected) = (c[0], c[1], c[2], c[3], c[4], c[5], c[6]);

    [Fact]
    public void BackToMainPlaysTheClickOnceWhileAKeyIsHeldAndLoadsTheMainMenuAfterIt()
    {
        new GameObject("backToMain", typeof(AudioSource), typeof(BackToMain));
        Input.anyKey = true;

        // The key is held throughout: after 25 frames nothing has loaded, by frame 40 the main
        // menu has loaded, and five more frames add no second load because the load empties the
        // scene.
        Engine.Frame(25);
        Assert.Empty(Engine.loadedScenes);
        Engine.Frame(15);
        Assert.Equal(new[] { "scnMainMenu" }, Engine.loadedScenes);
        Engine.Frame(5);
        Assert.Single(Engine.loadedScenes);
    }

    [Fact]
    public void TutorialResetsLevelAndItemsAndLoadsLevelStartAfterTheClick()
    {
        Global.levelNum = 3;
        SetItems(1, 2, 3, 4, 5, 6, 7);
        new GameObject("tutorial", typeof(AudioSource), typeof(Tutorial));

        Engine.Click();
        // The click frame plus ten more is still inside the 30-frame sound, and Global is
        // untouched until the load.
        Engine.Frame(10);
        Assert.Empty(Engine.loadedScenes);
        Assert.Equal(3, Global.levelNum);
        Engine.Frame(30);
        Assert.Equal(new[] { "scnLevelStart" }, Engine.loadedScenes);
        // The reset to level 1 and to zero items is seen together with the load.
        Assert.Equal(1, Global.levelNum);
        Assert.Equal(new int[7], new[] { Global.glassBottlesCollected, Global.soupCansCollected, Global.sodaCansCollected,
            Global.plasticBottlesCollected, Global.plasticBagsCollected, Global.strawsCollected, Global.sixPacksCollected });
    }

    [Fact]
    public void TutorialTextGivesEachDeviceItsOwnInstructionsAndLeavesOthersAlone()
    {
        var text = TextOf<TutorialText>((script, t) => script.tutorText = t);

        Engine.Frame();
        Assert.Contains("Use arrow keys or click", text.text);
        SystemInfo.deviceType = DeviceType.Handheld;
        Engine.Frame();
        Assert.Contains("Drag or tap", text.text);
        SystemInfo.deviceType = DeviceType.Unknown;
        Engine.Frame();
        // An unknown device leaves the text as the previous frame set it, so the handheld text
        // remains.
        Assert.Contains("Drag or tap", text.text);
    }

    [Fact]
    public void LevelAndScoreTextsFollowGlobalFromFrameToFrame()
    {
        var level = TextOf<LevelText>((script, t) => script.levelText = t);
        var score = TextOf<ScoreUpdater>((script, t) => script.scoreText = t);

        (Global.levelNum, Global.score) = (2, 40);
        Engine.Frame();
        Assert.Equal(("2", "40"), (level.text, score.text));
        (Global.levelNum, Global.score) = (3, 55);
        Engine.Frame();
        Assert.Equal(("3", "55"), (level.text, score.text));
    }

    [Fact]
    public void ItemReportShowsTheCountsAsTheSceneOpened()
    {
        SetItems(1, 2, 3, 4, 5, 6, 7);
        var report = TextOf<ItemReport>((script, t) => script.itemReport = t);

        Engine.Frame();
        Global.strawsCollected = 60;
        // The count changed after the first frame does not show, because the text stays as the
        // first frame wrote it.
        Engine.Frame();
        Assert.Equal("Items Collected\nGlass Bottles: 1\nSoup Cans: 2\nSoda Cans: 3\nPlastic Bottles: 4\n" +
            "Plastic Bags: 5\nPlastic Straws: 6\nSix Pack Rings: 7", report.text);
    }

    [Fact]
    public void CreditsVideoButtonOpensTheVideoAndAClickElsewhereLoadsCreditsAfterTheSound()
    {
        GameObject VideoButton()
        {
            var screen = new GameObject("credits", typeof(AudioSource), typeof(LinkButton), typeof(Link));
            var button = new GameObject("videoButton", typeof(PressHandler));
            button.GetComponent<PressHandler>().OnPress.AddListener(screen.GetComponent<LinkButton>().OpenVideoFromApp);
            button.GetComponent<PressHandler>().OnPress.AddListener(screen.GetComponent<Link>().OpenVideo);
            Engine.Frame();
            return button;
        }

        Engine.Click(VideoButton());
        Engine.Frame(60);
        // Two listeners run on the press, yet only one address is recorded, and no scene loads in
        // the 60 frames after.
        Assert.Equal(new[] { "https://youtu.be/RLr0xmYbeKw" }, Engine.openedUrls);
        Assert.Empty(Engine.loadedScenes);

        // The first screen never loaded a scene, so it is cleared by hand before the next one.
        Engine.scene.Clear();
        VideoButton();
        Engine.Click();
        // After a click on no object, nothing has loaded ten frames later, and 30 frames after
        // that the credits scene has.
        Engine.Frame(10);
        Assert.Empty(Engine.loadedScenes);
        Engine.Frame(30);
        Assert.Equal(new[] { "scnCredits" }, Engine.loadedScenes);
        Assert.Single(Engine.openedUrls);

        // A held key plays the click once; a press of the video button during it cancels the load.
        Input.anyKey = true;
        VideoButton();
        Engine.Frame(40);
        Assert.Equal(new[] { "scnCredits", "scnCredits" }, Engine.loadedScenes);
        // This screen's first frame runs with the key still held, so its sound starts; the key is
        // then released and the button is pressed during the sound.
        var button = VideoButton();
        Input.anyKey = false;
        Engine.Click(button);
        Engine.Frame(60);
        Assert.Equal(2, Engine.loadedScenes.Count);
    }
}
