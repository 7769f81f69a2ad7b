/*
 * Runs the splash screen: a bar fills over loadingTime seconds, and once it is full the front ad
 * image and its exit control are shown. The exit click moves Constant.GameScreen to the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class SplashLoading : MonoBehaviour {
	
	public float loadingTime;

	public Image loadingBar;
	public Text percent;

	public ReadText mFrontAd;
	public Image mImg_Ad;
	public Image mImg_Exit;

	// Use this for initialization
	void Start () {
		loadingBar.fillAmount = 0;

		mImg_Ad.gameObject.SetActive (false);

		mImg_Exit.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(loadingBar.fillAmount <= 1 )
		{
			loadingBar.fillAmount+=1/loadingTime * Time.deltaTime;
		}
		percent.text = (loadingBar.fillAmount * 100).ToString("f0");

		// ShowAd runs every frame once the bar is full, so a sprite that finishes downloading
		// later is still picked up.
		if (loadingBar.fillAmount == 1) {
			ShowAd();
				}
	}

	void ShowAd(){

		if (mFrontAd.LoadImage () != null) {
			mImg_Ad.sprite = mFrontAd.LoadImage();
				}
		if (mImg_Ad != null) {
			mImg_Ad.gameObject.SetActive(true);
				}

		mImg_Exit.gameObject.SetActive (true);
	}

	public void OnAddExitClick(){
		Constant.GameScreen = Constant.MENU_SCENE;
	}
}
