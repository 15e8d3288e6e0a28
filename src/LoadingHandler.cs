/*
 * Resets time scale to normal on start; LoadLevel switches to build scene index 1.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour {

void Start () {
		Time.timeScale = 1;
    }
    void LoadLevel () {

		Application.LoadLevel (1);

    }

}
