/*
 * Downloads a text from Constant.SPLASH_URL whose '&'-separated parts give an image address first
 * and a click target second. It then fetches that image as a sprite, which SplashLoading polls
 * through LoadImage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class ReadText : MonoBehaviour {

	public Sprite mImg;

	public string[] splitString;	
	
	IEnumerator Start() {
		WWW w = new WWW(Constant.SPLASH_URL);
		yield return w;
		// A failed request leaves splitString unfilled, and no image fetch starts.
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
			// Pivot (0,0) anchors the sprite at its bottom-left corner.
			mImg = Sprite.Create(www.texture,new Rect(0,0,www.texture.width,www.texture.height),new Vector2(0,0));
		}
	}

	public Sprite LoadImage(){
		return mImg;
	}

	public void OnSplashClick(){
		if ( mImg != null)
				{
			Application.OpenURL(splitString[1]);
		}else{
			Application.OpenURL(Constant.OFFLINE_SPLASH_URL);
				}
				}
}
