using UnityEngine;

/// <summary>
/// Lays out the build's scenes in place of Unity's scene files: their objects, the scripts on them
/// and the Inspector values that the scripts read. Skin styles, textures and clips are blank
/// placeholders, named so that the screen and the log show which one is used.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Starts the game at scene 0, with the scenes in build order.
	/// </summary>
	public static void Start () {
		Engine.Start (
			("GameStartScene", GameStartScene),
			("ModeScene", ModeScene),
			("Game Levels", GameLevels),
			("dessertScene", Track),
			("MyFirstTrack", Track),
			("Car", Car));
	}

	static GUISkin Skin () {
		GUISkin skin = new GUISkin ();
		skin.customStyles = new GUIStyle[42];
		for (int i = 0; i < skin.customStyles.Length; i++) {
			skin.customStyles[i] = new GUIStyle ();
			skin.customStyles[i].name = i.ToString ();
		}
		return skin;
	}

	static Texture2D Blank (string name) {
		Texture2D texture = new Texture2D ();
		texture.name = name;
		return texture;
	}

	static AudioClip Clip (string name) {
		return Resources.Load ("Sounds/" + name, typeof(AudioClip)) as AudioClip;
	}

	static GameObject Place (string name, float x, float z) {
		GameObject obj = new GameObject (name);
		obj.transform.position = new Vector3 (x, 0, z);
		return obj;
	}

	static void GameStartScene () {
		StartScene menu = new GameObject ("StartScene").AddComponent<StartScene> ();
		menu.skin = Skin ();
		menu.tex = Blank ("dialogShade");
		menu.ad = menu.gameObject.AddComponent<AudioSource> ();
	}

	static void ModeScene () {
		ModeSelection tracks = new GameObject ("ModeSelection").AddComponent<ModeSelection> ();
		tracks.skin = Skin ();
		tracks.tex = Blank ("tracksBackground");
		tracks.ad = tracks.gameObject.AddComponent<AudioSource> ();
	}

	static void GameLevels () {
		levelSelector levels = new GameObject ("levelSelector").AddComponent<levelSelector> ();
		levels.skin = Skin ();
		levels.tex = Blank ("levelsBackground");
		levels.progressBar = Blank ("levelsBar");
		levels.progressBarBase = Blank ("levelsBarBase");
		levels.ad = levels.gameObject.AddComponent<AudioSource> ();
		LoadingBar loading = new GameObject ("LoadingBar").AddComponent<LoadingBar> ();
		loading.progressBar = Blank ("loadingBar");
		loading.progressBarBase = Blank ("loadingBarBase");
		loadScene car = new GameObject ("loadScene").AddComponent<loadScene> ();
		car.emptyProgressBar = Blank ("carBarEmpty");
		car.fullProgressBar = Blank ("carBar");
	}

	static void Car () {
		GameObject car = new GameObject ("Car");
		car.AddComponent<GuiScript> ().skin = Skin ();
		car.AddComponent<LoadingHandler> ();
		car.AddComponent<utilityHelp> ();
		car.AddComponent<ObjectFrontOfMe> ();
	}

	/// <summary>
	/// Both tracks: the player's car at the start, x 0, facing the finish at x 200 along z 0. On
	/// the way: five coins (x 20 to 60), the coin spawner (x 80, whose coins appear at x 140), the
	/// score sound (x 100) and the boost pad (x 120). Traffic runs beside the track, at z 30 and
	/// beyond.
	/// </summary>
	static void Track () {
		GUISkin skin = Skin ();
		GameObject player = Place ("CarPlayer", 0, 0);
		player.tag = "Player";
		player.AddComponent<Collider> ();
		player.AddComponent<carDirection> ().skin = skin;
		foreach (string prop in new string[] { "nitrogun", "parti", "w1", "y1", "st", "r1" })
			new GameObject (prop).tag = prop;
		GameTimer timer = new GameObject ("GameTimer").AddComponent<GameTimer> ();
		timer.skin = skin;
		timer.tex = Blank ("panelShade");
		timer.ad = timer.gameObject.AddComponent<AudioSource> ();

		for (int i = 1; i <= 5; i++)
			Coin (Place ("Coin", 10 + 10 * i, 0), player);
		GameObject finish = Place ("FinishLine", 200, 0);
		finish.AddComponent<Collider> ().radius = 2f;
		finish.AddComponent<FinishLine> ();
		NewCoins spawner = Place ("CoinSpawner", 80, 0).AddComponent<NewCoins> ();
		spawner.transform.LookAt (finish.transform);
		spawner.target_one = player.transform;
		spawner.Objectman = Coin (Engine.Prefab ("Coin"), player);
		ShowMsg score = Place ("ScoreSound", 100, 0).AddComponent<ShowMsg> ();
		score.gameObject.AddComponent<AudioSource> ();
		score.target_one = player.transform;
		score.score_sound = Clip ("score");
		GameObject pad = Place ("BoostPad", 120, 0);
		pad.AddComponent<Collider> ().radius = 2f;
		pad.AddComponent<BoostSparkles> ().boostSparkles = Engine.Prefab ("BoostSparkles");

		MoveAround around = Traffic ("MoveAround", 100, 60).AddComponent<MoveAround> ();
		around.speed = 10f;
		around.target_one = Ring (0);
		around.target_two = Ring (1);
		around.target_three = Ring (2);
		around.target_four = Ring (3);
		around.target_five = Ring (4);
		around.target_six = Ring (5);
		around.target_seven = Ring (6);
		around.target_eight = Ring (7);
		around.target_nine = Ring (8);
		around.target_ten = Ring (9);
		around.target_eleven = Ring (10);
		around.target_tewele = Ring (11);
		around.target_thirteen = Ring (12);
		around.target_fourteen = Ring (13);
		around.target_fifteen = Ring (14);
		around.target_sixteen = Ring (15);
		around.target_seventeen = Ring (16);
		around.target_eighteen = Ring (17);
		around.target_ninteen = Ring (18);
		MoveAroundShort square = Traffic ("MoveAroundShort", 40, -40).AddComponent<MoveAroundShort> ();
		square.speed = 10f;
		square.target_one = Place ("Corner1", 60, -40).transform;
		square.target_two = Place ("Corner2", 60, -80).transform;
		square.target_three = Place ("Corner3", 20, -80).transform;
		square.target_four = Place ("Corner4", 20, -40).transform;
		GameObject shuttle = Traffic ("MoveObject", 25, 30);
		MoveObject move = shuttle.AddComponent<MoveObject> ();
		move.target = Place ("EndA", 40, 30).transform;
		move.target2 = Place ("EndB", 10, 30).transform;
		shuttle.AddComponent<MoveRayCast> ();
	}

	static GameObject Coin (GameObject coin, GameObject player) {
		coin.tag = "coin1";
		coin.AddComponent<Collider> ();
		coin.AddComponent<AudioSource> ();
		ShowMsgCoins pickup = coin.AddComponent<ShowMsgCoins> ();
		pickup.target_one = player.transform;
		pickup.score_sound = Clip ("coin");
		return coin;
	}

	static GameObject Traffic (string name, float x, float z) {
		GameObject car = Place (name, x, z);
		car.AddComponent<Collider> ();
		return car;
	}

	/// <summary>
	/// Waypoint i of MoveAround's nineteen, on a ring of radius 20 round x 100, z 60.
	/// </summary>
	static Transform Ring (int i) {
		double angle = 2 * System.Math.PI * i / 19;
		return Place ("Waypoint" + (i + 1), 100 + 20 * (float)System.Math.Cos (angle), 60 + 20 * (float)System.Math.Sin (angle)).transform;
	}
}
