/*
 * Sets up a screen of level entries from saved progress. Start applies the saved sound setting and
 * defaults the unlocked count to 1. It then hides the lock object of each unlocked level and calls
 * SetLevelPositions, which slides the Levels container according to the same count. Update handles
 * Escape: a first press shows QuitPage and opens a 1.5 s window, tracked by iQuit and closed by
 * QuitingTimer. A second press inside that window sets Loading.Levelname to Menu1 and loads the
 * Loading scene. Both Start and SetLevelPositions read the count from the PlayerPrefs key
 * TotalLevelsUnlocked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckLevelLocks : MonoBehaviour
{
    /// <summary>
    /// Lock overlays for levels 2 to 15, each hidden once its level is unlocked; there is no lock
    /// field for level 1, since a count of 1 hides none.
    /// </summary>
    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;
    public GameObject Lock8;
    public GameObject Lock9;
    public GameObject Lock10;
    public GameObject Lock11;
    public GameObject Lock12;
    public GameObject Lock13;
    public GameObject Lock14;
    public GameObject Lock15;
    /// <summary>
    /// Prompt shown by the first Escape press; Start hides it.
    /// </summary>
    public GameObject QuitPage;
    /// <summary>
    /// Container slid horizontally by SetLevelPositions, 1000 local units per unlocked level beyond
    /// the first.
    /// </summary>
    public GameObject Levels;

    /// <summary>
    /// True for the 1.5 s after an Escape press; a second Escape while it is true leaves the scene.
    /// </summary>
    bool iQuit;


    // Use this for initialization
    void Start()
    {
        QuitPage.SetActive(false);

        // Only a stored 1 turns sound on; any other value, or a missing key (which PlayerPrefs
        // reads as 0), mutes everything through the global listener volume.
        if (PlayerPrefs.GetInt("SoundValue") == 1)
        {
            AudioListener.volume = 1f;
        }
        else
        {
            AudioListener.volume = 0f;
        }

       
        // Gives a first run a count of 1, so the chain below finds only level 1 open and leaves
        // every lock shown.
        if (!PlayerPrefs.HasKey("TotalLevelsUnlocked"))
        {
            PlayerPrefs.SetInt("TotalLevelsUnlocked", 1);
        }

        int TotalUnlockedLevels = PlayerPrefs.GetInt("TotalLevelsUnlocked");
        Debug.Log("unlocked levels=" + TotalUnlockedLevels);


        // Each branch hides Lock2 through LockN for a count of N. For example, a count of 4 hides
        // Lock2, Lock3 and Lock4 and leaves Lock5 to Lock15 visible, while a count of 1 hides
        // nothing.
        if (TotalUnlockedLevels == 1)
        {
        }

        else if (TotalUnlockedLevels == 2)
        {
            Lock2.SetActive(false);
        }

        else if (TotalUnlockedLevels == 3)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
        }

        else if (TotalUnlockedLevels == 4)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
        }
        else if (TotalUnlockedLevels == 5)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
        }

        else if (TotalUnlockedLevels == 6)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
        }

        else if (TotalUnlockedLevels == 7)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
        }

        else if (TotalUnlockedLevels == 8)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
        }

        else if (TotalUnlockedLevels == 9)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
        }

        else if (TotalUnlockedLevels == 10)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
        }

        else if (TotalUnlockedLevels == 11)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
            Lock11.SetActive(false);
        }

        else if (TotalUnlockedLevels == 12)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
            Lock11.SetActive(false);
            Lock12.SetActive(false);
        }

        else if (TotalUnlockedLevels == 13)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
            Lock11.SetActive(false);
            Lock12.SetActive(false);
            Lock13.SetActive(false);
        }

        else if (TotalUnlockedLevels == 14)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
            Lock11.SetActive(false);
            Lock12.SetActive(false);
            Lock13.SetActive(false);
            Lock14.SetActive(false);
        }

        else if (TotalUnlockedLevels == 15)
        {
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
            Lock11.SetActive(false);
            Lock12.SetActive(false);
            Lock13.SetActive(false);
            Lock14.SetActive(false);
            Lock15.SetActive(false);
        }
        else
        {
            // Reached for any count not from 1 to 15, so counts above 15, and also 0 or negative
            // values, hide all fourteen locks.
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
            Lock11.SetActive(false);
            Lock12.SetActive(false);
            Lock13.SetActive(false);
            Lock14.SetActive(false);
            Lock15.SetActive(false);


        }

        // Runs after the locks are set and reads the same key again to choose the container
        // position.
        SetLevelPositions();
    }

    // Update is called once per frame
    void Update()
    {
        // The quit check runs before the Escape handler below. In the reverse order, a single
        // press would set iQuit and at once satisfy this test, leaving the scene on one press
        // instead of two.
        if(iQuit == true && Input.GetKeyDown(KeyCode.Escape))
        {
            iQuit = false;
            Loading.Levelname = "Menu1";
            SceneManager.LoadScene("Loading");
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            iQuit = true;
            QuitPage.SetActive(true);
            Invoke("QuitingTimer",1.5f);
        }


    }

    /// <summary>
    /// Closes the quit window. It is only reached through Invoke, 1.5 s after an Escape press, and
    /// it leaves QuitPage on screen.
    /// </summary>
    void QuitingTimer()
    {
        iQuit = false;
    }


    /// <summary>
    /// Moves Levels to local x = -(count - 1) * 1000 over 0.1 s with a linear ease. For example, a
    /// count of 4 moves it to -3000 and a count of 15 moves it to -14000.
    /// </summary>
    void SetLevelPositions()
    {
        // Writes the same default as Start, so the read below always finds the key.
        if (!PlayerPrefs.HasKey("TotalLevelsUnlocked"))
        {
            PlayerPrefs.SetInt("TotalLevelsUnlocked", 1);
        }

        int unlocked = PlayerPrefs.GetInt("TotalLevelsUnlocked");

        switch(unlocked)
        {
            // Case 1 gives no islocal or time, so iTween's own defaults for those apply here,
            // unlike in every other case.
            case 1: 
                iTween.MoveTo(Levels, iTween.Hash("x", 0, "easetype", iTween.EaseType.linear));
            break;

            case 2: 
                iTween.MoveTo(Levels, iTween.Hash("x", -1000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 3: 
                iTween.MoveTo(Levels, iTween.Hash("x", -2000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;
            case 4: 
                iTween.MoveTo(Levels, iTween.Hash("x", -3000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 5: 
                iTween.MoveTo(Levels, iTween.Hash("x", -4000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 6: 
                iTween.MoveTo(Levels, iTween.Hash("x", -5000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 7: 
                iTween.MoveTo(Levels, iTween.Hash("x", -6000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 8: 
                iTween.MoveTo(Levels, iTween.Hash("x", -7000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 9: 
                iTween.MoveTo(Levels, iTween.Hash("x", -8000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 10: 
                iTween.MoveTo(Levels, iTween.Hash("x", -9000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 11: 
                iTween.MoveTo(Levels, iTween.Hash("x", -10000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 12: 
                iTween.MoveTo(Levels, iTween.Hash("x",-11000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 13: 
                iTween.MoveTo(Levels, iTween.Hash("x", -12000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            case 14: 
                iTween.MoveTo(Levels, iTween.Hash("x",-13000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;
            case 15: 
                iTween.MoveTo(Levels, iTween.Hash("x",-14000, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;

            // Any count outside 1 to 15 returns Levels to local x 0. So with more than 15
            // unlocked, every lock is hidden but the container sits where case 1 would put it.
            default: 
                iTween.MoveTo(Levels, iTween.Hash("x", 0 , "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
            break;
        }

    }
}
