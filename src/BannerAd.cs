using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The banner on "Banner", at the bottom; GameManager shows and hides it per screen.
/// </summary>
public class BannerAd : MonoBehaviour {

	public BannerView bannerView;

	// Made on Awake, so it is ready before GameManager.Start calls OnShow.
	void Awake () {
		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	public void OnShow(){
		bannerView.Show();
	}

	public void OnHide(){
		bannerView.Hide();
	}

	public void OnDestroyMe(){
		bannerView.Destroy();
	}
}
