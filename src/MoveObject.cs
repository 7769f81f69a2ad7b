using UnityEngine;

/// <summary>
/// Moves the player's train along the child points of path at speed, the way the oncoming trains
/// follow their waypoints. A point with children is a fork: Player_Path_Move.ChooseSubway picks the
/// branch the train passes through on its way to the next point.
/// </summary>
public class MoveObject : MonoBehaviour {

	public Transform path; //track points
	public float speed; //speed of the train
	public float minDist; //distance to reach a point

	private int num; //next track point
	private Vector3 target;
	private bool onBranch; //heading for a fork's branch
	private Player_Path_Move mPlayer;

	// Use this for initialization
	void Start () {
		// Statics outlive a scene load, so each level starts counting again.
		SplineTool.FollowSpline._currPoint = 0;
		mPlayer = GetComponent<Player_Path_Move> ();
		target = path.GetChild (0).position;
	}

	// Update is called once per frame
	void Update () {
		// At the last point the train stops.
		if (num == path.childCount) {
			return;
		}

		if (Vector3.Distance (transform.position, target) > minDist) {
			transform.LookAt (target);
			transform.position += transform.forward * speed * Time.deltaTime;
		} else if (onBranch) {
			// Past the fork the lever goes back.
			onBranch = false;
			target = path.GetChild (num).position;
			mPlayer.changeSliderValue ();
		} else {
			Transform point = path.GetChild (num);
			SplineTool.FollowSpline._currPoint = num;
			num++;
			if (point.childCount > 0) {
				Vector3[] nexPos = new Vector3[point.childCount];
				for (int k = 0; k < nexPos.Length; k++) {
					nexPos [k] = point.GetChild (k).position;
				}
				int i = 1;
				mPlayer.ChooseSubway (ref i, nexPos);
				target = nexPos [i];
				onBranch = true;
			} else if (num < path.childCount) {
				target = path.GetChild (num).position;
			}
		}
	}
}
