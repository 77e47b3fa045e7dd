/*
 * Loads the scene named by the static Levelname on start; an empty name falls back to Menu1.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	public static string Levelname = string.Empty;

	void Start () {
		if (Levelname == string.Empty) 
		{

			UnityEngine.SceneManagement.SceneManager.LoadScene ("Menu1");
		} 
		else 
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene(Levelname);
		}
		
	}
	

	void Update () {
	
	}
}
