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
		Vector3 endpoint = mt_endPoint.position;
		_startDist = Vector3.Distance (mv_startPoint, endpoint);
		CarDrive ();
	}

	public void CarDrive(){
		if (Vector3.Distance (transform.position, mt_endPoint.position) > 5f && mb_moveBack ==false) {
			Vector3 _endPoint=mt_endPoint.position;
			_endPoint.y = transform.position.y;
			transform.LookAt(_endPoint);
			transform.Translate (Vector3.forward * Time.deltaTime * mf_carSpeed);
		}
		else {

			mb_moveBack=true;
			if(Vector3.Distance(transform.position, mt_endPoint.position)<_startDist){
				Vector3 _mVStart=mv_startPoint;
				_mVStart.y = transform.position.y;
				transform.LookAt(_mVStart);
				transform.Translate (Vector3.forward * Time.deltaTime * mf_carSpeed);
			}
			else{
				mb_moveBack=false;
			
			}
		}
	}
	
}
