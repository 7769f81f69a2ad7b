// The engine's part of a run: builds the objects that MenuScene and the level scenes hold, with the
// values their inspectors would set, and plays frames as its user types commands (see README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main () {
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	public static void Start () {
		Constant.SPLASH_URL = Environment.GetEnvironmentVariable ("SPLASH_URL") ?? Constant.SPLASH_URL;
		Constant.EXIT_URL = Environment.GetEnvironmentVariable ("EXIT_URL") ?? Constant.EXIT_URL;
		Engine.BuildScene = name => {
			if (name == "MenuScene") {
				MenuScene ();
			} else {
				Level ();
			}
		};
		Engine.Load ("MenuScene");
	}

	public static void Run (string line) {
		string[] a = line.Split ('#') [0].Split (' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject o = a.Length > 1 ? GameObject.Find (a [1]) : null;
		try {
			switch (a.Length == 0 ? "" : a [0]) {
			case "":
				break;
			case "frames":
				for (int i = int.Parse (a [1]); i > 0; i--) {
					Engine.Frame (1 / 60f);
				}
				break;
			case "click" when o != null:
				o.SendMessage (a [2], a.Length > 3 ? float.Parse (a [3]) : null);
				break;
			case "slider" when o != null:
				o.GetComponent<Slider> ().value = float.Parse (a [2]);
				break;
			case "key":
				Engine.Press (Enum.Parse<KeyCode> (a [1]));
				break;
			case "collide" when o != null:
				o.SendMessage ("OnCollisionEnter", new Collision ());
				break;
			case "enter" when o != null:
				o.SendMessage ("OnTriggerEnter");
				break;
			case "gizmos" when o != null:
				o.SendMessage ("OnDrawGizmos");
				break;
			case "show":
				Show ();
				break;
			default:
				Console.WriteLine ("unknown command or object: " + line);
				break;
			}
		} catch (Exception e) {
			Console.WriteLine ("cannot do: " + line + " (" + e.Message + ")");
		}
	}

	// What a player would see.
	static void Show () {
		Console.WriteLine ("scene " + Engine.Scene + ", screen " + Constant.GameScreen);
		GameManager gm = GameObject.Find ("GameManager")?.GetComponent<GameManager> ();
		if (gm != null) {
			Console.WriteLine ("active: " + string.Join (" ", gm.mCanvasObj.Concat (gm.mObj).Where (g => g.activeSelf).Select (g => g.name)));
			Console.WriteLine ("banner " + (GameObject.Find ("Banner").GetComponent<BannerAd> ().bannerView.isShowing ? "shows" : "hidden"));
			Sprite exitPromo = gm.mObj [5].GetComponent<ReadTextExit> ().LoadImage ();
			if (exitPromo != null) {
				Console.WriteLine ("Exit promo " + exitPromo.rect.width + "x" + exitPromo.rect.height);
			}
		}
		foreach (Component c in Engine.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.GetComponents<Component> ())) {
			switch (c) {
			case Text t:
				Console.WriteLine (t.gameObject.name + " \"" + t.text + "\"");
				break;
			case Image { sprite: not null } i:
				Console.WriteLine (i.gameObject.name + " " + i.sprite.rect.width + "x" + i.sprite.rect.height);
				break;
			case MoveObject m:
				Console.WriteLine ("Player speed " + m.speed.ToString ("f2") + " at " + m.transform.position + ", track point " + SplineTool.FollowSpline._currPoint);
				break;
			case Opponent_Train_Move t:
				Console.WriteLine ("Opponent speed " + t.speed.ToString ("f2") + " at " + t.transform.position);
				break;
			case Opp_Train_Two t:
				Console.WriteLine ("OpponentTwo speed " + t.speed.ToString ("f2") + " at " + t.transform.position);
				break;
			case Camera cam when cam.enabled:
				Console.WriteLine (cam.gameObject.name + " enabled");
				break;
			}
		}
		Console.WriteLine (string.Join (", ", new [] { "Open", "CurrentLevel", "GameWin", "Over" }.Select (k => k + " " + PlayerPrefs.GetInt (k))));
	}

	// A new object with one component, under parent when one is given.
	static T Add<T> (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) where T : Component, new() {
		GameObject g = new GameObject (name);
		g.transform.parent = parent?.transform;
		g.transform.position = new Vector3 (x, y, z);
		return g.GetComponent<T> () ?? g.AddComponent<T> ();
	}

	static Sprite Blank () {
		return Sprite.Create (new Texture2D (1, 1), new Rect (0, 0, 1, 1), new Vector2 (0, 0));
	}

	static void MenuScene () {
		GameManager gm = Add<GameManager> ("GameManager");
		Add<InterstitalAD> ("Interstitial");
		Add<BannerAd> ("Banner");
		string[] screens = { "Splash", "Menu", "LevelSelect", "Loading", "Result", "Exit" };
		gm.mCanvasObj = screens.Select (s => new GameObject (s + "Canvas")).ToArray ();
		gm.mObj = screens.Select (s => new GameObject (s)).ToArray ();

		GameObject canvas = gm.mCanvasObj [0];
		SplashLoading splash = gm.mObj [0].AddComponent<SplashLoading> ();
		splash.loadingTime = 3;
		splash.loadingBar = Add<Image> ("SplashBar", canvas);
		splash.percent = Add<Text> ("SplashPercent", canvas);
		splash.mFrontAd = gm.mObj [0].AddComponent<ReadText> ();
		splash.mImg_Ad = Add<Image> ("SplashPromo", canvas);
		splash.mImg_Ad.sprite = Blank ();
		splash.mImg_Exit = Add<Image> ("SplashClose", canvas);

		gm.mObj [1].AddComponent<MenuScene> ();

		LevelScene levels = gm.mObj [2].AddComponent<LevelScene> ();
		levels.mButton = Enumerable.Range (1, 10).Select (n => Add<Button> ("Level" + n, gm.mCanvasObj [2])).ToArray ();
		levels.mButton_Lock = Enumerable.Range (1, 10).Select (n => Add<Button> ("Lock" + n, gm.mCanvasObj [2])).ToArray ();

		LoadingScript loading = gm.mObj [3].AddComponent<LoadingScript> ();
		loading.loadingTime = 4;
		loading.loadingBar = Add<Image> ("LoadingBar", gm.mCanvasObj [3]);
		loading.percent = Add<Text> ("LoadingPercent", gm.mCanvasObj [3]);

		GameOver result = gm.mObj [4].AddComponent<GameOver> ();
		result.mWin = Add<Image> ("Win", gm.mCanvasObj [4]);
		result.mWin.sprite = Blank ();
		result.mLoose = Add<Image> ("Lose", gm.mCanvasObj [4]);
		result.mLoose.sprite = Blank ();

		gm.mObj [5].AddComponent<ReadTextExit> ();
	}

	// One placeholder layout for every level: a straight track along z with forks at points 6, 25,
	// 39 and 47, where the levels' ChooseSubway windows are, and two oncoming trains beside it.
	static void Level () {
		Player_Path_Move player = Add<Player_Path_Move> ("Player");
		player.playerMove = player.gameObject.AddComponent<MoveObject> ();
		player.playerMove.minDist = 0.3f;
		player.au_train_running = player.gameObject.AddComponent<AudioSource> ();
		player.au_train_break = player.gameObject.AddComponent<AudioSource> ();
		player.mSlider1 = Add<Slider> ("Speed");
		player.mSlider1.onValueChanged = player.trainSpeedControll;
		player.mSlider = Add<Slider> ("Lever");
		player.mSpeedText = Add<Text> ("SpeedText");

		MyPath path = Add<MyPath> ("Path");
		player.playerMove.path = path.transform;
		for (int n = 0; n <= 60; n++) {
			Transform point = Add<Transform> ("Point" + n, path.gameObject, 0, 0, n);
			if (n == 6 || n == 25 || n == 39 || n == 47) {
				Add<Transform> ("Branch0", point.gameObject, -1, 0, n + 0.5f);
				Add<Transform> ("Branch1", point.gameObject, 1, 0, n + 0.5f);
			}
		}
		player.mMissioniComp = Add<MissionComplete> ("Finish", null, 0, 0, 58);

		player.mOppoent = Add<Opponent_Train_Move> ("Opponent", null, 3, 0, 80);
		player.mOppoent.my_Player = player;
		player.mOppoent.minDist = 0.3f;
		player.mOppoent.waypoints = new [] { 60, 30, 5 }.Select (z => Add<Transform> ("OpponentWaypoint", null, 3, 0, z).gameObject).ToArray ();
		player.mOpponent_one = Add<Opp_Train_Two> ("OpponentTwo", null, -3, 0, 80);
		player.mOpponent_one.my_Player = player;
		player.mOpponent_one.minDist = 0.3f;
		player.mOpponent_one.waypoints = new [] { 60, 30, 5 }.Select (z => Add<Transform> ("OpponentTwoWaypoint", null, -3, 0, z).gameObject).ToArray ();

		MoveCamera rig = Add<MoveCamera> ("CameraRig", null, 0, 5, -10);
		rig.lookAt = player.transform;
		rig.myPlayer = player;
		rig.camera = Enumerable.Range (0, 3).Select (n => Add<Camera> ("Camera" + n, rig.gameObject)).ToArray ();

		Add<InterstitalAD> ("Interstitial");
	}
}
