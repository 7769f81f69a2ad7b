using UnityEngine;

/// <summary>
/// Second oncoming train; starts moving once the player's spline point passes a per-level
/// threshold.
/// </summary>
public class Opp_Train_Two : MonoBehaviour {

	public bool Opp_Train_Run; //should we run opp_train
	public Player_Path_Move my_Player;
	public GameObject[] waypoints; //Waypoints of opp_train
	
	public int num; //number of waypoint
	
	public float minDist; // minDist
	public float speed; //speed of opp_train
	
	public bool rand; // random move
	public bool go = true;
	private float Train_Speed_Increase = 0.052f; // Increasing value of speed

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		switch (my_Player.Level_Value) {
		case 1:
			break;
		case 2:
			break;
		case 3:
		case 10:
			// The switch only ever sets the run flag, so once started the train keeps running
			// until a collision stops this script.
			if (SplineTool.FollowSpline._currPoint >= 56) {
				Opp_Train_Run = true;
			}
			break;
		case 4:
		case 8:
			if (SplineTool.FollowSpline._currPoint >= 19) {
				Opp_Train_Run = true;
			}
			break;
			
		case 6:
			if (SplineTool.FollowSpline._currPoint >= 35) {
				Opp_Train_Run = true;
			}
			break;
		}
		
		if (Opp_Train_Run) {
			// Adds about 0.098 per frame until it passes 5, so it reaches full speed in roughly 51
			// frames, faster at higher frame rates.
			if(5 > speed){
				speed += Train_Speed_Increase * 1.89f;
			}
		}

		if (Opp_Train_Run) {
			float dist = Vector3.Distance (gameObject.transform.position, waypoints [num].transform.position);
			
			if (dist > minDist) {
				Move ();
			} else {
				if (rand == false) {
					// At the last waypoint the train stops instead of wrapping to the first.
					if (num + 1 == waypoints.Length) {
						speed = 0;
					} else {
						num++;	
					}
				} else {
					num = Random.Range (0, waypoints.Length);	
				}
			}
		}
	}
	//path move
	public void Move (){
		gameObject.transform.LookAt(waypoints [num].transform.position);
		gameObject.transform.position += gameObject.transform.forward * speed * Time.deltaTime;
	}
	
	//if collision then stop
	public void OnCollisionEnter(Collision col){
		speed = 0;
		Opp_Train_Run = false;
		enabled = false; // else Update sets the run flag again
		// Hitting anything also stops the player's train and zeroes its speed slider.
		my_Player.playerMove.speed = 0;
		my_Player.mSlider1.value = 0; //Speed_Controller_Slider
		
	}
}
