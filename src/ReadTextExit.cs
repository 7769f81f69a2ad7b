/*
 * Fetches the exit-screen ad the same way. The text at Constant.EXIT_URL is split on '&' into an
 * image address and a click target, and the image becomes a sprite that LoadImage returns once
 * loaded.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class ReadTextExit : MonoBehaviour {

	public Sprite mImg;
	
	public string[] splitString;	
	
	IEnumerator Start() {
		WWW w = new WWW(Constant.EXIT_URL);
		yield return w;
		// On error no image request starts, so mImg keeps its current value.
		if (w.error != null) {
			Debug.Log("Error .. " + w.error);
		} else {
			splitString = w.text.Split('&');
			StartCoroutine(LoadImageFromURL(splitString[0]));
		}
		w.Dispose();
	}
	
	IEnumerator LoadImageFromURL(string url){
		using(WWW www = new WWW(url)) {
			yield return www;
			Debug.Log(www.text);
			// A failed download leaves mImg null, so clicks use the offline link.
			if (www.error != null) {
				yield break;
			}
			// Pivot (0,0) puts the sprite's origin at its bottom-left corner.
			mImg = Sprite.Create(www.texture,new Rect(0,0,www.texture.width,www.texture.height),new Vector2(0,0));
		}
	}
	
	public Sprite LoadImage(){
		return mImg;
	}
	
	public void OnExitClick(){
		if ( mImg != null)
		{
			Application.OpenURL(splitString[1]);
		}else{
			Application.OpenURL(Constant.OFFLINE_EXIT_URL);
		}
	}
}
