/*
 * Moves this object in an endless loop over four inspector-assigned waypoints at speed units per
 * second, facing the one it heads for. Four bool flags filled in order record which waypoints are
 * reached, and the first false one picks the current leg. Arriving within one unit of a waypoint
 * sets its flag, so the next frame starts the next leg. Arrival at the fourth waypoint clears all
 * flags at once, so the following frame heads back to the first.
 */
using UnityEngine;

public class MoveAroundShort : MonoBehaviour {
	
	public Transform target_one;
	public Transform target_two;
	public Transform target_three;
	public Transform target_four;
	public float speed;
	private bool target;
	private bool target2;
	private bool target3;
	private bool target4;
	float distance;
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if (!target && !target2 && !target3 && !target4 )
		{
						distance = Vector3.Distance (transform.position, target_one.position);
						if (distance > 1) {
								float interpVelocity = speed * Time.deltaTime;
								transform.position = Vector3.MoveTowards (transform.position, target_one.position, interpVelocity);
								transform.LookAt (target_one);
						} else {
								target = true;
						}
		}
		else if (target && !target2 && !target3 && !target4)
		{  
			distance = Vector3.Distance (transform.position, target_two.position);
						if (distance > 1) {
								float interpVelocity = speed * Time.deltaTime;				
								transform.position = Vector3.MoveTowards (transform.position, target_two.position, interpVelocity);
								transform.LookAt (target_two);
						} else 
						{
								target = true;
								target2 = true;
						}
		}
		else if (target && target2 && !target3 && !target4)
		{  
			distance = Vector3.Distance (transform.position, target_three.position);
						if (distance > 1) {
								float interpVelocity = speed * Time.deltaTime;
								transform.position = Vector3.MoveTowards (transform.position, target_three.position, interpVelocity);
								transform.LookAt (target_three);
						} else 
						{
								target = true;
								target2 = true;
								target3 = true;
						}
		}
		else if (target && target2 && target3 && !target4)
		{  
			distance = Vector3.Distance (transform.position, target_four.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_four.position, interpVelocity);
				transform.LookAt (target_four);
			} else
			{
				// Clearing here, instead of setting target4, means an all-true state never occurs.
				// No reset branch or idle frame is needed, and leg one resumes on the very next
				// frame.
				target = false;
				target2 = false;
				target3 = false;
				target4 = false;
				
			}
		}						
	}
}
