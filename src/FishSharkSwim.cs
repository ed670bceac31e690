/*
 * Moves a shark at a constant 2.5 units per second from a random height on the left or right edge
 * toward the other side. It flips the sprite when starting on the left and destroys the shark once
 * it passes either side edge.
 */
using UnityEngine;

public class FishSharkSwim : MonoBehaviour
{
	private const float SCREENXMAX = 9.8f;
	private const float SCREENXMIN = -9.8f;
	private const float SCREENYMAX = 3.9f;
	private const float SCREENYMIN = -1.16f;

	private Rigidbody2D rb2d;
	private float swimSpeed;

	// Use this for initialization
	private void Start () {
		this.rb2d = gameObject.GetComponent<Rigidbody2D>();
		
		var sr = gameObject.GetComponent<SpriteRenderer>();
		
		this.swimSpeed = -2.5f;

		float randX = SCREENXMAX;
		float randY = UnityEngine.Random.Range(SCREENYMIN, SCREENYMAX);
		float randDirection = UnityEngine.Random.value;
		if (randDirection < 0.5f)
		{
			randX = SCREENXMIN;
			this.swimSpeed *= -1;
			sr.flipX = true;
		}

		gameObject.transform.position = new Vector3(randX, randY);

		this.SharkSwim();
	}

	private void SharkSwim()
	{
		rb2d.velocity = new Vector2(this.swimSpeed, 0.0f);
	}

	// Update is called once per frame
	private void Update () {
		// The velocity is set every frame, so any change made by physics is overwritten on the
		// next frame.
		this.SharkSwim();

		// Prefabs are destroyed as they leave the screen bounds
		if (gameObject.transform.position.x < SCREENXMIN || gameObject.transform.position.x > SCREENXMAX)
		{
			Destroy(gameObject);
		}
	}
}
