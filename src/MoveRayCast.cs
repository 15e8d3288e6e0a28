using UnityEngine;

/// <summary>
/// Casts an 80-unit ray forward every frame.
/// </summary>
public class MoveRayCast : MonoBehaviour {

	RaycastHit hit;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
				if (Physics.Raycast (transform.position, transform.forward, out hit,80.0f)) {
				}
		}
}
