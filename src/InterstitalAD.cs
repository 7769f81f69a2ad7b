using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The shared interstitial on "Interstitial"; GameManager and Player_Path_Move ask it to show.
/// </summary>
public class InterstitalAD : MonoBehaviour {

	private InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		this.RequestInterstitialAd ();
	}

	private void RequestInterstitialAd() {
		interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// A shown interstitial cannot be shown again, so a new one is requested either way.
	/// </summary>
	public void ShowInterstitial() {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
		this.RequestInterstitialAd();
	}
}
