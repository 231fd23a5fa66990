/*
 * Moves a 2D character from player input, where sideways steps follow the horizontal axis and a
 * grounded jump sets an upward speed that decays while gravity is off. When the right detector
 * fires, the character is knocked back and input is disabled for one second.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	float vertical;
	float horizontal;
	bool jump;

	Transform trans;
	Rigidbody2D rigid;
	public Trigger groundDetector;
	public Trigger rightDetector;
	public bool acceptInput = true;

	// Use this for initialization
	void Start () {
		trans = GetComponent<Transform>();
		rigid = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {
		if (acceptInput)
		{
			horizontal = Input.GetAxisRaw("Horizontal");
			// This keeps a press made between physics steps until FixedUpdate handles it.
			jump = jump || Input.GetButtonDown("Jump");
		}
		else
		{
			horizontal = 0f;
			jump = false;
		}

		if (vertical > 0f)
		{
			// Starting at 2 and dropping 3 per second, the lift lasts about 0.67 s.
			vertical -= 3f * Time.smoothDeltaTime;
			rigid.gravityScale = 0f;
		}
		else
		{
			vertical = 0f;
			rigid.gravityScale = 1f;
		}

		trans.Translate(new Vector3(horizontal * 3f * Time.smoothDeltaTime, vertical * 3f * Time.smoothDeltaTime, 0f));
		// Left input gives -1, which mirrors the sprite, while zero or right input gives 1.
		trans.localScale = new Vector3(Mathf.Clamp(horizontal * 2f + 1f, -1f, 1f), 1f, 1f);
	}

	void FixedUpdate ()
	{
		if (!groundDetector.IsTriggered())
			jump = false;
		
		if (jump && groundDetector.IsTriggered())
		{
			jump = false;
			vertical = 2f;
		}

		if (acceptInput && rightDetector.IsTriggered())
		{
			acceptInput = false;
			rigid.AddForce(new Vector2(-2000f, 2000f));
			Invoke("ReEnableInput", 1f);
		}
	}
	
	void ReEnableInput ()
	{
		acceptInput = true;
	}
}
