/*
 * Mode choice screen. Start loads the click sound and calls AdsManager.Instance.showUnityAdmob.
 * OnGUI draws a full-screen texture and two buttons that store GameMode 1 or 2 and load "Game
 * Levels", and Escape loads "GameStartScene".
 */
using UnityEngine;

public class ModeSelection : MonoBehaviour {


	private AudioClip
	clip_button;
	public AudioSource ad;
	public int gamesound;
	public GUISkin skin;
	public Texture tex;
	/// <summary>
	/// Static, so it survives the scene load. GameTimer's pause button also writes 1 for
	/// dessertScene and 2 for MyFirstTrack.
	/// </summary>
	public static int GameMode;
	
	// Use this for initialization
	void Start () {
		gamesound=0;
		clip_button = Resources.Load("Sounds/buttonsound", typeof(AudioClip)) as AudioClip;
		AdsManager.Instance.showUnityAdmob();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("GameStartScene");
		}
	}

	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
		
		if(GUI.Button(new Rect(Screen.width * 0.15f,Screen.height*0.350f,Screen.width * 0.35f,Screen.height * 0.3f),string.Empty,skin.customStyles[5]))
		{
			if(gamesound<1){
				ad.PlayOneShot(clip_button);
				gamesound++;
			}
			// gamesound goes to 1 and straight back to 0, so every click plays the sound.
			if(gamesound>0)
			{
				gamesound=0;
			}
			GameMode = 1;
			Application.LoadLevel("Game Levels");
		}

		if(GUI.Button(new Rect(Screen.width * 0.6f,Screen.height*0.350f,Screen.width * 0.35f,Screen.height * 0.3f),string.Empty,skin.customStyles[6]))
		{
			if(gamesound<1){
				ad.PlayOneShot(clip_button);
				gamesound++;
			}
			if(gamesound>0)
			{
				gamesound=0;
			}
			
			GameMode=2;
			Application.LoadLevel("Game Levels");
		}
	
	}
}
