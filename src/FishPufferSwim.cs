/*
 * Drives a pufferfish that starts at a random height on one side edge, swims across, and is
 * destroyed once it passes either side edge. Update resets the velocity to swimSpeed while
 * pufferTimer counts frames down. PufferInflated and PufferDeflated switch the speed, the timer
 * and the inflated state.
 */
using UnityEngine;

public class FishPufferSwim : MonoBehaviour
{
	private const float SCREENXMAX = 9.8f;
	private const float SCREENXMIN = -9.8f;
	private const float SCREENYMAX = 3.9f;
	private const float SCREENYMIN = -1.6f;
	private const float MINVELX = 0.9f;

	private Rigidbody2D rb2d;
	private Animator anim;
	private float swimSpeed;
	/// <summary>
	/// Frames left in which Update keeps resetting the velocity: 5 to 20 while deflated, 40 to 200
	/// while inflated.
	/// </summary>
	private int pufferTimer;
	private bool pufferInflated;

	// Use this for initialization
	private void Start()
	{
		this.rb2d = gameObject.GetComponent<Rigidbody2D>();

		this.anim = gameObject.GetComponent<Animator>();
		
		var sr = gameObject.GetComponent<SpriteRenderer>();

		this.swimSpeed = -4f;

		float scale = UnityEngine.Random.Range(0.12f, 0.15f);
		Vector3 targetScale = gameObject.transform.localScale;
		targetScale.x = scale;
		targetScale.y = scale;
		gameObject.transform.localScale = targetScale;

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

		this.PufferSwim();
		this.pufferTimer = UnityEngine.Random.Range(5, 20);
		this.pufferInflated = false;
	}

	private void PufferSwim()
	{
		rb2d.velocity = new Vector2(this.swimSpeed, 0.0f);
	}

	private void PufferInflated()
	{
		anim.Play("anmPufferInflatedSwim");
		rb2d.drag = 0f;
		// Quarters the speed, so -4 becomes -1. PufferDeflated multiplies by 4 to restore it.
		this.swimSpeed /= 4;
		this.pufferTimer = UnityEngine.Random.Range(40, 200);
		this.pufferInflated = true;
	}
	
	private void PufferDeflated()
	{
		this.anim.Play("anmPufferDeflatedSwim");
		this.swimSpeed *= 4;
		this.pufferTimer = UnityEngine.Random.Range(5, 20);
		this.pufferInflated = false;
	}

	// Update is called once per frame
	private void Update () {
		if (!this.pufferInflated)
		{
			if (this.pufferTimer > 0)
			{
				this.PufferSwim();
				if (--this.pufferTimer == 0)
				{
					// After this frame the velocity is no longer reset, so this drag slows the
					// fish until the check below plays the inflate animation.
					rb2d.drag = 0.5f;
				}
			}

			// True once speed in the swim direction falls under MINVELX, for example a left
			// swimmer whose velocity rises from -4 past -0.9.
			if ((this.swimSpeed < 0 && rb2d.velocity.x > -MINVELX)
			    || (this.swimSpeed > 0 && rb2d.velocity.x < MINVELX))
			{
				this.anim.Play("anmPufferInflate");
			}
		}
		else
		{
			if (this.pufferTimer > 0)
			{
				this.PufferSwim();
				if( --this.pufferTimer == 0 )
				{
					this.anim.Play("anmPufferDeflate");
				}
			}
		}

		if (gameObject.transform.position.x < SCREENXMIN || gameObject.transform.position.x > SCREENXMAX)
		{
			Destroy(gameObject);
		}
	}
}
