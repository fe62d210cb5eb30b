using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Starts Unity Ads once when supported; a second instance will not initialize again.
/// </summary>
public class UnityAdsExample : MonoBehaviour {
    [SerializeField]
    private bool testMode;
    [SerializeField]
    private string androidGameId = "YOUR_ANDROID_GAME_ID";
    [SerializeField]
    private string iosGameId = "YOUR_IOS_GAME_ID";


    // Use this for initialization
    void Start () {
        // The Android id is always used, on iOS as well; iosGameId is never read.
        // Initialize runs only when the platform supports ads and they are not yet initialized.
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(androidGameId, testMode);
        }



    }
}
