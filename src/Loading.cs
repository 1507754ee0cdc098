/*
 * Four seconds after the scene starts, shows an AdMob interstitial if one is ready, otherwise an
 * AppLovin one, then loads "MainMenu" asynchronously.
 */
using UnityEngine;


public class Loading : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Keeps scaled time running so the Invoke timer can fire.
        Time.timeScale = 1;
        Invoke("LoadLevel", 4);
    }

    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 1;
        
    }
    void LoadLevel()
    {
        Time.timeScale = 1;
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        else
        {
            AppLovin.ShowInterstitial();
            AppLovin.PreloadInterstitial();

        }
        Application.LoadLevelAsync("MainMenu");

    }
}
