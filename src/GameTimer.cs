/*
 * Runs one race scene from start panel to result. Awake picks which tagged track objects are
 * active for the static gamelevel. Update ticks the start countdown and, once isGameEnd is set,
 * judges the run by coins and the three static flags. OnGUI draws the start panel, the pause menu
 * and the win or fail panels, whose buttons reload the scene or load build scene 0. Most state is
 * static, so it outlives each reload and the buttons reset it by hand; instance fields such as
 * TimeStart, GamePause, countgo and adCounter start fresh with each loaded scene.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour {
	
	public string obj=string.Empty;
	public Texture tex;
	int adCounter;
	public GUISkin skin;
	public GameObject[] AllCars;
	/// <summary>
	/// Static, so it keeps its last countdown value across reloads; Update only rewrites it while
	/// playGame is false.
	/// </summary>
	public static int countdown = 5; 
	public static int temp3;
	public float TimeStart = 3.9f;
	public float TimeBoost = 3.9f;
	public bool GameSucced=false;
	public static int dollar_count=0;
	public static bool isGameEnd = false;
		public static bool isFirst=false;
		public static bool issecond=false;
		public static bool isThird=false;
	/// <summary>
	/// Read by Awake to choose the track objects and by Update to pick the success rule. The
	/// next-level button adds one before reloading, and nothing here caps it, so above 5 Awake
	/// takes its final else and no level branch in Update matches.
	/// </summary>
	public static int gamelevel ; 
	public static int car_no;
	public static bool isGamefailed=false; 
	/// <summary>
	/// True while the start panel shows. The start button sets it false, which starts the countdown
	/// in Update and the go sound in OnGUI, and the pause button only reacts once it is false.
	/// </summary>
	public static bool playGame = true;
	bool GamePause = false;

	private bool isLevelComplete;
	private AudioClip clip_button,clip_two,clip_three,clip_go,clip_one;
	int count1,count2,count3,countgo;
	public static bool nowGo;

	public static bool nowboost;
	public AudioSource ad;
	GameObject speedBost;
	GameObject boost_effect;
	public Transform target;
	int count;
	public int gamesound;
	public static bool should_go;
	
	// Use this for initialization
	void Start () {
		print(gameObject.name);
		// Restores normal time, because the next-level button sets Time.timeScale to 0 just before
		// reloading.
		Time.timeScale = 1f;
		adCounter=0;
		count =0;
		nowboost = false;
		target = GameObject.FindWithTag("Player").transform;
		gamesound=0;
		clip_button = Resources.Load("Sounds/buttonsound", typeof(AudioClip)) as AudioClip;
		clip_one = Resources.Load("Sounds/one", typeof(AudioClip)) as AudioClip;
		clip_two = Resources.Load("Sounds/two", typeof(AudioClip)) as AudioClip;
		clip_three = Resources.Load("Sounds/three", typeof(AudioClip)) as AudioClip;
		clip_go = Resources.Load("Sounds/go", typeof(AudioClip)) as AudioClip;
		playGame=true;
	}
	
	private int adcount = 0, destroy_add = 0;
	private bool playAdd;
	/// <summary>
	/// Runs before Start. Both boost objects must still be active to be found by tag, so they are
	/// hidden only after the search. Each level branch then sets the four tagged objects w1, y1, st
	/// and r1; for example, level 4 shows w1, y1 and st and hides r1, and any level outside 2 to 5
	/// hides all four.
	/// </summary>
	void Awake(){
		speedBost = GameObject.FindGameObjectWithTag("nitrogun");
		speedBost.SetActive(false);
		boost_effect = GameObject.FindGameObjectWithTag("parti");
		boost_effect.SetActive(false);
		GameSucced=false;
		if(gamelevel == 2)
		{
			print(gamelevel+"in game condition");
			GameObject.FindGameObjectWithTag("w1").SetActive(false);
			GameObject.FindGameObjectWithTag("y1").SetActive(false);
			GameObject.FindGameObjectWithTag("st").SetActive(false);
			GameObject.FindGameObjectWithTag("r1").SetActive(true);

		}else if (gamelevel == 3)
		{
			print("third");
			GameObject.FindGameObjectWithTag("w1").SetActive(true);
			GameObject.FindGameObjectWithTag("y1").SetActive(true);
			GameObject.FindGameObjectWithTag("st").SetActive(false);
			GameObject.FindGameObjectWithTag("r1").SetActive(false);

		}else if (gamelevel == 4)
		{
			GameObject.FindGameObjectWithTag("w1").SetActive(true);
			GameObject.FindGameObjectWithTag("y1").SetActive(true);
			GameObject.FindGameObjectWithTag("st").SetActive(true);
			GameObject.FindGameObjectWithTag("r1").SetActive(false);
		}else if (gamelevel == 5)
		{
			GameObject.FindGameObjectWithTag("w1").SetActive(true);
			GameObject.FindGameObjectWithTag("y1").SetActive(true);
			GameObject.FindGameObjectWithTag("st").SetActive(true);
			GameObject.FindGameObjectWithTag("r1").SetActive(true);
		}
		else
		{
			GameObject.FindGameObjectWithTag("w1").SetActive(false);
			GameObject.FindGameObjectWithTag("y1").SetActive(false);
			GameObject.FindGameObjectWithTag("st").SetActive(false);
			GameObject.FindGameObjectWithTag("r1").SetActive(false);
		}

	}

	// Update is called once per frame
	void Update () {
	// Shows both boost objects on every frame that nowboost is true, in any scene; in this class
	// only the pause button clears nowboost.
	if(nowboost)
		{
			speedBost.SetActive (true);
			boost_effect.SetActive (true);

		}
		else{
		}
	
		if (!playGame)
		{
			// Stops once TimeStart drops below -1. From 3.9, countdown reads 3, 2, 1, 0 and then 0
			// again, because the cast truncates toward zero.
			if(TimeStart >= -1f)	
			{
				TimeStart -= Time.deltaTime;
				countdown = (int)TimeStart;
			}
			else	
			{
			}

		}

	// Each scene writes its own PlayerPrefs prefix, D_ for dessertScene and S_ for MyFirstTrack,
	// with a suffix one above the level just won. For example, winning level 2 in MyFirstTrack
	// stores S_3 = 1. These blocks repeat every frame for as long as isGameEnd stays true.
	if(Application.loadedLevelName== "dessertScene")
	{
	//level 1
			if(nowboost)
			{
				speedBost.SetActive(true);
				boost_effect.SetActive (true);

			}else {
				// count limits this hide to the first frame without boost; Awake already holds the
				// nitro object, which a search by tag no longer finds once it is hidden.
				if(count<1)
				{
					speedBost.SetActive(false);
					count++;


				}
			}

			// Level 1 needs only five coins; from level 2 on, the three flags must also all be
			// false.
			if(isGameEnd && gamelevel == 1)
			{
				if(dollar_count>=5 )
				{
					PlayerPrefs.SetInt("D_2",1);
					GameSucced=true;

				}else{
					GameSucced = false;
					isGamefailed = true;
				}
					
			}//1 over
			else if(isGameEnd && gamelevel == 2 ){
					// level 2
				if(dollar_count>=5 && !isFirst && !issecond  && !isThird){
						GameSucced=true;


						PlayerPrefs.SetInt("D_3",1);
				}else{
					GameSucced = false;
					isGamefailed = true;
				}

			}//2 over
			else if(isGameEnd && gamelevel == 3 ){
					print("Game End now ");
					// level 3
				if(dollar_count>=5 && !isFirst && !issecond  && !isThird){
					GameSucced=true;
						PlayerPrefs.SetInt("D_4",1);

					print("Game End Level 3");

				}else {
					isGamefailed = true;
				}

			}//3 over now
			else if(isGameEnd && gamelevel == 4 ){
					//level 4
				if(dollar_count>=5 && !isFirst && !issecond  && !isThird){
					print("Game End Level 4");
					GameSucced=true;
						PlayerPrefs.SetInt("D_5",1);
				}else{
					isGamefailed = true;
				}

			}//4 over now
			else if(isGameEnd && gamelevel == 5 ){
					//level 5
				if(dollar_count>=5 && !isFirst && !issecond  && !isThird){
						PlayerPrefs.SetInt("D_6",1);
				}else{
					isGamefailed = true;
				}

			}//5 over now
			else if(isGameEnd)
			{
			}
	}else if(Application.loadedLevelName== "MyFirstTrack"){
		if(isGameEnd && gamelevel == 1){
				if(dollar_count>=5){
					GameSucced=true;
						PlayerPrefs.SetInt("S_2",1);
				}else{
					GameSucced = false;
					isGamefailed = true;
				}
					
		}else if(isGameEnd && gamelevel == 2 ){
				// level 2
				if(dollar_count>=5 && !isFirst && !issecond  && !isThird){
					GameSucced=true;
						PlayerPrefs.SetInt("S_3",1);


				}else{
					GameSucced = false;
					isGamefailed = true;
				}
					
		}else if(isGameEnd && gamelevel == 3 ){
				// level 3
				if(dollar_count>=5 && !isFirst && !issecond  && !isThird){
						GameSucced=true;
						PlayerPrefs.SetInt("S_4",1);
						
				}else{
					GameSucced = false;
					isGamefailed = true;
				}
					
		}else if(isGameEnd && gamelevel == 4 ){
				// level 4
				if(dollar_count>=5 && !isFirst && !issecond  && !isThird){
						GameSucced=true;
						PlayerPrefs.SetInt("S_5",1);
						
				}else{
					GameSucced = false;
					isGamefailed = true;
				}
					
		}else if(isGameEnd && gamelevel == 5 ){
							// level 5
				if(dollar_count>=5 && !isFirst && !issecond && !isThird){
						GameSucced=true;
						PlayerPrefs.SetInt("S_6",1);
				}
					
		}else{}
	}else{}

//conditions

	if(isGameEnd && dollar_count<5 && !GameSucced){
		isGamefailed=true;
		print("First condition");
	}
	else if(isFirst || issecond  || isThird)
	{
		isGamefailed = true;
	}
	else if(isGameEnd && dollar_count>=5)
	{	
		GameSucced = true;
	}


	}

	void OnGUI(){
	
		// GUI.Button is evaluated first, so the pause button is drawn on every frame, and the &&
		// only discards its click while the start panel is up. A click stores the current scene's
		// mode in ModeSelection.GameMode and clears the end flags before opening the pause menu.
		if(GUI.Button(new Rect(Screen.width*0.925f,Screen.height*0.050f,Screen.width*0.075f,Screen.height*0.09f),string.Empty,skin.customStyles[40])  && !playGame)
			{
				AdsManager.Instance.showHeyzapUnityApplovin();
				nowboost = false;
					if(Application.loadedLevelName == "dessertScene"){
					ModeSelection.GameMode = 1;
				}else if(Application.loadedLevelName =="MyFirstTrack"){
					ModeSelection.GameMode = 2;
				}else{}
				GameTimer.isGameEnd = false;
				GameTimer.isFirst = false;
				GameTimer.issecond = false;
				GameTimer.isThird = false;
				GamePause=true;
			}
		GUI.Label(new Rect(Screen.width * 0.002f,Screen.height * 0.1f,Screen.width * 2,Screen.height * 2),"Coins Collected: " + dollar_count.ToString(),skin.customStyles[41]);
		if(isGameEnd)
		{
			
		}
		
	
		if(isGamefailed){
			GUI.Box(new Rect(Screen.width * 0.8f,Screen.height*0.2f, Screen.width * 0.18f,Screen.height * 0.25f),string.Empty);
			GUI.Label(new Rect(Screen.width * 0.85f,Screen.height * 0.33f,Screen.width * 0.15f,Screen.height*0.7f),"Level Failed");

		}
		
		if(GameSucced){
			// adCounter is shared by the win and fail panels and reset only in Start, so at most
			// one of these two ads plays per scene load, even though OnGUI repeats every frame.
			if(adCounter < 1)
			{
				AdsManager.Instance.showUNityAndApplovin();
				adCounter++;
			}
			should_go=false;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
			GUI.Box(new Rect(Screen.width * 0.18f,Screen.height*0.1f, Screen.width * 0.6f,Screen.height * 0.7f),string.Empty,skin.customStyles[23]);
			// Next level. gamelevel is static, so the increment carries into the reloaded scene's
			// Awake, which picks the new layout; for example, winning level 2 reloads with
			// gamelevel 3. The Time.timeScale of 0 set here is restored by Start after the reload.
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height*0.35f, Screen.width * 0.2f,Screen.height * 0.1f ),string.Empty,skin.customStyles[21]))
				
			{

				GameSucced=false;
				dollar_count =0;
				Time.timeScale = 0f;
				// gamesound rises to 1 and the next check sets it straight back to 0, so the click
				// sound plays on each press; the same pair recurs in every button below.
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				playAdd=false;
				if(gamesound>0)
				{
					gamesound=0;
				}
				isGameEnd=false;
				playGame=true;
				gamelevel++;
				Application.LoadLevel(Application.loadedLevel);
				isLevelComplete=true;
				print(gamelevel+","+ModeSelection.GameMode);
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height*0.5f, Screen.width * 0.2f,Screen.height * 0.1f ),string.Empty,skin.customStyles[17]))
			{
				
				GameSucced=false;
				playAdd = false;	
				dollar_count =0;
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				playGame=true;
				isGameEnd=false;
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1f;
				
			}
			
			// Build scene 0. Only the coin count is cleared before it loads.
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height*0.65f, Screen.width * 0.2f,Screen.height * 0.1f ),string.Empty,skin.customStyles[18]))
			{
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				dollar_count=0;
				Application.LoadLevel(0);
				Time.timeScale = 1f;

			}
		}
		if(isGamefailed)
		{
			if(adCounter < 1)
			{
				AdsManager.Instance.showADmobUnity();
				adCounter++;
			}
			should_go=false;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
			GUI.Box(new Rect(Screen.width * 0.18f,Screen.height*0.1f, Screen.width * 0.6f,Screen.height * 0.7f),string.Empty,skin.customStyles[22]);
			// restart
			
			
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height*0.43f, Screen.width * 0.2f,Screen.height * 0.1f ),string.Empty,skin.customStyles[17]))
			{
				// Clears every static end-of-run flag before reloading. A flag left set would
				// carry into the new scene and make Update fail it at once.
				isGamefailed=false;
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				isGameEnd=false;
				playGame=true;
				isFirst=false;
				issecond=false;
				playAdd = false;
				isThird=false;
				dollar_count=0;
				Application.LoadLevel(Application.loadedLevel);
			}
			//main menu
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height*0.57f, Screen.width * 0.2f,Screen.height * 0.1f ),string.Empty,skin.customStyles[18]))
			{
				dollar_count=0;
				isGamefailed=false;
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				isFirst=false;
				issecond=false;
				isThird=false;
				Application.LoadLevel(0);
				Time.timeScale = 1f;
			}
	
		}
		//PAUSE MENU
		if(GamePause && !isGameEnd && !isGamefailed)
		{
			Time.timeScale=0f;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
			GUI.Box(new Rect(Screen.width * 0.18f,Screen.height*0.1f, Screen.width * 0.6f,Screen.height * 0.7f),string.Empty,skin.customStyles[24]);
			
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height*0.39f, Screen.width * 0.2f,Screen.height * 0.1f ),string.Empty,skin.customStyles[16]))
				
			{
				GamePause = false;
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				
				Time.timeScale=1f;
				
			}
			
			
			// Reloads with gamelevel unchanged. GamePause is an instance field, so the new scene
			// starts unpaused.
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height*0.52f, Screen.width * 0.2f,Screen.height * 0.1f ),string.Empty,skin.customStyles[17]))
			{
				dollar_count=0;
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				playGame=true;
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale=1f;
			
			}
			
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height*0.64f, Screen.width * 0.2f,Screen.height * 0.1f ),string.Empty,skin.customStyles[18]))
				
			{
				dollar_count=0;
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				Application.LoadLevel(0);
				Time.timeScale = 1f;
			}
		}

		if(playGame)
		{
			GUI.Box(new Rect(Screen.width * 0.15f,Screen.height*0.175f, Screen.width * 0.7f,Screen.height * 0.75f),string.Empty,skin.customStyles[26]);
			
			GUI.Label(new Rect(Screen.width*0.275f,Screen.height*0.35f,Screen.width*0.15f,Screen.width*0.15f),string.Empty,skin.customStyles[28]);
			
			GUI.Label(new Rect(Screen.width*0.575f,Screen.height*0.35f,Screen.width*0.15f,Screen.width*0.15f),string.Empty,skin.customStyles[29]);
			GUI.Label(new Rect(Screen.width*0.275f,Screen.height*0.635f,Screen.width*0.15f,Screen.width*0.15f),string.Empty,skin.customStyles[30]);
			if(GUI.Button(new Rect(Screen.width * 0.575f,Screen.height*0.65f, Screen.width * 0.175f,Screen.height * 0.1f),string.Empty,skin.customStyles[8]))
			{
				
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				Time.timeScale=1f;
				// Clearing playGame hides this panel and starts the countdown in Update and the go
				// sound below.
				playGame = false;
				isGameEnd=false;
				
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.575f,Screen.height*0.80f, Screen.width * 0.175f,Screen.height * 0.1f),string.Empty,skin.customStyles[18]))
				
			{
				if(gamesound<1){
					ad.PlayOneShot(clip_button);
					gamesound++;
				}
				if(gamesound>0)
				{
					gamesound=0;
				}
				Application.LoadLevel(0);
			}
		}
		
		if(!playGame)
		{
			// countgo is an instance field at 0 on each load, so the go clip plays once per scene,
			// on the first frame after start.
			if(countgo<1)
			{
				ad.PlayOneShot(clip_go);
				countgo++;
			}
			// The label shows only while countdown is above 3. Starting from 3.9 that is never true,
			// so this label does not appear.
			if(countdown > 3 ){
				GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.35f,Screen.width * 0.1f,Screen.height * 0.18f ),string.Empty,skin.customStyles[35]);
			}else{
				if(countdown ==2)
				{

				}
				else  if (countdown == 1 )
				{
				
				
				}else if(countdown == 0)
				{

				}
			}
			
		}

		
	}

}
