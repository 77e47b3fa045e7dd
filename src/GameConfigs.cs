/*
 * Persistent object that survives scene loads and whose Awake stores itself in the static mee,
 * which scene scripts use to call ShowAd. Start loads Menu1 after 0.2 s, initialises the StartApp
 * wrapper and preloads an ad after 0.1 s unless NoAdsBuy is 1.
 */
using UnityEngine;

public class GameConfigs : MonoBehaviour
{
    public static bool LoadedNextScene;
    public static GameConfigs mee = null; //singleton
    bool needMenuAd;
    bool isApplovin;

    void Awake()
    {
        mee = this;
        DontDestroyOnLoad(gameObject);
    }
    void Start()
    {
        isApplovin = true;
        Invoke("LoadMenu", 0.2f);
        if (!PlayerPrefs.HasKey("isFirstTime"))
        {
            PlayerPrefs.SetInt("isFirstTime", 1);
        }
        StartApp.StartAppWrapper.init();
        Invoke("RequestAdmob", 0.1f);
    }
    public void ShowMoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }

    void LoadMenu()
    {
        Application.LoadLevel("Menu1");
    }
    void RequestAdmob()
    {
        if (PlayerPrefs.GetInt("NoAdsBuy") != 1)
        {
            StartApp.StartAppWrapper.loadAd();
        }

    }
    /// <summary>
    /// isFirstTime stays 1 until the first ShowAd call sets it to 2, so the very first call on a
    /// device shows nothing. After that, calls alternate between StartApp, which reloads an ad 1 s
    /// later, and Unity Ads. The alternation toggles even when NoAdsBuy is 1.
    /// </summary>
    public void ShowAd()
    {
        if (PlayerPrefs.GetInt("isFirstTime") == 2)
        {
            if (PlayerPrefs.GetInt("NoAdsBuy") != 1)
            {
                if (isApplovin)
                {
                    StartApp.StartAppWrapper.showAd();
                    Invoke("RequestAdmob", 1f);
                }
                else
                {
                    UnityEngine.Advertisements.Advertisement.Show();
                }
            }
            isApplovin = !isApplovin;
        }
        PlayerPrefs.SetInt("isFirstTime", 2);
    }


}
