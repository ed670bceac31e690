/*
 * Sets the tutorial text every frame based on the device type. Desktop players get arrow-key and
 * click controls, and handheld players get drag and tap controls.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialText : MonoBehaviour {
    public Text tutorText;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Any other device type leaves whatever text the component already holds.
        if (SystemInfo.deviceType == DeviceType.Desktop)
        {
            // Because this is rewritten each frame, any text set elsewhere is overwritten.
            tutorText.text = "Play Dumpster Diver, learn the facts, spread the word and join the wave of change! \n \nUse arrow keys or click to move left and right. \nCollect enough falling trash to complete each level. \nDon't let the trash hit the sea floor - miss 3 and you lose!";
        }

        else if (SystemInfo.deviceType == DeviceType.Handheld)
        {
            tutorText.text = "Play Dumpster Diver, learn the facts, spread the word and join the wave of change! \n \nDrag or tap to move the diver left and right. \nCollect enough falling trash to complete each level. \nDon't let the trash hit the sea floor - miss 3 and you lose!";
        }
	}
}
