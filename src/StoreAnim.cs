/*
 * Store screen that bounces its buttons in on start and treats two Escape presses within 1.5
 * seconds as a return to Menu1 through the Loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StoreAnim : MonoBehaviour {

	public GameObject NoAdsBtn;
	public GameObject HomeBtn;
	public GameObject QuitPage;
	
	void Start () {

		QuitPage.SetActive (false);


		// Buttons grow from zero scale, staggered 0.2 seconds apart.
		iTween.ScaleFrom (NoAdsBtn,iTween.Hash("x",0, "y",0, "delay",0.2f,"time"  ,.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom (HomeBtn,iTween.Hash("x",0,"y",0, "delay",0.4f,"time"  ,.5f, "easetype", iTween.EaseType.easeInOutBounce));
	}

	private bool iQuit = false;

	void Update(){
		if(iQuit && Input.GetKeyDown(KeyCode.Escape)){ 
			
			iQuit=false;
			Loading.Levelname="Menu1";
			SceneManager.LoadScene("Loading"); 
		}
		// Every Escape press reopens the double-press window, which QuitingTimer closes 1.5
		// seconds later.
		if(Input.GetKeyDown(KeyCode.Escape)){ 
			iQuit=true;
			QuitPage.SetActive(true);
			Invoke("QuitingTimer",1.5f);
		}

	}

	void QuitingTimer(){
		iQuit = false;
	}

}
