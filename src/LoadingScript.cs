/*
 * Fills a loading bar over loadingTime seconds, then loads the level scene chosen by the
 * "CurrentLevel" preference that LevelScene stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingScript : MonoBehaviour {

	public float loadingTime;

	public Image loadingBar;
	public Text percent;

	// Use this for initialization
	void Start () {

	loadingBar.fillAmount = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(loadingBar.fillAmount <= 1 ){
		  // Each frame adds deltaTime/loadingTime, so with loadingTime 2 the bar fills in about
		  // two seconds. Image clamps fillAmount to 1, which lets the equality test below be
		  // reached.
		  loadingBar.fillAmount+=1/loadingTime * Time.deltaTime;}
		if(loadingBar.fillAmount == 1){
				// A level number with no case loads nothing, and the bar stays full.
				switch(PlayerPrefs.GetInt ("CurrentLevel")){
				case 1:
						Application.LoadLevel("FirstLevel");
						break;
				case 2:
						Application.LoadLevel("SecondLevel");
						break;
				case 3:
						Application.LoadLevel("ThirdLevel");
						break;
				case 4:
						Application.LoadLevel("foruthlevel");
						break;
				case 5:
						Application.LoadLevel("Fifth_Level");
						break;
				case 6:
						Application.LoadLevel("Six_Level");
						break;
				case 7:
						Application.LoadLevel("Seven_Level");
						break;
				case 8:
						Application.LoadLevel("eight_level");
						break;
				case 9:
						Application.LoadLevel("Nine_Level");
						break;
				case 10:
						Application.LoadLevel("ThirdLevel");
						break;
				}

				}
		    // Shown as a whole percent; for example a fill of 0.456 gives "46".
		    percent.text = (loadingBar.fillAmount*100).ToString("f0");
	
	}
}
