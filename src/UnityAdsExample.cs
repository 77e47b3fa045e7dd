using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour {

    // These serialized fields can be customized in the Editor
    [SerializeField]
    private	bool	testMode	=	false;
    [SerializeField]
    private string androidGameId = "YOUR_ANDROID_GAME_ID";
    [SerializeField]
    private string iosGameId = "YOUR_IOS_GAME_ID";

    void Start () {

        //Do Unity Ads initialization
        string gameId = null;

#if UNITY_IOS
        gameId		=	iosGameId;
#else
        gameId		=	androidGameId;
#endif

        if(Advertisement.isSupported){
            if (!Advertisement.isInitialized) {
                Advertisement.Initialize(gameId, testMode);
            }
        }

    } //Start

} //UnityAdsExample
