using UnityEngine;

/// <summary>
/// Spawns one copy of Objectman 60 units ahead of this object the first time target_one comes
/// within 15 units.
/// </summary>
public class NewCoins : MonoBehaviour {
	
	public Transform target_one;
	float distance;
	int count;
	public GameObject Objectman;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
				distance = Vector3.Distance (transform.position, target_one.position);
				if (distance < 15 && count < 1) {
						Instantiate (Objectman, transform.position + transform.forward * 60, transform.rotation);
						count++;
				}
		}
}
