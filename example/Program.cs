// Does the engine's part for each screen and fish: makes the objects that the scene would hold,
// sets input and the device, drives frames through the engine stand-in and prints what happens.
using System;
using UnityEngine;
using UnityEngine.UI;

// Nothing reads this object back, because the constructor adds it to Engine.scene and the frames
// that follow run it from there.
Console.WriteLine("== Back to the main menu: a key held for ten frames");
new GameObject("backToMain", typeof(AudioSource), typeof(BackToMain));
Input.anyKey = true;
Engine.Frame(10);
Input.anyKey = false;
// Sixty frames outlast the 0.5 s sound that AudioSource plays by default (30 frames of 1/60 s), so
// whatever the script does after its sound happens before the next section.
Engine.Frame(60);

Console.WriteLine("== Tutorial");
var tutorial = new GameObject("tutorial", typeof(AudioSource), typeof(Tutorial), typeof(Text), typeof(TutorialText));
// Only the host wires fields here, so the script's text field is pointed at the Text on the same
// object.
tutorial.GetComponent<TutorialText>().tutorText = tutorial.GetComponent<Text>();
foreach (var device in new[] { DeviceType.Desktop, DeviceType.Handheld })
{
    SystemInfo.deviceType = device;
    // The first frame also runs Start on both scripts, and the printed text is what Update left
    // for that device type.
    Engine.Frame();
    Console.WriteLine($"{device}: {tutorial.GetComponent<Text>().text}");
}
Global.levelNum = 4;
// These are not the reset values, so the print after the click shows whether the tutorial cleared
// them.
Global.strawsCollected = 9;
Engine.Click();
// When a scene loads, Engine.Step empties the scene at the end of that frame, so the tutorial
// objects are gone before the next section.
Engine.Frame(60);
Console.WriteLine($"levelNum {Global.levelNum}, straws {Global.strawsCollected}");

Console.WriteLine("== Level and score");
var level = new GameObject("level", typeof(Text), typeof(LevelText));
level.GetComponent<LevelText>().levelText = level.GetComponent<Text>();
var score = new GameObject("score", typeof(Text), typeof(ScoreUpdater));
score.GetComponent<ScoreUpdater>().scoreText = score.GetComponent<Text>();
foreach (int points in new[] { 0, 150 })
{
    Global.score = points;
    Engine.Frame();
    Console.WriteLine($"level {level.GetComponent<Text>().text}, score {score.GetComponent<Text>().text}");
}
// Clearing stops these scripts' Updates, but Global keeps its values because nothing here resets
// it.
Engine.scene.Clear();

Console.WriteLine("== Item report");
(Global.glassBottlesCollected, Global.soupCansCollected, Global.sodaCansCollected, Global.plasticBottlesCollected) = (1, 2, 3, 4);
(Global.plasticBagsCollected, Global.strawsCollected, Global.sixPacksCollected) = (5, 6, 7);
var report = new GameObject("report", typeof(Text), typeof(ItemReport));
report.GetComponent<ItemReport>().itemReport = report.GetComponent<Text>();
Engine.Frame();
Console.WriteLine(report.GetComponent<Text>().text);
Engine.scene.Clear();

Console.WriteLine("== Credits: the video button pressed, then a click elsewhere on a new screen");
for (int visit = 0; visit < 2; visit++)
{
    var screen = new GameObject("credits", typeof(AudioSource), typeof(LinkButton), typeof(Link));
    var button = new GameObject("videoButton", typeof(PressHandler));
    var onPress = button.GetComponent<PressHandler>().OnPress;
    onPress.AddListener(screen.GetComponent<LinkButton>().OpenVideoFromApp);
    onPress.AddListener(screen.GetComponent<Link>().OpenVideo);
    Engine.Frame();
    // On the first visit the press goes to the button's pointer-down handlers before the frame's
    // Updates, and on the second visit the click lands on no object.
    Engine.Click(visit == 0 ? button : null);
    Engine.Frame(60);
    // loadedScenes is never cleared here, so it also lists the scenes loaded by earlier sections.
    Console.WriteLine($"scenes loaded so far: {string.Join(", ", Engine.loadedScenes)}");
    Engine.scene.Clear();
}

Console.WriteLine("== Fish");
void Swim(string name, params Type[] components)
{
    var fish = new GameObject(name, components);
    var animator = fish.GetComponent<Animator>();
    if (animator != null)
    {
        // Only the puffer has an Animator: each clip lasts 0.5 s, and when it ends Animator.Step
        // calls the named method on every behaviour of the fish.
        animator.clips["anmPufferInflate"] = (0.5f, "PufferInflated");
        animator.clips["anmPufferDeflate"] = (0.5f, "PufferDeflated");
    }
    Engine.Frame();
    var body = fish.GetComponent<Rigidbody2D>();
    // The first frame runs Start, Update and a physics step, so the printed position has already
    // moved by one frame of velocity.
    Console.WriteLine($"{name} after its first frame at ({fish.transform.position.x:F2}, {fish.transform.position.y:F2}), flipX {fish.GetComponent<SpriteRenderer>().flipX}, scale {fish.transform.localScale.x:F3}");
    // The loop ends once the fish is destroyed and leaves the scene, and a line is printed every
    // 60 frames, one per second.
    for (int frame = 1; Engine.scene.Contains(fish); frame++)
    {
        Engine.Frame();
        if (frame % 60 == 0)
        {
            Console.WriteLine($"{name} at x = {fish.transform.position.x:F2}, velocity {body.velocity.x:F2}");
        }
    }
}
Swim("sharkSwim", typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(FishSharkSwim));
Swim("sharkAttack", typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(FishSharkAttack));
Swim("swordfish", typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(FishSwordfishSwim));
Swim("puffer", typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Animator), typeof(FishPufferSwim));
