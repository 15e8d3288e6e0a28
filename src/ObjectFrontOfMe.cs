using UnityEngine;

/// <summary>
/// Empty behaviour kept as a component.
/// </summary>
public class ObjectFrontOfMe : MonoBehaviour {
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
	}
}
