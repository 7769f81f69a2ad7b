/*
 * Switches the UI between screens by reading the shared Constant.GameScreen value every frame and
 * turning on only the canvas and scene object paired with it. Other scripts change screens by
 * assigning Constant.GameScreen and raise one-shot Constant flags to ask for an interstitial or a
 * banner change. Before a reload they store the "Over" preference, which Start reads to pick the
 * screen to reopen.
 */
using UnityEngine;
public class GameManager : MonoBehaviour {

	/// <summary>
	/// Paired by index with mObj: 0 splash, 1 menu, 2 level select, 3 loading, 4 game over, 5 exit.
	/// mObj must be at least as long as this array.
	/// </summary>
	public GameObject[] mCanvasObj;
	public GameObject[] mObj;

	InterstitalAD mInterstital;
	BannerAd mBannerAd;

	// Use this for initialization
	void Start () {
		Constant.isBannerShowOnce = false;
		Constant.isBannerHideOnce = false;
		mInterstital = GameObject.Find("Interstitial").GetComponent<InterstitalAD>();
		mBannerAd = GameObject.Find("Banner").GetComponent<BannerAd>();
		for (int i = 0; i < mCanvasObj.Length; i++) {
						mCanvasObj[i].gameObject.SetActive(false);
						mObj[i].gameObject.SetActive (false);
				}

		// "Over" is 1 after a level ends and 2 after leaving level select with Escape. It is reset
		// to 0, so the next fresh load opens on the splash screen.
		if (PlayerPrefs.GetInt ("Over") == 1) {
			Constant.GameScreen = Constant.GAME_OVER;
			PlayerPrefs.SetInt("Over",0);
		}else if(PlayerPrefs.GetInt ("Over") == 2){
			Constant.GameScreen = Constant.MENU_SCENE;
			PlayerPrefs.SetInt("Over",0);
		}else {
		Constant.GameScreen = Constant.SPLASH_SCENE;
		}

		mBannerAd.OnShow();
	}
	
	// Update is called once per frame
	void Update () {

		// One-shot requests are handled and cleared here, so each fires once.
		if (Constant.is_InterstitalShow) {
						mInterstital.ShowInterstitial ();
						Constant.is_InterstitalShow = false;
				}

		if (Constant.isBannerShowOnce) {
			Constant.isBannerShowOnce = false;
			mBannerAd.OnShow();
		}

		if (Constant.isBannerHideOnce) {
			Constant.isBannerHideOnce = false;
			mBannerAd.OnHide();
		}

		// This runs every frame, so the banner call in each case overrides a banner flag handled
		// above in the same frame. A value that matches no case changes nothing.
		switch (Constant.GameScreen) {
		case Constant.SPLASH_SCENE:
			for(int i = 0 ; i < mCanvasObj.Length;i++){
				if(i == 0){
					mCanvasObj[i].gameObject.SetActive(true);
					mObj[i].gameObject.SetActive(true);
				}else{
					mCanvasObj[i].gameObject.SetActive(false);
					mObj[i].gameObject.SetActive(false);
				}
			}
			mBannerAd.OnHide();
			break;
		case Constant.MENU_SCENE:
			for(int i = 0 ; i < mCanvasObj.Length;i++){
				if(i == 1){
					mCanvasObj[i].gameObject.SetActive(true);
					mObj[i].gameObject.SetActive(true);
				}else{
					mCanvasObj[i].gameObject.SetActive(false);
					mObj[i].gameObject.SetActive(false);
				}
			}
			mBannerAd.OnShow();
			break;

		case Constant.LEVEL_SCENE:
			for(int i = 0 ; i < mCanvasObj.Length ; i++){
				if(i == 2){
					mCanvasObj[i].gameObject.SetActive(true);
					mObj[i].gameObject.SetActive(true);
				}else{
					mCanvasObj[i].gameObject.SetActive(false);
					mObj[i].gameObject.SetActive(false);
				}
			}
			mBannerAd.OnShow();
			break;
		case Constant.LOADING_SCENE:
			for(int i = 0 ; i < mCanvasObj.Length; i++){
				if(i == 3){
					mCanvasObj[i].gameObject.SetActive(true);
					mObj[i].gameObject.SetActive(true);
				}else{
					mCanvasObj[i].gameObject.SetActive(false);
					mObj[i].gameObject.SetActive(false);
				}
			}
			mBannerAd.OnHide();
			break;
		case Constant.GAME_OVER:
			for(int i = 0 ; i < mCanvasObj.Length ; i++){
				if(i == 4){
					mCanvasObj[i].gameObject.SetActive(true);
					mObj[i].gameObject.SetActive(true);
				}else{
					mCanvasObj[i].gameObject.SetActive(false);
					mObj[i].gameObject.SetActive(false);
				}
			}
			mBannerAd.OnShow();
			break;
		case Constant.EXIT_SCENE:
			for(int i = 0 ; i < mCanvasObj.Length; i++){
				if(i == 5){
					mCanvasObj[i].gameObject.SetActive(true);
					mObj[i].gameObject.SetActive(true);
				}else{
					mCanvasObj[i].gameObject.SetActive(false);
					mObj[i].gameObject.SetActive(false);
				}
			}
			mBannerAd.OnHide();
			break;
		}
	
	}

	void OnDestroy(){
		mBannerAd.OnDestroyMe();
	}

	/// <summary>
	/// Steps to the screen constant one below the current one, with splash as the floor.
	/// </summary>
	public void BackButton(){
		if (Constant.GameScreen != Constant.SPLASH_SCENE) {
			Constant.GameScreen--;
				}
	}
}
