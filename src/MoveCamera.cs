/*
 * At Start, picks a fixed target six units along X from lookAt, chosen by level. In LateUpdate, a
 * frame counter cuts between three cameras and glides this transform toward that target for a
 * short window.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour {

	public Transform lookAt;
	Vector3 offset;
	private bool Smooth;
	private float SmoothSpeed = 0.125f;
	int Camera_Counter;
	bool OneTimeCall;
	public Camera[] camera;
	Vector3 desirePosition;

	public Player_Path_Move myPlayer;

	// Use this for initialization
	void Start () {
				// Levels 1, 2 and 10 land at lookAt x minus 6, and levels 3 to 9 at x plus 6. For
				// example, lookAt at x 10 gives 4 for level 1 and 16 for level 4. A level with no
				// case leaves the target at the origin.
				switch (myPlayer.Level_Value) {
						case 1:
								offset = new Vector3 (6, 0, 0);
								desirePosition = lookAt.transform.position - offset;
								break;
						case 2:
							offset = new Vector3(-6,0,0);
							desirePosition = lookAt.transform.position + offset;
								break;
						case 3:
							offset = new Vector3(6,0,0);
							desirePosition = lookAt.transform.position + offset;
								break;
						case 4:
							offset = new Vector3(-6,0,0);
							desirePosition = lookAt.transform.position - offset;
								break;
						case 5:
							offset = new Vector3(-6,0,0);
							desirePosition = lookAt.transform.position - offset;
								break;
						case 6:
							offset = new Vector3(-6,0,0);
							desirePosition = lookAt.transform.position - offset;
								break;
						case 7:
							offset = new Vector3(-6,0,0);
							desirePosition = lookAt.transform.position - offset;
								break;
						case 8:
							offset = new Vector3(-6,0,0);
							desirePosition = lookAt.transform.position - offset;
								break;
						case 9:
							offset = new Vector3(-6,0,0);
							desirePosition = lookAt.transform.position - offset;
								break;
						case 10:
							offset = new Vector3(6,0,0);
							desirePosition = lookAt.transform.position - offset;
								break;
						}
						Debug.Log(" i m in level "+myPlayer.Level_Value);
		}
	
	// Update is called once per frame
	void LateUpdate () {

		if (Smooth) {
				// Moves a fixed 12.5% of the remaining gap per frame, so the glide's pace depends
				// on frame rate.
				transform.position = Vector3.Lerp (transform.position, desirePosition, SmoothSpeed);
		}

		// The counter rises by 2 per frame from 0: camera 0 is on for values 2 to 100, camera 1 up
		// to 200, and camera 2 after that. The array needs three entries.
		if (Camera_Counter > 0 && Camera_Counter <= 100) {
						camera [0].enabled = true;
						camera [1].enabled = false;		
						 camera [2].enabled = false;
				} 
		if(Camera_Counter > 100  && Camera_Counter <= 200) {
			camera[0].enabled = false;
			camera[1].enabled = true;		
			camera[2].enabled = false;
				}
		if(Camera_Counter > 200) {
			camera[0].enabled = false;
			camera[1].enabled = false;		
			camera[2].enabled = true;
				}

		// Smooth turns on at 214 and off at 302, and OneTimeCall keeps it from restarting. The
		// glide lasts 44 frames and closes all but about 0.3% of the gap.
		if(Camera_Counter > 212 && OneTimeCall == false){
			Smooth = true;
			OneTimeCall = true;
				}

		if (Camera_Counter > 300) {
						Smooth = false;
				}
		Camera_Counter+= 2;
		}
}
