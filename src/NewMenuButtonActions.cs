/*
 * Drives the main menu's panels: Start and RightCloseButton hide the level selector, its arrows
 * and every right-side panel, and the public button handlers then show one group at a time.
 * MenuPlay opens the level strip, while SettingsButton, MoreButton and StoreButton open RightPopup
 * with one of three canvases inside it. The level strip Levels is paged by sliding it in 1000-unit
 * steps of local x with iTween. The arrow handlers read its current x to know which page is
 * showing. The two control handlers save a choice to PlayerPrefs and close the settings popup.
 */
using UnityEngine;

public class NewMenuButtonActions : MonoBehaviour {
	/// <summary>
	/// Container shown together with whichever of the settings, more or store canvases is open.
	/// </summary>
	public GameObject RightPopup;
	/// <summary>
	/// Levels is the strip that slides. Level1 to Level14 are objects the arrow handlers hide and
	/// show as it moves, and Level15 is never touched in this class.
	/// </summary>
	public GameObject LvlSelArrows, Levels, Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10, Level11, Level12, Level13, Level14, Level15;
	/// <summary>
	/// Shown by MenuCloseButton. No method here hides it, and Start leaves it as it was set in the
	/// scene.
	/// </summary>
	public GameObject QuitPopup;
	public GameObject SettingsCanvasObj;
	public GameObject MoreCanvasObj;
	public GameObject StoreCanvasObj;

	// Use this for initialization
	void Start () 
	{
		// Every panel starts hidden, so the menu opens with neither the level selector nor any
		// right-side panel showing.
		LvlSelArrows.SetActive (false);
		Levels.SetActive (false);
		MoreCanvasObj.SetActive (false);
		StoreCanvasObj.SetActive (false);
		SettingsCanvasObj.SetActive (false);
		RightPopup.SetActive (false);
	}
	/// <summary>
	/// Only shows the quit prompt; whatever panels are open stay as they are.
	/// </summary>
	public void MenuCloseButton()
	{
		QuitPopup.SetActive (true);
	}

	/// <summary>
	/// Hides the same set as Start, returning the menu to its opening state from any panel.
	/// </summary>
	public void RightCloseButton()
	{
		LvlSelArrows.SetActive (false);
		Levels.SetActive (false);
		MoreCanvasObj.SetActive (false);
		StoreCanvasObj.SetActive (false);
		SettingsCanvasObj.SetActive (false);
		RightPopup.SetActive (false);
	}

	/// <summary>
	/// Opens a fixed store page through Application.OpenURL, which hands the address to the system.
	/// </summary>
	public void Game1Link(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.firstgame");
	}
	public void Game2Link(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.secondgame");
	}

	/// <summary>
	/// Advances the strip one page. From x = -1000·n it hides Level1 through Level(n+1) and slides
	/// to -1000·(n+1). For example, at -2000 it hides Level1 to Level3 and moves to -3000, so on
	/// page n the first n level objects are hidden.
	/// </summary>
	public void  LvlSelNextArrow()
	{
		// Logs the x about to be compared, which shows why a press matched no branch.
		Debug.Log ("x=" + Levels.transform.localPosition.x);
		// This is an exact float comparison. A press made while a slide is still running sees an x
		// between pages, matches nothing, and does nothing.
		if (Levels.transform.localPosition.x == 0) 
		{
			Level1.SetActive (false);
			// Every branch uses the same tween settings: half a second after a 0.05 second delay,
			// in local space so the target is relative to the parent, with an ease that overshoots
			// slightly before settling.
			iTween.MoveTo (Levels, iTween.Hash ("x", -1000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
		} else if (Levels.transform.localPosition.x == -1000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -2000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		} else if (Levels.transform.localPosition.x == -2000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -3000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		} else if (Levels.transform.localPosition.x == -3000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -4000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		} else if (Levels.transform.localPosition.x == -4000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -5000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -5000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -6000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -6000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);

			iTween.MoveTo (Levels, iTween.Hash ("x", -7000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -7000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);

			iTween.MoveTo (Levels, iTween.Hash ("x", -8000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -8000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -9000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -9000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -10000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -10000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			Level11.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -11000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -11000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			Level11.SetActive (false);
			Level12.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -12000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -12000) 
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			Level11.SetActive (false);
			Level12.SetActive (false);
			Level13.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -13000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -13000) 
		{
			// This is the last forward step, from -13000 to -14000. No branch handles -14000, so
			// the next arrow stops there.
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			Level11.SetActive (false);
			Level12.SetActive (false);
			Level13.SetActive (false);
			Level14.SetActive (false);
			iTween.MoveTo (Levels, iTween.Hash ("x", -14000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
		}
	}

	/// <summary>
	/// Undoes LvlSelNextArrow one page at a time and restores the same rule. For example, at -3000
	/// it re-shows Level3 and slides to -2000, where only Level1 and Level2 stay hidden.
	/// </summary>
	public void LvlSelPrevArrow()
	{

		// No branch handles x = 0, so the previous arrow does nothing on the first page.
		if (Levels.transform.localPosition.x == -1000) 
		{
			// Going back to the first page only re-shows Level1, the one level object hidden at
			// -1000.
			Level1.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", 0, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -2000)
		{
			// Lower levels are set hidden again even though the forward path already hid them, so
			// each branch sets the full state for its target page.
			Level1.SetActive (false);
			Level2.SetActive (true);
			iTween.MoveTo (Levels, iTween.Hash ("x", -1000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -3000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (true);
			iTween.MoveTo (Levels, iTween.Hash ("x", -2000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}else if (Levels.transform.localPosition.x == -4000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (true);


			iTween.MoveTo (Levels, iTween.Hash ("x", -3000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -5000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -4000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -6000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -5000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -7000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -6000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -8000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -7000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -9000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -8000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -10000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -9000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -11000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			Level11.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -10000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -12000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			Level11.SetActive (false);
			Level12.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -11000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -13000)
		{
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			Level11.SetActive (false);
			Level12.SetActive (false);
			Level13.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -12000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
		else if (Levels.transform.localPosition.x == -14000)
		{
			// From the last reachable page the strip returns to -13000 and shows Level14 again.
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive (false);
			Level11.SetActive (false);
			Level12.SetActive (false);
			Level13.SetActive (false);
			Level14.SetActive (true);

			iTween.MoveTo (Levels, iTween.Hash ("x", -13000, "time", .5f, "delay", .05f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

		}
	}

	/// <summary>
	/// Switches from any right-side panel to the level selector. It does not reset the strip's x,
	/// so the selector reopens on the page last shown.
	/// </summary>
	public void MenuPlay()
	{
		RightPopup.SetActive (false);
		MoreCanvasObj.SetActive (false);
		StoreCanvasObj.SetActive (false);
		SettingsCanvasObj.SetActive (false);
		
		LvlSelArrows.SetActive (true);
		Levels.SetActive (true);

	}

	/// <summary>
	/// Settings, More and Store follow one pattern: show RightPopup, hide the level selector and
	/// the other two canvases, then show their own canvas. Through these handlers, at most one
	/// canvas is visible inside the popup.
	/// </summary>
	public void SettingsButton()
	{	
		RightPopup.SetActive (true);
		Levels.SetActive (false);
		MoreCanvasObj.SetActive (false);
		StoreCanvasObj.SetActive (false);
		LvlSelArrows.SetActive (false);

		SettingsCanvasObj.SetActive (true);

	}

	public void MoreButton()
	{		
		RightPopup.SetActive (true);
		Levels.SetActive (false);
		StoreCanvasObj.SetActive (false);
		SettingsCanvasObj.SetActive (false);
		LvlSelArrows.SetActive (false);

		MoreCanvasObj.SetActive (true);
	}

	public void StoreButton()
	{		
		RightPopup.SetActive (true);
		Levels.SetActive (false);
		MoreCanvasObj.SetActive (false);
		SettingsCanvasObj.SetActive (false);
		LvlSelArrows.SetActive (false);

		StoreCanvasObj.SetActive (true);
	}

	/// <summary>
	/// Saves 1 under the key Controll in PlayerPrefs, which keeps it between sessions, then closes
	/// the settings popup. Levels and its arrows stay hidden, as SettingsButton left them.
	/// </summary>
	public void SteeringControls()
	{
		PlayerPrefs.SetInt ("Controll", 1);
		RightPopup.SetActive (false);
		SettingsCanvasObj.SetActive (false);

	}
	public void ArrowControls()
	{
		// Same as SteeringControls, but stores 0 for the arrow choice.
		PlayerPrefs.SetInt ("Controll", 0);
		RightPopup.SetActive (false);
		SettingsCanvasObj.SetActive (false);
	}
}
