/*
 * On any key or mouse press, plays the attached click sound once. When the sound ends, it resets
 * the level and item counters and loads the level-start scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tutorial : MonoBehaviour {
    AudioSource audio;
    bool waitaudio;

	// Use this for initialization
	void Start ()
    {
        audio = GetComponent<AudioSource>();
        waitaudio = false;
	}

    /// <summary>
    /// Static, so it can be called without an instance. It sets the level to 1 and zeroes the seven
    /// counters that the item report lists.
    /// </summary>
    public static void StartGame ()
    {
        Global.levelNum = 1;
        Global.glassBottlesCollected = 0;
        Global.soupCansCollected = 0;
        Global.sodaCansCollected = 0;
        Global.plasticBottlesCollected = 0;
        Global.plasticBagsCollected = 0;
        Global.strawsCollected = 0; 
        Global.sixPacksCollected = 0;
        SceneManager.LoadScene("scnLevelStart");
    }

    // Update is called once per frame
    void Update ()
    {
        if (Input.GetMouseButton(0) || Input.anyKey)
        {
            if (!waitaudio)
            {
                audio.Play();
                waitaudio = true;
            }
        }
        // StartGame runs only after the click clip has stopped playing.
        if (waitaudio && !audio.isPlaying)
        {
            StartGame();

        }
    }
}
