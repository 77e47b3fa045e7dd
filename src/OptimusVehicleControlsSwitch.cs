using System.Collections;
using UnityEngine;

/// <summary>
/// The player's component. MissileCollision moves the shared MeshFireCarHit explosion to the hit,
/// then calls CallFireReset, which moves it back after the same 0.1 s that BulletHit waits.
/// </summary>
public class OptimusVehicleControlsSwitch : MonoBehaviour {

	public static OptimusVehicleControlsSwitch Instance;

	void Awake () {
		Instance = this;
	}

	public void CallFireReset () {
		StartCoroutine (ResetFire ());

		IEnumerator ResetFire () {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("MeshFireCarHit").transform.position = Vector3.zero;
		}
	}
}
