/*
 * Moves the object by the Horizontal and Vertical axes in its local frame, adds jumpSpeed upward
 * on Jump, and pulls it down by gravity each frame, writing straight to transform.position.
 */
using UnityEngine;

public class CharacterController : MonoBehaviour {
	public bool isGrounded;
	public float speed = 6.0F;
	public float jumpSpeed = 8.0F;
	public float gravity = 20.0F;
	private Vector3 moveDirection = Vector3.zero;
	
	void Update() {
		// The type here resolves to this class, so the check reads the public isGrounded field of
		// such a component on this object.
		CharacterController controller = GetComponent<CharacterController>();
		if (controller.isGrounded) {
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			if (Input.GetButton ("Jump")) {
				moveDirection.y = jumpSpeed;
			}
	                
		}
		// Gravity keeps adding into moveDirection.y while airborne; input replaces the vector only
		// on grounded frames.
		moveDirection.y -= gravity * Time.deltaTime;
		transform.position += moveDirection * Time.deltaTime;
	}
}
