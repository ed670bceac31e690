using System;
using UnityEngine;
using UnityEngine.UI;

public class LevelText : MonoBehaviour
{
    public Text levelText;

    // Use this for initialization
    void Start ()
    {
       
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Rewritten every frame so level changes appear without extra calls.
        levelText.text = String.Empty + Global.levelNum;
    }
}
