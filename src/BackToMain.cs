/*
 * Waits for any key or mouse press, plays the attached click sound once, and loads the main menu
 * scene only after that sound finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackToMain : MonoBehaviour
{
    AudioSource audio;
    bool waitaudio;

	// Use this for initialization
	void Start ()
    {
        audio = GetComponent<AudioSource>();
        waitaudio = false;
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
        // The scene change waits for the clip to end, and waitaudio keeps later presses from
        // restarting it.
        if (waitaudio && !audio.isPlaying)
        {
            SceneManager.LoadScene("scnMainMenu");

        }
	}
}
