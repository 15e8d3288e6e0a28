/*
 * Runs the title menu: a full-screen background, three buttons down the left side, a sound toggle
 * at the bottom right, and an exit dialog. Start loads the button click clip and calls AdsManager
 * for a banner. Update flips exit on Escape, and OnGUI draws whichever view exit selects and
 * handles its clicks. Sound on or off is stored as two PlayerPrefs keys that are always written as
 * a pair.
 */
using UnityEngine;
public class StartScene : MonoBehaviour {
	public bool mute;
	public Texture tex ;
	public GUISkin skin;
	private bool exit=false;
	/// <summary>
	/// Static, so it keeps its value when this scene loads again in the same run. Only the first
	/// Start in a run writes the sound-on pair.
	/// </summary>
	public static int firstLoad =1;
	private AudioClip clip_button; 
	public AudioSource ad;
	public int gamesound = 0;
	public bool unmute = true;
	
	// Use this for initialization
	void Start () {
	gamesound = 0; 
	clip_button = Resources.Load ("Sounds/buttonsound", typeof(AudioClip)) as AudioClip;
		if (firstLoad == 1) {
						PlayerPrefs.SetInt ("SoundOn", 1);
						PlayerPrefs.SetInt ("SoundOff", 0);
						firstLoad = 2;

				}
				
				AdsManager.Instance.ShowAppLovinBannerAtTop ();
	}
	
	// Update is called once per frame
	void Update () {
				if (Input.GetKeyDown (KeyCode.Escape)) {
						// Escape both opens and closes the exit dialog, and each press also calls
						// AdsManager.
						exit =!exit;
					AdsManager.Instance.showHeyzapUnityApplovin();
				}
		}
		
	


	void OnGUI(){
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,skin.customStyles[7]);
		
		if (!exit) {
			
			// Rects are fractions of the screen. At 1280x720 this button is at (64, 352.8) and is
			// 268.8 by 86.4 pixels; the next two sit 16% and 32% lower.
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.49f, (Screen.width * 0.21f), (Screen.height * 0.12f)), string.Empty, skin.customStyles [8])) {
				ad.PlayOneShot (clip_button);
				if (gamesound > 0) {
						gamesound = 0;
				}
				Application.LoadLevel ("ModeScene");
			}
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.65f, (Screen.width * 0.21f), (Screen.height * 0.12f)), string.Empty, skin.customStyles [9])) {
				// With gamesound at 0, the click plays once and sets gamesound to 1, then the next
				// test puts it back to 0, so each click sounds once.
				if (gamesound < 1) {
						ad.PlayOneShot (clip_button);
						gamesound++;
				}
				if (gamesound > 0) {
						gamesound = 0;
				}
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.lorrora.cardriving.race");
			}
	
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.81f, (Screen.width * 0.21f), (Screen.height * 0.12f)), string.Empty, skin.customStyles [10])) {
				if (gamesound < 1) {
						ad.PlayOneShot (clip_button);
						gamesound++;
				}
				if (gamesound > 0) {
						gamesound = 0;
				}
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=LORRORA+Software");
			}
	
			// Only the toggle matching the saved pair is drawn. Any other pair of values shows
			// neither button.
			if (PlayerPrefs.GetInt ("SoundOff") == 1 && PlayerPrefs.GetInt ("SoundOn") == 0) {
				// Fixed 100 by 70 pixels, unlike the screen-scaled buttons.
				if (GUI.Button (new Rect (Screen.width*0.87f, Screen.height*0.86f, 100, 70), "",skin.customStyles[0])) {
						PlayerPrefs.SetInt ("SoundOn", 1);
						PlayerPrefs.SetInt ("SoundOff", 0);
						AudioListener.pause = false;
						
					if(gamesound < 1){ad.PlayOneShot (clip_button); gamesound++;}
					if(gamesound > 0){gamesound = 0;}
				}
			}
			if (PlayerPrefs.GetInt ("SoundOn") == 1 && PlayerPrefs.GetInt ("SoundOff") == 0) {
				if (GUI.Button (new Rect (Screen.width*0.87f, Screen.height*0.86f, 100, 70), "",skin.customStyles[1])) {
						PlayerPrefs.SetInt ("SoundOff", 1);
						PlayerPrefs.SetInt ("SoundOn", 0);
						// Pausing the listener silences all scene audio, not only this source.
						AudioListener.pause = true;
					if(gamesound < 1){ad.PlayOneShot (clip_button); gamesound++;}
					if(gamesound > 0){gamesound = 0;}
				}
			}

		}
		
		// The exit view covers the menu with tex and a centred box; one button quits, the other
		// clears exit.
		if (exit)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
			
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),string.Empty,skin.customStyles[25]);
			
			if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.37f, Screen.width*0.2f, Screen.height*0.1f), string.Empty, skin.customStyles[19]))
			{
				if(gamesound < 1){ad.PlayOneShot (clip_button); gamesound++;}
				if(gamesound > 0){gamesound = 0;}
				Application.Quit();
			}
				
				
			if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.57f, Screen.width*0.2f, Screen.height*0.1f), string.Empty, skin.customStyles[20]))
			{
				if(gamesound < 1){ad.PlayOneShot (clip_button); gamesound++;}
				if(gamesound > 0){gamesound = 0;}
				exit = false;
			}
		}
	}
 }
