/*
 * On hitting an Untagged object, shifts the body 5 units along -x. For the next 1.5 s, each frame
 * holds it upright and kinematic; MakeCollFalse then releases it.
 */
using UnityEngine;

public class HeliTiltControl : MonoBehaviour {

	bool collided;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(collided == true)
		{
			// Zeroes pitch and roll while keeping the current yaw.
			transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y,0);
			GetComponent<Rigidbody>().isKinematic = true;
		}
	}

	void OnCollisionEnter(Collision col)
	{
		Debug.Log("collided tag=" + col.gameObject.tag);
		if(col.gameObject.tag == "Untagged")
		{
			Debug.Log("called");
			transform.position = new Vector3(transform.position.x -5,transform.position.y,transform.position.z);
			Invoke("MakeCollFalse" ,1.5f);
			collided = true;
		}

	}
	void MakeCollFalse()
	{
		collided = false;
		GetComponent<Rigidbody>().isKinematic = false;
	}

}
