using UnityEngine;

public class ThirdPersonController : MonoBehaviour
{
	public float jumpSpeed = 8f;
	public float gravity = 20f;
	private float verticalSpeed;
	private float groundHeight;
	private bool isJumping;

	public void DogJumpStart()
	{
		if (!isJumping)
		{
			groundHeight = transform.position.y;
		}
		isJumping = true;
		verticalSpeed = jumpSpeed;
	}

	// Update is called once per frame
	void Update()
	{
		if (isJumping)
		{
			transform.position.y += verticalSpeed * Time.deltaTime;
			verticalSpeed -= gravity * Time.deltaTime;
			if (transform.position.y <= groundHeight)
			{
				transform.position.y = groundHeight;
				isJumping = false;
			}
		}
	}
}
