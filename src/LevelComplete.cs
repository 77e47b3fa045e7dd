/*
 * Applies the sound setting, unlocks the next level, calls GameConfigs.mee.ShowAd after 0.5 s and
 * handles a two-press Escape exit: the first press shows QuitPage, and a second within 1.5 s loads
 * Loading with Menu1.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {

	public GameObject QuitPage;
	bool iQuit;

	// Use this for initialization
	void Start () 
	{
		QuitPage.SetActive(false);
		if(PlayerPrefs.GetInt("SoundValue") == 1)
		{
			AudioListener.volume = 1f;
		}
		else
		{
			AudioListener.volume = 0f;
		}

		// Last level completed
		int currentlevel = PlayerPrefs.GetInt("CurrentLevel");
		
		//Unlocked Levels
		int totalUnlockedLevels = PlayerPrefs.GetInt("TotalLevelsUnlocked");
		
		
		
		
		// Only ever raises the count. Finishing level 3 with 3 unlocked stores 4, while replaying
		// level 2 with 5 unlocked leaves 5; missing keys read as 0.
		if (currentlevel >= totalUnlockedLevels)
		{
			PlayerPrefs.SetInt("TotalLevelsUnlocked", (currentlevel + 1)); //Unlock next Level
			
			
			
		}
		
		Invoke("LevelCompleteAd", 0.5f);
		
	}
	 void LevelCompleteAd()
    {
		GameConfigs.mee.ShowAd();
		Debug.Log("Call Ad here");

    }
	
	
	// Update is called once per frame
	void Update () 
	{
		if(iQuit == true && Input.GetKeyDown(KeyCode.Escape))
		{
			iQuit = false;
			Loading.Levelname = "Menu1";
			UnityEngine.SceneManagement.SceneManager.LoadScene("Loading");
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			iQuit = true;
			QuitPage.SetActive(true);
			Invoke("QuitingTimer",1.5f);
		}
		
	}
	
	void QuitingTimer()
	{
		iQuit = false;
	}
	
	

	
}
