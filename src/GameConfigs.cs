/*
 * Keeps one object alive across scene loads. It asks for the first interstitial ad, then loads the
 * Menu scene a second later, and it shows an ad on request unless the no-ads flag is stored.
 */
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;

public class GameConfigs : MonoBehaviour
{
    public static GameConfigs mee;



    private string menuAdImgPath = string.Empty;
    public static string menuAdClickLink = string.Empty;

    public static bool LoadedNextScene = false;


    private bool needMenuAd;
    private string[] MenuAdValue;
    private int ourad;


    private void Awake()
    {
        mee = this;
        DontDestroyOnLoad(gameObject);
    }



    void Start()
    {
        Invoke("RequestAdmob", 0.5f);
        Invoke("LoadMenu", 1f);
        if (!PlayerPrefs.HasKey("isFirstTime"))
        {
            PlayerPrefs.SetInt("isFirstTime", 1);
        }
      
    }



    public void ShowMoreGames()       //<--hooked and clicked on the Menu copy. Opens the developer's store page
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Pelleno+Software+Solutions");
    }

    private void LoadMenu(){
        Application.LoadLevel("Menu");
    }


    private void RequestAdmob()
    {
        // GetInt returns 0 for a missing key, so ads stay on until the purchase handlers store
        // NoAdsBuy as 1.
        if (PlayerPrefs.GetInt("NoAdsBuy") != 1)
        {
            AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
        }
    }

    public void ShowAd()
    {
        
        if (PlayerPrefs.GetInt("NoAdsBuy") != 1)
        {
            if (AdMobAndroid.isInterstitalReady())
            {
                AdMobAndroid.displayInterstital();
                // No new interstitial is requested for 240 s after one is shown; calls in that gap
                // fall back to Advertisement.Show if none is ready.
                Invoke("RequestAdmob", 240);
            }

            else
            {
                Advertisement.Show();  
            }

        }
        
    }

  
}
