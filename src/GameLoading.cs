using UnityEngine;

public class GameLoading : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		ShowAds.Instance.ShowAdmobInterstitial ();

		// Seven seconds gives the interstitial time to show before the game scene loads.
		Invoke ("next", 7.0f);
	}
	
	void next(){
		// The next interstitial is loaded before the scene changes, so a later call to show it has
		// an ad ready.
		ShowAds.Instance.InitializeAdmobInterstitial ();
		// Build index 3 must be the dice scene.
		Application.LoadLevel(3);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
