/*
 * Moves the MeshFireCarHit object to the missile's position when it collides with an untagged
 * object, then calls CallFireReset on the shared switch instance.
 */
using UnityEngine;

public class MissileCollision : MonoBehaviour {

	void Start () {
	
	}


    void OnCollisionEnter(Collision Col)
    {
        if (Col.gameObject.tag == "Untagged")
        {
            GameObject MissileExplosion = GameObject.Find("MeshFireCarHit");
            MissileExplosion.transform.position = this.gameObject.transform.position;

            OptimusVehicleControlsSwitch.Instance.CallFireReset();

        }
    }
	

}
