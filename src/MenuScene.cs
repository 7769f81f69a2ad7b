/*
 * Handles the menu buttons and keeps one Google Mobile Ads interstitial requested from Start. Play
 * moves to level select and raises Constant.is_InterstitalShow so that GameManager shows its own
 * interstitial. Exit moves to the exit screen and shows this class's ad.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;


public class MenuScene : MonoBehaviour
{

		private InterstitialAd myInterstitial;
		AdRequest adrequest ;

		// Use this for initialization
		void Start ()
		{
				this.RequestInterstitialAd ();
		}

		public void onPlayClick ()
		{
				Constant.GameScreen = Constant.LEVEL_SCENE;
				Constant.is_InterstitalShow = true;
		}

		public void onMoreClick ()
		{
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.torrolin.game.realracing");
		}

		public void onRateClick ()
		{
				Application.OpenURL ("https://play.google.com/store/apps/details?id=torrolin.electric.screen.prank.brokencrack");
		}

		public void onExitClick ()
		{
				Constant.GameScreen = Constant.EXIT_SCENE;
				this.ShowInterstitial ();
		}


		//google in interstial

		private void RequestInterstitialAd() {
			myInterstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
			adrequest = new AdRequest.Builder().Build();
				myInterstitial.LoadAd(adrequest);	
		}

		private void ShowInterstitial() {
			// After a show, or when no ad has loaded yet, a fresh request replaces the ad object
			// so a later call has one pending.
			if(myInterstitial.IsLoaded()){
				myInterstitial.Show();
					this.RequestInterstitialAd();
			}else{
				this.RequestInterstitialAd();
					}
				}

}
