/*
 * Handles a bullet hitting an enemy vehicle. The first bullet contact advances the on-screen
 * DoneTarget counter and destroys the vehicle through a coroutine hosted on GameConfigs.mee. It
 * also counts PlayerHealth down as the number of vehicles still to destroy, and loads the
 * completion screen at the last one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BulletHit : MonoBehaviour {
	private int HitCount;



	public GameObject BlastVehicle;


	// Use this for initialization
	void Start () {
		HitCount = 0;
	}

	void OnCollisionEnter(Collision collName){
		// Seeds the remaining-kill count from CurrentLevel when no value has been stored yet.
		if (!PlayerPrefs.HasKey ("PlayerHealth")) {
			Debug.Log("plyer health="+PlayerPrefs.GetInt("PlayerHealth"));
			PlayerPrefs.SetInt("PlayerHealth",PlayerPrefs.GetInt("CurrentLevel"));		

		}

		if (collName.collider.tag == "bullet") {
			HitCount++;
			// Only the first bullet counts; the coroutine deactivates the vehicle at once, before
			// its first yield.
			if (HitCount == 1) {
				var _targetText = GameObject.Find("DoneTarget").GetComponent<Text>();
				int _target = int.Parse(_targetText.text);

				// The shown counter stops at CurrentLevel, for example at 3 on level 3.
				if (_target != PlayerPrefs.GetInt("CurrentLevel")) {
					_target++;
					_targetText.text = _target.ToString();
				}

				// Runs on the kept GameConfigs object: deactivating this vehicle would stop its own coroutines.
				GameConfigs.mee.StartCoroutine(DestroyVehicle(gameObject,0.1f));

				int _health=PlayerPrefs.GetInt ("PlayerHealth");
				Debug.Log("health="+_health);
				// Level 3 starts at 3: the first two kills leave 2 and then 1, and the third kill,
				// finding 1, schedules LevelComplete instead of decrementing.
				if (_health!= 1) {
					PlayerPrefs.SetInt("PlayerHealth",_health-1);
				}
				else if(_health==1){
					Invoke("LevelComplete",1.0f);
				
				}
				// Untagging the bullet stops it from being counted again by another vehicle.
				collName.gameObject.tag="Untagged";

				GameObject MeshCarBlast = GameObject.Find("MeshFireCarHit");
				MeshCarBlast.transform.position=gameObject.transform.position;



			
	}

		}
	}

	IEnumerator DestroyVehicle(GameObject Vehicle, float delayTime){
		bl_MiniMapItem Item = Vehicle.GetComponent("bl_MiniMapItem") as bl_MiniMapItem;
		Item.HideItem();
		Vehicle.SetActive(false);

		GameObject VehicleOnFire = Instantiate (BlastVehicle, Vehicle.transform.position, Vehicle.transform.rotation);
		Destroy (VehicleOnFire,2.0f);

		yield return new WaitForSeconds (delayTime);
		// After the delay, the shared hit effect is parked back at the world origin.
		GameObject ParticleVeh = GameObject.Find("MeshFireCarHit");
		ParticleVeh.transform.position=Vector3.zero;
		Destroy (Vehicle, 2.0f);
	}

	void LevelComplete(){
		Debug.Log ("Level Complete");
		Loading.Levelname = "Complete";
		SceneManager.LoadScene("Loading");

	}


}
