using UnityEngine;

/// <summary>
/// Finish line: ends the race when the player's car enters it.
/// </summary>
public class FinishLine : MonoBehaviour {
	
	void OnTriggerEnter(Collider collision){
		if (collision.name == "CarPlayer") {
			GameTimer.isGameEnd = true;
		}
	}
}
