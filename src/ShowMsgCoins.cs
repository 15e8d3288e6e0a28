using UnityEngine;
using System.Collections;

/// <summary>
/// Coin pickup: counts the player's collection and removes the coin.
/// </summary>
public class ShowMsgCoins : MonoBehaviour {
	
	public GUIText myGUItext;
	public Transform target_one;
	float distance;
	public int guiTime=1 ;
	private AudioSource audioSource;
	public AudioClip score_sound;
	public GameObject[] totalCoins;
	// Use this for initialization
	void Start () {
		audioSource = GetComponent<AudioSource> ();	
	}
	
	// Update is called once per frame
	void Update () {
		// Scans the scene by tag every frame; the result is stored but not read here.
		totalCoins = GameObject.FindGameObjectsWithTag("coin1");
		distance = Vector3.Distance (transform.position, target_one.position);
		
		if (distance < 3 && !audioSource.isPlaying) {
			audioSource.clip = score_sound;	
			audioSource.Play();
			StartCoroutine (GuiDisplayTimer());
	}
		}
	
	void OnTriggerEnter(Collider collision){
		// Matches the collider's object name exactly, so renaming the player object stops all
		// pickups.
		if (collision.name == "CarPlayer") {
			// Played at the coin's place, on a source that outlives this coin.
			AudioSource.PlayClipAtPoint (score_sound, transform.position);
			StartCoroutine (GuiDisplayTimer());
			// Increments before Destroy; the coroutine above stops when this object is destroyed.
			GameTimer.dollar_count = GameTimer.dollar_count+1;
						Destroy(gameObject);
						}else{}
			}
	
	IEnumerator GuiDisplayTimer(){
		yield return new WaitForSeconds (guiTime);
	}
}
