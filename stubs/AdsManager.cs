// Stand-in for the Chartboost ad service: shows no ad.
using UnityEngine;

public class AdsManager : MonoSingleton<AdsManager>
{
	public void ShowInterstitialChartboost ()
	{
		Debug.Log ("Chartboost interstitial");
	}
}
