/*
 * Lifts its object on a jump and lets gravity pull it back each frame until it returns to its
 * take-off height.
 */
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
		// A press in mid-air keeps the first take-off height.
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
			Vector3 position = transform.position;
			position.y += verticalSpeed * Time.deltaTime;
			verticalSpeed -= gravity * Time.deltaTime;
			if (position.y <= groundHeight)
			{
				position.y = groundHeight;
				isJumping = false;
			}
			transform.position = position;
		}
	}
}
