using UnityEngine;

/// <summary>
/// Always enters from the right edge and swims left at a fixed speed.
/// </summary>
public class FishSharkAttack : MonoBehaviour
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
		this.swimSpeed = -8.0f;

		float randX = SCREENXMAX;
		float randY = UnityEngine.Random.Range(SCREENYMIN, SCREENYMAX);

		gameObject.transform.position = new Vector3(randX, randY);

		this.SharkSwim();
	}

	private void SharkSwim()
	{
		rb2d.velocity = new Vector2(this.swimSpeed, 0.0f);
	}

	// Update is called once per frame
	private void Update () {
		// Velocity is reapplied every frame so collisions or drag cannot change the dash speed.
		this.SharkSwim();

		// Prefabs are destroyed as they leave the screen bounds	
		if (gameObject.transform.position.x < SCREENXMIN || gameObject.transform.position.x > SCREENXMAX)
		{
			Destroy(gameObject);
		}
	}
}
