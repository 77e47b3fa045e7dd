using UnityEngine;

public class EnemyBulletHitPlayer : MonoBehaviour {

    void Start()
    {
      
    }

    void OnCollisionEnter(Collision Col)
    {
        if (Col.gameObject.tag == "Player")
        {

            int playercurHealth = PlayerPrefs.GetInt("EnemyBulletHitPlayerHealth");
            PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",(playercurHealth - 1));

            // The check reads health after this hit: the hit that leaves no health loads Fail.
            if (playercurHealth - 1 <= 0)
            {
                Debug.Log("LevelFail");

                UnityEngine.SceneManagement.SceneManager.LoadScene("Fail");
            }

            Destroy(this.gameObject);
         
        }
    }
}
