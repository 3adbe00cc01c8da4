// Stand-in for the game's ads and the networks behind them (AdMob, Chartboost, Unity Ads): not
// rebuilt. It outlives the scenes, says which ad was asked for, and shows none.
using UnityEngine;

public class ShowAds {
	public static readonly ShowAds Instance = new ShowAds ();

	public void ShowAdmobInterstitial () {
		Engine.Say ("ad: AdMob interstitial asked for, none shown");
	}

	public void InitializeAdmobInterstitial () {
		Engine.Say ("ad: next AdMob interstitial loaded");
	}

	public void ShowChartboost () {
		Engine.Say ("ad: Chartboost ad asked for, none shown");
	}

	public void ShowUnityAd () {
		Engine.Say ("ad: Unity ad asked for, none shown");
	}
}
