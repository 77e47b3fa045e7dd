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

            // The check reads health from before this hit. A stored value of 0 saves -1 and loads
            // Fail; a stored value of 1 saves 0 and play goes on.
            if (playercurHealth <= 0)
            {
                Debug.Log("LevelFail");

                UnityEngine.SceneManagement.SceneManager.LoadScene("Fail");
            }

            Destroy(this.gameObject);
         
        }
    }
}
