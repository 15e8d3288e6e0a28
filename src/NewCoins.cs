using UnityEngine;

/// <summary>
/// Spawns a copy of Objectman 60 units ahead of this object on every frame that target_one is
/// within 15 units, so staying close creates one instance per frame.
/// </summary>
public class NewCoins : MonoBehaviour {
	
	public Transform target_one;
	float distance;
	public GameObject Objectman;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
				distance = Vector3.Distance (transform.position, target_one.position);
				if (distance < 15) {
						Instantiate (Objectman, transform.position + transform.forward * 60, transform.rotation);
				}
		}
}
