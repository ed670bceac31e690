using UnityEngine;
using UnityEngine.SceneManagement;

public class LinkButton : MonoBehaviour
{
    bool linkButtonPressed;
    AudioSource audio;
    bool waitaudio;

    public void OpenVideoFromApp()
    {
        linkButtonPressed = true;
        // A click heard before the press no longer loads the credits scene.
        waitaudio = false;

        // Link.OpenVideo handles only WebGL, and this handles only the other platforms.
        if (Application.platform != RuntimePlatform.WebGLPlayer)
        {

            Application.OpenURL("https://youtu.be/RLr0xmYbeKw");

        }
    }

    // Use this for initialization
    void Start ()
    {
        audio = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetMouseButton(0) || Input.anyKey)
        {
            // The click plays once, and after the link button is pressed, input no longer plays it
            // or schedules the credits scene.
            if (!linkButtonPressed && !waitaudio)
            {
                audio.Play();
                waitaudio = true;
            }
        }
        // Credits load only after the click sound finishes.
        if (waitaudio && !audio.isPlaying)
        {
            SceneManager.LoadScene("scnCredits");
        }
    }
}
