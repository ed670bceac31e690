using UnityEngine;
using System;
using UnityEngine.UI;

public class ScoreUpdater : MonoBehaviour
{

    public Text scoreText;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Refreshed every frame so the display follows Global.score.
        scoreText.text = String.Empty+Global.score;
	}
}
