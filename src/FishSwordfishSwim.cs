/*
 * Spawns a swordfish at a random height on one screen edge and sends it straight across at a
 * constant horizontal speed. It is destroyed once it passes beyond either edge.
 */
using UnityEngine;

public class FishSwordfishSwim : MonoBehaviour
{
	private const float SCREENXMAX =9.8f;
	private const float SCREENXMIN =-9.8f;
	private const float SCREENYMAX =3.9f;
	private const float SCREENYMIN =-1.55f;
    private Rigidbody2D rb2d;
    private float swimSpeed;

	// Use this for initialization
	void Start ()
    {
        rb2d = GetComponent<Rigidbody2D>();
        SpriteRenderer sprRend = GetComponent<SpriteRenderer>();

        swimSpeed = -10;

        float xPos = SCREENXMAX;
		float yPos = Random.Range(SCREENYMIN, SCREENYMAX);

		// Half the time it starts on the left instead. The speed becomes +10 so it swims right,
		// and the sprite is flipped to face that way.
		if (Random.value < 0.5f)
        {
            xPos = SCREENXMIN;
            swimSpeed *= -1;
            sprRend.flipX = true;
        }

        transform.position = new Vector3(xPos, yPos);

        SwordfishDart();
	}
	
	private void SwordfishDart ()
    {
        rb2d.velocity = new Vector2(swimSpeed, 0.0f);
    }
	// Update is called once per frame
	void Update ()
    {
		// The spawn x sits exactly on an edge, so strict comparisons keep the fish alive until it
		// crosses the opposite edge.
		if (gameObject.transform.position.x < SCREENXMIN || gameObject.transform.position.x > SCREENXMAX)
		{
			Destroy(gameObject);
		}
	}
}
