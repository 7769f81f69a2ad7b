/*
 * Runs the level-select screen. It reads how many levels are unlocked and every frame shows an
 * open or a locked button for each slot. Clicking an unlocked level stores its number in
 * "CurrentLevel" and switches Constant.GameScreen to loading, where LoadingScript picks the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelScene : MonoBehaviour {

	public Button[] mButton;
	public Button[] mButton_Lock;
	public int OpenLevel;

	// Use this for initialization
	void Start () {

		// "Open" counts unlocked levels. A missing key reads as 0, so on a first run it is set and
		// saved as 1.
		OpenLevel = PlayerPrefs.GetInt ("Open");
		if (OpenLevel == 0) {
			OpenLevel = 1;
			PlayerPrefs.SetInt ("Open",1);
				}

		Debug.Log ("OPenValue========="+OpenLevel);
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < mButton.Length; i++) {
				// Slot i is level i+1: with OpenLevel 3, slots 0 to 2 show open and the rest show
				// locked. mButton_Lock must be at least as long as mButton.
				if(i < OpenLevel){
					mButton[i].gameObject.SetActive(true);
					mButton_Lock[i].gameObject.SetActive(false);
				}else{
					mButton[i].gameObject.SetActive(false);
					mButton_Lock[i].gameObject.SetActive(true);
				}
		
				}


		if (Input.GetKeyDown (KeyCode.Escape)) {
			// The value 2 makes GameManager open the menu screen after the reload.
			PlayerPrefs.SetInt ("Over", 2);
			Application.LoadLevel("MenuScene");
				}
	}

	public void onFirstLevelClick(){
		PlayerPrefs.SetInt ("CurrentLevel",1);
		Constant.GameScreen = Constant.LOADING_SCENE;
	}
	public void onSecLevelClick(){
		if (OpenLevel >= 2) {
				PlayerPrefs.SetInt ("CurrentLevel",2);
			Constant.GameScreen = Constant.LOADING_SCENE;	
				}
	}

	public void onThirdLevelClick(){
		if (OpenLevel >= 3) {
				PlayerPrefs.SetInt ("CurrentLevel",3);
			Constant.GameScreen = Constant.LOADING_SCENE;	
				}
	}

	public void onFourthLevelClick(){
		if (OpenLevel >= 4) {
				PlayerPrefs.SetInt ("CurrentLevel",4);
			Constant.GameScreen = Constant.LOADING_SCENE;
				}
	}

	public void onFifthLevelClick(){
		if (OpenLevel >= 5) {
				PlayerPrefs.SetInt ("CurrentLevel",5);
			Constant.GameScreen = Constant.LOADING_SCENE;
				}
	}

	public void onSixLevelClick(){
		if (OpenLevel >= 6) {
				PlayerPrefs.SetInt ("CurrentLevel",6);
			Constant.GameScreen = Constant.LOADING_SCENE;
				}
	}

	public void onSevenLevelClick(){
		if (OpenLevel >= 7) {
				PlayerPrefs.SetInt ("CurrentLevel",7);
			Constant.GameScreen = Constant.LOADING_SCENE;
				}
	}

	public void onEightLevelClick(){
		if (OpenLevel >= 8) {
				PlayerPrefs.SetInt ("CurrentLevel",8);
			Constant.GameScreen = Constant.LOADING_SCENE;
				}
	}

	public void onNineLevelClick(){
		if (OpenLevel >= 9) {
				PlayerPrefs.SetInt ("CurrentLevel",9);
			Constant.GameScreen = Constant.LOADING_SCENE;
				}
	}

	public void onTenLevelClick(){
		if (OpenLevel >= 10) {
				PlayerPrefs.SetInt ("CurrentLevel",10);
			Constant.GameScreen = Constant.LOADING_SCENE;
				}
	}
}
