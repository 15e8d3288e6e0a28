using UnityEngine;
using System.Collections;

/// <summary>
/// Plays score_sound while target_one is within 3 units.
/// </summary>
public class ShowMsg : MonoBehaviour {
	
	public GUIText myGUItext;
	public Transform target_one;
	float distance;
	public int guiTime=1 ;
	
	private AudioSource audioSource;
	public AudioClip score_sound;
	// Use this for initialization
	void Start () {
		audioSource = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		distance = Vector3.Distance (transform.position, target_one.position);
		// While in range the clip plays again once it has ended, and a coroutine starts with it.
		if (distance < 3 && !audioSource.isPlaying) {
			audioSource.clip = score_sound;	
			audioSource.Play();
			StartCoroutine (GuiDisplayTimer());
	}
		}

	/// <summary>
	/// Only waits guiTime seconds, and myGUItext is never touched.
	/// </summary>
	IEnumerator GuiDisplayTimer(){
		yield return new WaitForSeconds (guiTime);
	}
		}
