using UnityEngine;

/// <summary>
/// Finish zone: a level counts as won only after the player has entered this trigger and then come
/// to a stop.
/// </summary>
public class MissionComplete : MonoBehaviour {

	private bool hasEntered;

	// Use this for initialization
	void Start () {
		hasEntered = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public bool CheckGameWin(float mySpeed){
		// Entry alone is not enough; the speed must have fallen to 0 or below.
		if (hasEntered && mySpeed <= 0) {
			return true;
				}else{
		return false;
				}
		}

	void OnTriggerEnter(){
		hasEntered = true;
	}
}
