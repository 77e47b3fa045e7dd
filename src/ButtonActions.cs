/*
 * UI button handlers for menus, settings, level selection and purchases. Every screen change
 * follows one pattern: store the target scene name in the static Loading.Levelname, then load the
 * Loading scene. Level buttons and Retry write the per-run PlayerPrefs that BulletHit reads,
 * CurrentLevel and PlayerHealth. UnlockAllLevels and NoAds only start a Prime31 purchase, and
 * AndroidInApps records the outcome.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonActions : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// The name is set first, so it is already in place when the Loading scene starts.
	/// </summary>
	public void MenuPlay(){
		Loading.Levelname = "LevelSelection";
		SceneManager.LoadScene ("Loading");
	}

	public void Home(){
		Loading.Levelname = "Menu1";
		SceneManager.LoadScene ("Loading");
	}

	public void MoreGames(){
		// Delegates to the static GameConfigs.mee, which must be set for this button to work.
		GameConfigs.mee.ShowMoreGames();
		Debug.Log("MoreGames");
	}
	
	public void About(){
		Debug.Log ("About");
	}

	public void Store(){
		Loading.Levelname = "Store";
		SceneManager.LoadScene ("Loading");
	}

	public void Options(){
		Loading.Levelname = "Options";
		SceneManager.LoadScene ("Loading");
		Debug.Log ("options");
	}

	/// <summary>
	/// Only stores the choice with no scene change, unlike Arrows, which also returns to Menu1.
	/// </summary>
	public void Steering(){
		PlayerPrefs.SetInt ("Controll", 1);
	}

	public void Arrows(){
		PlayerPrefs.SetInt ("Controll", 0);
		Loading.Levelname = "Menu1";
		SceneManager.LoadScene ("Loading");
	}
	public void Music(){

		// Any stored value other than 1, including an unset key read as 0, takes the else branch
		// and turns sound on; MusicText must be active for Find to locate it.
		if (PlayerPrefs.GetInt("SoundValue") == 1) {
			PlayerPrefs.SetInt("SoundValue",0);
			AudioListener.volume = 0.0f;
			var _musicText = GameObject.Find("MusicText").GetComponent<Text>();
					_musicText.text = "Music Off";
		}
		
		else {
			PlayerPrefs.SetInt("SoundValue",1);
			AudioListener.volume = 1.0f;
			var _musicText = GameObject.Find("MusicText").GetComponent<Text>();
			_musicText.text = "Music On";
		}

	}
	
	/// <summary>
	/// Level 1 has no unlock check and always starts.
	/// </summary>
	public void Level1(){
		Debug.Log("levels="+PlayerPrefs.GetInt("TotalLevelsUnlocked"));
			// Each LevelN sets CurrentLevel and PlayerHealth to N, so level N needs N vehicle
			// kills, and resets EnemyBulletHitPlayerHealth to 1000.
			PlayerPrefs.SetInt("CurrentLevel",1);
			PlayerPrefs.SetInt("PlayerHealth",1);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname="MainLevel";
			SceneManager.LoadScene("Loading");
		
	}
	
	public void Level2(){
		Debug.Log("levels="+PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		// From Level2 on, a button opens only when TotalLevelsUnlocked is at least its number; a
		// stored 4 opens levels 1 to 4 and ignores Level5 onward.
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >=2) {
			PlayerPrefs.SetInt("CurrentLevel",2);
			PlayerPrefs.SetInt("PlayerHealth",2);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname="MainLevel";
			SceneManager.LoadScene("Loading");
		}
	}
	
	public void Level3(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >=3) {
			PlayerPrefs.SetInt("CurrentLevel",3);
			PlayerPrefs.SetInt("PlayerHealth",3);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");

		}
		
	}
	
	public void Level4(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 4) {
			PlayerPrefs.SetInt("CurrentLevel",4);
			PlayerPrefs.SetInt("PlayerHealth",4);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
			
		}
		
	}
	
	public void Level5(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 5) {
			PlayerPrefs.SetInt("CurrentLevel",5);
			PlayerPrefs.SetInt("PlayerHealth",5);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}
		
	}
	
	public void Level6(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 6) {
			PlayerPrefs.SetInt("CurrentLevel",6);
			PlayerPrefs.SetInt("PlayerHealth",6);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}
		
	}
	
	public void Level7(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 7) {
			PlayerPrefs.SetInt("CurrentLevel",7);
			PlayerPrefs.SetInt("PlayerHealth",7);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}
		
	}
	
	public void Level8(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 8) {
			Debug.Log("entered if");
			PlayerPrefs.SetInt("CurrentLevel",8);
			PlayerPrefs.SetInt("PlayerHealth",8);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}
		
	}
	
	public void Level9(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 9) {
			PlayerPrefs.SetInt("CurrentLevel",9);
			PlayerPrefs.SetInt("PlayerHealth",9);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");

		}
		
	}
	
	public void Level10(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 10) {
			PlayerPrefs.SetInt("CurrentLevel",10);
			PlayerPrefs.SetInt("PlayerHealth",10);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}
		
	}

	public void Level11(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 11) {
			PlayerPrefs.SetInt("CurrentLevel",11);
			PlayerPrefs.SetInt("PlayerHealth",11);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}

	}
	public void Level12(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 12) {
			PlayerPrefs.SetInt("CurrentLevel",12);
			PlayerPrefs.SetInt("PlayerHealth",12);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}
		
	}
	public void Level13(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 13) {
			PlayerPrefs.SetInt("CurrentLevel",13);
			PlayerPrefs.SetInt("PlayerHealth",13);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}
		
	}
	public void Level14(){
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 14) {
			PlayerPrefs.SetInt("CurrentLevel",14);
			PlayerPrefs.SetInt("PlayerHealth",14);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}
		
	}
	public void Level15(){
		// The highest check; the unlock-all purchase stores exactly 15, which passes it.
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 15) {
			PlayerPrefs.SetInt("CurrentLevel",15);
			PlayerPrefs.SetInt("PlayerHealth",15);
			PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth",1000);
			Loading.Levelname = "MainLevel";
			SceneManager.LoadScene ("Loading");
		}

	}


	public void Next(){
		PlayerPrefs.SetInt ("fromlevelcomp",1);
		Loading.Levelname = "Menu1";
		SceneManager.LoadScene ("Loading");

	}


	public void Retry(){
		PlayerPrefs.SetInt ("EnemyBulletHitPlayerHealth", 1000);
		// Restarts the current level with the values its level button would write: kill count back
		// to CurrentLevel and enemy hit health to 1000.
		PlayerPrefs.SetInt ("PlayerHealth",PlayerPrefs.GetInt("CurrentLevel"));
		Loading.Levelname = "MainLevel";
		SceneManager.LoadScene ("Loading");
	}

	public void UnlockAllLevels(){
		// Only starts the purchase; TotalLevelsUnlocked changes later in
		// AndroidInApps.purchaseSucceededEvent.
		Prime31.GoogleIAB.purchaseProduct("com.flying.robot.car.unlocklevels");
		Debug.Log("Unlock All Levels");
	}

	public void NoAds(){
		// Likewise, NoAdsBuy is set only by the purchase-success or inventory handlers.
		Prime31.GoogleIAB.purchaseProduct("com.flying.robot.car.noads");
		Debug.Log ("No Ads here");
	}

	public void Restore(){
		Debug.Log ("Restore here");
	}
	public void QuitYes(){
		// Time scale goes back to 1 before quitting or closing the quit page, so the game is not
		// left at whatever scale was in effect while the page was open.
		Time.timeScale = 1.0f;
		Application.Quit ();
	}
	public void QuitNo(){
		Time.timeScale=1.0f;
		// GameObject.Find locates only active objects, so this works while QuitPage is showing.
		GameObject ExitPage = GameObject.Find ("QuitPage");
		ExitPage.SetActive (false);
		
	}





}
