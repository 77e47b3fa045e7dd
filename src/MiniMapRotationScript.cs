/*
 * Spins the assigned minimap about its z axis and reverses direction every 5 s, starting clockwise
 * or counter-clockwise per RotateRight.
 */
using UnityEngine;

public class MiniMapRotationScript : MonoBehaviour {

	public GameObject MiniMap;
	bool RotateRight = true;

	// Use this for initialization
	void Start () 
	{
		Invoke("RotateDirection", 5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		RotateMap();
	}

	void RotateDirection()
	{
		if(RotateRight)
		{
			RotateRight = false;
		}
		else
		{
			RotateRight = true;
		}
			
		Invoke("RotateDirection", 5f);
	}

	void RotateMap()
	{
		if(RotateRight)
		{
			// Turns 20 degrees per second, so each 5 s leg sweeps about 100 degrees before
			// reversing.
			MiniMap.transform.Rotate(Vector3.forward * Time.deltaTime * 20);
		}
		else
		{
			MiniMap.transform.Rotate(Vector3.back * Time.deltaTime * 20);
		}

		
	}
}
