using UnityEngine;

/// <summary>
/// First oncoming train; same motion as Opp_Train_Two with its own per-level start points.
/// </summary>
public class Opponent_Train_Move : MonoBehaviour {

	public bool Opp_Train_Run; //should we run opp_train
	public Player_Path_Move my_Player;
	public GameObject[] waypoints; //Waypoints of opp_train

	public int num; //number of waypoint

	public float minDist; //distance to reach a waypoint
	public float speed; //speed of opp_train

	public bool rand; // random move
	public bool go = true;
	private float Train_Speed_Increase = 0.052f; // Increasing value of speed

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

		// Reads the player's current spline point once so every level case compares the same
		// value.
		int point = SplineTool.FollowSpline._currPoint;

		switch (my_Player.Level_Value) {
		case 1:
			break;
		case 2:
			if (point >= 26) {
				Opp_Train_Run = true;
			}
			break;
		case 3:
		case 10:
			// Levels 3 and 10 share thresholds, as do 4 and 8, and 5, 7 and 9.
			if (point >= 6) {
				Opp_Train_Run = true;
			}
			break;
		case 4:
		case 8:
			if (point >= 19) {
				Opp_Train_Run = true;
			}
			break;
		case 5:
		case 7:
		case 9:
			if (point >= 36) {
				Opp_Train_Run = true;
			}
			break;
		case 6:
			if (point >= 11) {
				Opp_Train_Run = true;
			}
			break;
		}

		// Speed is only raised while below 5, so it can overshoot 5 by one step of about 0.098.
		if (Opp_Train_Run && speed < 5) {
			speed += Train_Speed_Increase * 1.89f;
		}

		if (Opp_Train_Run) {
			float dist = Vector3.Distance (gameObject.transform.position, waypoints [num].transform.position);

			if (dist > minDist) {
				Move ();
			} else if (!rand) {
				if (num + 1 == waypoints.Length) {
					speed = 0;
				} else {
					num++;
				}
			} else {
				// In random mode a waypoint is picked again, possibly the one just reached.
				num = Random.Range (0, waypoints.Length);
			}
		}
	}

	//path move
	public void Move (){
		gameObject.transform.LookAt (waypoints [num].transform.position);
		gameObject.transform.position += gameObject.transform.forward * speed * Time.deltaTime;
	}

	//if collision then stop both trains
	public void OnCollisionEnter(Collision col){
		speed = 0;
		Opp_Train_Run = false;
		enabled = false; // else Update sets the run flag again
		my_Player.playerMove.speed = 0;
		my_Player.mSlider1.value = 0;
	}
}
