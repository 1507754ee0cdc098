/*
 * Three seconds after start, shows an AdMob interstitial if ready, otherwise an AppLovin one, and
 * requests the next.
 */
using UnityEngine;

public class LoadingAdd : MonoBehaviour {

	void Start () {
		Invoke ("t1",3);
	
	}
	
	void Update () {
	
	}
	void t1()
	{
		if(admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
		else
		{
			AppLovin.ShowInterstitial();
			AppLovin.PreloadInterstitial();
			
		}

	}
}
