/*
 * Shows the win or the lose image from the "GameWin" preference, which is read once at Start; any
 * value but 1, including an unset key, shows the lose image.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {

	public Image mWin;
	public Image mLoose;
	int IsGameWin;

	// Use this for initialization
	void Start () {
		IsGameWin = PlayerPrefs.GetInt ("GameWin");
	}
	
	// Update is called once per frame
	void Update () {

		if (IsGameWin == 1) {
			mWin.gameObject.SetActive(true);
			mLoose.gameObject.SetActive(false);
				}else{
					mWin.gameObject.SetActive(false);
					mLoose.gameObject.SetActive(true);
				}
	
	}

	public void MenuClickButton(){
			Constant.GameScreen = Constant.LEVEL_SCENE;
		}
}
