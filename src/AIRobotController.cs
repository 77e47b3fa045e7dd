/*
 * Swaps a vehicle for a robot once the Player-tagged object comes within 100 units. Update detects
 * the approach once, and one second later SwitchVehicleToRobo hides the minimap marker, spawns
 * EnemyRobot in the vehicle's pose and deactivates the vehicle.
 */
using UnityEngine;

public class AIRobotController : MonoBehaviour {

	public GameObject EnemyRobot;
	bool isVehicle;
	GameObject Player;
	// Use this for initialization
	void Start () {
		isVehicle = true;
		Player = GameObject.FindWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if (isVehicle) {
			if (Vector3.Distance (gameObject.transform.position, Player.transform.position) <= 100f) {
				Debug.Log("Looks like working");
				Invoke("SwitchVehicleToRobo",1.0f);
				// Cleared in the same frame as the Invoke, so the distance check cannot schedule a
				// second switch.
				isVehicle=false;		
			}
		}
	}
	void SwitchVehicleToRobo(){
		bl_MiniMapItem Item = gameObject.GetComponent("bl_MiniMapItem") as bl_MiniMapItem;
		Item.HideItem();

		GameObject SpawnedRobot = Instantiate (EnemyRobot, gameObject.transform.position , Quaternion.identity);
		SpawnedRobot.transform.rotation = gameObject.transform.rotation;
		gameObject.SetActive (false);
	
	}
}
