/*
 * Drives the player train. Input is held at zero for the first 150 frames. After that, each frame
 * eases playerMove.speed toward the slider fraction times the maximum, applies the emergency
 * brake, and ends the level on a collision or when MissionComplete reports the train stopped
 * inside the finish trigger. The result goes to the "GameWin", "Over" and "Open" preferences
 * before MenuScene reloads. ChooseSubway turns the spline point and the junction slider into a
 * branch index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Path_Move : MonoBehaviour {
	
	public int SomeValue;
	public MoveObject playerMove; //For path move
	
	public Slider mSlider1; //automatic controller
	public Slider mSlider; //Next subway controller
	
	public int Game_Start_Counter; //for start game count
	private bool Game_Start; //Is Game start
	/// <summary>
	/// Target fraction set by trainSpeedControll; the speed goal is this value times
	/// Train_Max_Speed.
	/// </summary>
	public float Train_Controller_Speed; // idle conditionof train
	public int Current_Point;
	public bool EmergancyBreak; //emergancy Break
	private float Train_Speed_Increase = 0.009f; // Increasing value of speed
	private float Train_Max_Speed = 15f; //Maximum speed of train
	public int Level_Value = 3; //level setting
	public Text mSpeedText; //show speed
	public Opponent_Train_Move mOppoent; //Opponent
	public Opp_Train_Two mOpponent_one;
	
	public AudioSource au_train_running,au_train_break; //Sound of train

	public MissionComplete mMissioniComp; //finish point of the level
	public bool isGameOVer; //set when the train collides
	private InterstitalAD mInterstital;
	private float deltaTime;
	
	// Choose subway for moving player
	public void ChooseSubway(ref int i,Vector3[] nexPos){
		switch (Level_Value) {
		case 1:
			break;
			
		case 2:
			break;
		case 3:
		case 10:
			// For example, level 3 at point 47: a slider at 1 gives 0, and a slider at 0 or 0.5
			// gives 1.
			if (SplineTool.FollowSpline._currPoint >= 46 && SplineTool.FollowSpline._currPoint <= 50) {
				if (mSlider.value != 1) {
					i = 1;
				} else {
					i = 0;
				}
			} else if (SplineTool.FollowSpline._currPoint >= 25 && SplineTool.FollowSpline._currPoint <= 31) {
				if (mSlider.value != -1f) {
					i = 1;
				} else {
					i = 0;
				}
			} else {
				i = 1;
			}
			break;
		case 4:
		case 8:
			if (SplineTool.FollowSpline._currPoint >= 5 && SplineTool.FollowSpline._currPoint <= 7) {
				if (mSlider.value != -1) {
					i = 1;
				} else {
					i = 0;
				}
			} else if (SplineTool.FollowSpline._currPoint >= 24 && SplineTool.FollowSpline._currPoint <= 26) {
				if (mSlider.value != 1) {
					i = 1;
				} else {
					i = 0;
				}
			} else {
				i = 1;
			}
			break;
		case 5:
		case 7:
		case 9:
			if (SplineTool.FollowSpline._currPoint >= 6 && SplineTool.FollowSpline._currPoint <= 8) {
				if (mSlider.value != -1) {
					i = 1;
				} else {
					i = 0;
				}
			} else {
				i = 1;
			}
			break;
		case 6:
			if (SplineTool.FollowSpline._currPoint >= 23 && SplineTool.FollowSpline._currPoint <= 25) {
				if (mSlider.value != 1) {
					i = 1;
				} else {
					i = 0;
				}
			} else if (SplineTool.FollowSpline._currPoint >= 38 && SplineTool.FollowSpline._currPoint <= 40) {
				if (mSlider.value != 1) {
					i = 1;
				} else {
					i = 0;
				}
			} else {
				i = 1;
			}
			break;
		}
	}
	
	// Use this for initialization
	public void Start () {
		playerMove.speed = Train_Controller_Speed;
		Game_Start = false;
		au_train_running.loop = true;
		Level_Value = 2;
		// Replaces the field's initial value, so speed climbs 1 unit per second toward the goal
		// and drops 1.2 per second above it. The brake takes off a further 3 per second.
		Train_Speed_Increase = 1;
		Level_Value = PlayerPrefs.GetInt ("CurrentLevel");
		isGameOVer = false;
		mInterstital = GameObject.Find ("Interstitial").GetComponent<InterstitalAD> ();
	}
	
	// Update is called once per frame
	public void Update () {
		
		if (Game_Start) {
			// Speed moves one step per frame rather than snapping. For example, a slider at 0.5
			// gives a goal of 7.5, and the readout settles near "75  km".
			if (Train_Controller_Speed * Train_Max_Speed > playerMove.speed) {
				playerMove.speed += Train_Speed_Increase * Time.deltaTime;
			} else if (Train_Controller_Speed * Train_Max_Speed < playerMove.speed) {
				playerMove.speed -= Train_Speed_Increase * Time.deltaTime * 1.2f;
			}
			
			Current_Point = SplineTool.FollowSpline._currPoint;
			//showing speed
			mSpeedText.text = (int)(playerMove.speed * 10) + "  km";
			if (EmergancyBreak) {
				playerMove.speed -= Train_Speed_Increase * Time.deltaTime * 3;
				
				mSlider1.value = 0;
				au_train_running.Stop ();
			}
			
			// Clamped before the win check below, so a train braked past zero counts as stopped in
			// this same frame.
			if (playerMove.speed < 0) {
				playerMove.speed = 0;
				au_train_break.Stop ();
			}

			if (isGameOVer) {
				PlayerPrefs.SetInt ("GameWin", 0);
				// "Over" set to 1 makes GameManager open the game-over screen after the reload.
				PlayerPrefs.SetInt ("Over", 1);
				Application.LoadLevel ("MenuScene");
				Game_Start = false;
				mInterstital.ShowInterstitial ();
			} else if (mMissioniComp.CheckGameWin (playerMove.speed)) {
				PlayerPrefs.SetInt ("GameWin", 1);
				PlayerPrefs.SetInt ("Over", 1);
				Application.LoadLevel ("MenuScene");
				Game_Start = false;
				//unlock the next level
				if (PlayerPrefs.GetInt ("Open") <= PlayerPrefs.GetInt ("CurrentLevel")) {
					PlayerPrefs.SetInt ("Open", PlayerPrefs.GetInt ("CurrentLevel") + 1);
					mInterstital.ShowInterstitial ();
				}
			}
			
		} else {
			// Before the start, the target and both sliders are forced to 0 each frame, so early
			// input has no effect.
			Train_Controller_Speed = 0;
			mSlider.value = 0;
			mSlider1.value = 0;
		}
		
		// Counting from 0, the 151st Update sets Game_Start, and driving begins on the next frame.
		Game_Start_Counter++;
		if (Game_Start_Counter > 150) {
			Game_Start = true;
		}
	}
	
	//Train speed controllor
	public void trainSpeedControll (float newValue){
		if (Game_Start) {
			Train_Controller_Speed = newValue;
			if (Train_Controller_Speed > 0 && au_train_running.isPlaying == false) {
				au_train_running.Play ();
			}
			
			if (Train_Controller_Speed == 0) {
				au_train_running.Stop ();
				au_train_break.Play ();
			}
		}
	}

	//when train change the subway then change the slider
	public void changeSliderValue(){
		// Resets the junction slider, so the next window needs fresh input.
		if (Game_Start) {
						mSlider.value = 0;
				}
	}
	
	//emagancy break pressed
	public void emergancyBreackDown(){
		if (Game_Start) {
			EmergancyBreak = true;
			au_train_break.Play ();
		}
	}
	
	//release emargancy break
	public void emergancyBreackUp(){
		if (Game_Start) {
			EmergancyBreak = false;
			au_train_break.Stop ();
		}
	}
	
	//if any collision occur
	public void OnCollisionEnter(Collision col){
		// Any collision ends the level. Each opponent is optional and is halted only if assigned.
		isGameOVer = true;
		playerMove.speed = 0;
		if (mOppoent != null) {
			mOppoent.speed = 0;
			mOppoent.Opp_Train_Run = false;
				}
		if (mOpponent_one != null) {
			mOpponent_one.speed = 0;
			mOpponent_one.Opp_Train_Run = false;
			
				}
		playerMove.speed = 0;
		mSlider1.value = 0;
	}
	
}
