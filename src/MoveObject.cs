using UnityEngine;

/// <summary>
/// Steers back and forth between target and target2, moving forward at a constant 3 units per
/// second.
/// </summary>
public class MoveObject : MonoBehaviour {
	public Transform target;
	/// <summary>
	/// Each MoveObject instance has its own flag.
	/// </summary>
	byte target1=0;
	public float speed;
	public Transform target2;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		
		int distanceToTravel = 5;
		// This local shadows the public speed field, so the Inspector value has no effect here.
		int speed = 3;
		if (Vector3.Distance (transform.position, target.position) >= distanceToTravel && target1 == 0) {
			transform.LookAt(target);
		}
		transform.position += transform.forward * speed * Time.deltaTime;
		//move to 2nd track
		target1 = 1;
		if (Vector3.Distance (transform.position, target.position) <= distanceToTravel && target1 == 1)
		{
			transform.LookAt(target2);
			transform.position += transform.forward * speed * Time.deltaTime;
		}
		// Within 5 units of target2 the car turns back to target and takes one extra step in the
		// same frame.
		if (Vector3.Distance (transform.position, target2.position) <= distanceToTravel)
		{
			transform.LookAt(target);
			transform.position += transform.forward * speed * Time.deltaTime;
			target1 =1;
		}
	
		
		
	}
}
