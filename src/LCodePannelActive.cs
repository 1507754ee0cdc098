/*
 * Two seconds after an object tagged "Player" enters this trigger, shows the level-complete panel
 * and hides the truck. The first call also shows a native banner and one ad: Unity Ads if ready,
 * else a preloaded AppLovin interstitial, else StartApp.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class LCodePannelActive : MonoBehaviour
{

    public GameObject LevelComplete;
    bool showstartapp;
    /// <summary>
    /// Static, so every instance shares it. Each Start sets it true and every ad branch in t1
    /// clears it, so a repeated trigger entry skips the ads but still reopens the panel.
    /// </summary>
    public static bool OnlyOnce = false;
    void Start()
    {
        OnlyOnce = true;

    }
    void Update()
    {

    }
    public GameObject Truck;
    void t1()
    {
        if (OnlyOnce == true)
        {
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,130), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_BANNER_ID", "LEVELCOMPLETERBANNER");

            if (OnlyOnce == true)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    OnlyOnce = false;
                }


                else
                    if (AppLovin.HasPreloadedInterstitial())
                    {
                        AppLovin.ShowInterstitial();
                        AppLovin.PreloadInterstitial();
                        OnlyOnce = false;
                    }
                    else
                    {
                        StartApp.StartAppWrapper.showAd();
                        StartApp.StartAppWrapper.loadAd();
                        OnlyOnce = false;
                    }
            }
        }
        LevelComplete.SetActive(true);
        Truck.SetActive(false);
    }


    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Invoke("t1", 2);
        }

    }

}
