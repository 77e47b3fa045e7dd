/*
 * Defaults SoundValue to 1 on first run, applies it to the listener volume and asks for an ad
 * shortly after Start.
 */
using UnityEngine;
public class MenuAnims : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(!PlayerPrefs.HasKey("SoundValue"))
		{
			PlayerPrefs.SetInt("SoundValue",1);
		}
		if(PlayerPrefs.GetInt("SoundValue") ==1)
		{
			AudioListener.volume = 1f;
		}
		else
		{
			AudioListener.volume = 0f;
		}

        Invoke("MenuAd", 0.01f);
		
	}

    void MenuAd()
    {
		// A stored 1 skips this one ad; the key is then set to 2, so later menu loads show it.
		if(PlayerPrefs.GetInt("fromlevelcomp") != 1)
		{
			GameConfigs.mee.ShowAd();
		}
		PlayerPrefs.SetInt("fromlevelcomp", 2);
		Debug.Log("Ad call here");
    }
	// Update is called once per frame
	void Update () 
	{
	
	}
}
