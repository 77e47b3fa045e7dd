/*
 * Drives an object back and forth between its starting position and mt_endPoint at mf_carSpeed,
 * turning level toward each end; mb_moveBack records which leg is under way.
 */
using UnityEngine;

public class CarDriving : MonoBehaviour {
	public Transform mt_endPoint;
	private Vector3 mv_startPoint;
	private bool mb_moveBack;
	public float mf_carSpeed;
	float _startDist;
	// Use this for initialization
	void Start () {
		mv_startPoint = transform.position;
		mb_moveBack = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Recomputed each frame, so moving mt_endPoint changes the return distance.
		_startDist = Vector3.Distance (mv_startPoint, mt_endPoint.position);
		CarDrive ();
	}

	public void CarDrive(){
		// With the start 50 units from the end, the car heads out until within 5 units, returns
		// until it is 50 or more units away, then turns again.
		if (Vector3.Distance (transform.position, mt_endPoint.position) > 5f && mb_moveBack ==false) {
			Vector3 _endPoint=mt_endPoint.position;
			// Flattening the target to the car's own height keeps LookAt from pitching it.
			_endPoint.y = transform.position.y;
			transform.LookAt(_endPoint);
			transform.Translate (Vector3.forward * Time.deltaTime * mf_carSpeed);
		}
		else {

			mb_moveBack=true;
			if(Vector3.Distance(transform.position, mt_endPoint.position)<_startDist){
				Vector3 _startPoint=mv_startPoint;
				_startPoint.y = transform.position.y;
				transform.LookAt(_startPoint);
				transform.Translate (Vector3.forward * Time.deltaTime * mf_carSpeed);
			}
			else{
				mb_moveBack=false;
			
			}
		}
	}
	
}
