// Stand-ins for the AdMob ad service plug-in and the Google Mobile Ads types that
// src/GoogleMobileAds/Common names. The ad network is not rebuilt: showing an ad logs a line.
using UnityEngine;

public class AdMob : MonoBehaviour {

	public static AdMob Instance;

	void Awake () {
		Instance = this;
	}

	public void ShowInterstitialBanner () {
		Debug.Log ("AdMob: interstitial shown");
	}
}

namespace GoogleMobileAds.Api {

	public class AdSize {
	}

	public class AdRequest {
	}
}
