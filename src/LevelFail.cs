/*
 * Applies the saved sound setting and calls GameConfigs.mee.ShowAd after 0.5 s. It uses the same
 * two-press Escape exit: QuitPage, then Loading with Menu1.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {
	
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
		
		
	    #region iAd
		Invoke("LevelFailAd", 0.5f);
		
		
		#endregion
		
	}
	void LevelFailAd()
    {
		GameConfigs.mee.ShowAd();
		Debug.Log("Call Ad here");
    }
	
	
	// Update is called once per frame
	void Update () 
	{
		// Checked before the handler below, so one press only opens the 1.5 s window and a second
		// press quits.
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
