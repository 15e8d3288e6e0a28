/*
 * Drives this object around a closed route of nineteen waypoints assigned in the inspector, facing
 * the waypoint it is heading for. Each Update picks the current leg from nineteen bool flags that
 * fill up in order, so the first false flag names the waypoint being approached. Within one unit
 * of that waypoint, the leg sets its flag, and the next frame starts the following leg. After the
 * nineteenth arrival, one extra frame clears every flag, which sends the object back to the first
 * waypoint. At the end of each Update, the static GameTimer.gamelevel and the flags decide whether
 * speed is overwritten.
 */
using UnityEngine;

public class MoveAround : MonoBehaviour {
	
	/// <summary>
	/// Waypoints in visiting order. The active leg reads its waypoint's position every frame, so
	/// each slot must be assigned; an empty one throws when its leg is reached.
	/// </summary>
	public Transform target_one;
	public Transform target_two;
	public Transform target_three;
	public Transform target_four;
	public Transform target_five;
	public Transform target_six;	
	public Transform target_seven;
	public Transform target_eight;
	public Transform target_nine;
	public Transform target_ten;
	public Transform target_eleven;
	/// <summary>
	/// Twelfth waypoint, read by the twelfth leg under this spelling; renaming the field loses the
	/// value set in the inspector.
	/// </summary>
	public Transform target_tewele;
	public Transform target_thirteen;
	public Transform target_fourteen;
	public Transform target_fifteen;
	public Transform target_sixteen;
	public Transform target_seventeen;
	public Transform target_eighteen;

	/// <summary>
	/// Last waypoint; arriving here completes the lap.
	/// </summary>
	public Transform target_ninteen;
	private int temp;
	/// <summary>
	/// Units per second toward the current waypoint. On levels 2 and 3 the end of Update overwrites
	/// it, and nothing restores the inspector value, so the new value carries into later laps.
	/// </summary>
	public float speed;
	/// <summary>
	/// Progress flags: target means waypoint one is reached, and targetN means waypoint N is
	/// reached. They are only set in order and only cleared all together, so the true ones always
	/// form an unbroken run from the first. The branch tests below rely on that to match exactly
	/// one leg.
	/// </summary>
	private bool target;
	private bool target2;
	private bool target3;
	private bool target4;
	private bool target5;
	private bool target6;
	private bool target7;
	private bool target8;
	private bool target9;
	private bool target10;
	private bool target11;
	private bool target12;
	private bool target13;
	private bool target14;
	private bool target15;
	private bool target16;
	private bool target17;
	private bool target18;
	private bool target19;
	/// <summary>
	/// Scratch value written by whichever leg runs, and only read within the same frame.
	/// </summary>
	float distance;
	public float TimeLeft = 5.0f;	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		// Leg one, with no waypoint reached yet. Testing only the first four flags is enough
		// because of the unbroken-run rule.
		if (!target && !target2 && !target3 && !target4 )
		{
						distance = Vector3.Distance (transform.position, target_one.position);
						// Arrival radius of one unit. The check runs before the step, so the frame
						// that first moves inside the radius does not set the flag. The next frame
						// sees the distance is at most 1, sets the flag and does not move.
						// MoveTowards stops exactly on the waypoint when the step is longer than
						// the gap, so a high speed cannot carry the object past it.
						if (distance > 1) {
								// Time-scaled step, like the other legs: speed units per second,
								// and none while paused.
								float interpVelocity = speed * Time.deltaTime;
								transform.position = Vector3.MoveTowards (transform.position, target_one.position, interpVelocity);
								// LookAt turns the forward axis straight at the waypoint every
								// frame, so the object snaps to face each new leg on its first
								// frame.
								transform.LookAt (target_one);
						} 
						else {
								// Marks waypoint one as reached; the next frame falls into the
								// leg-two branch.
								target = true;
						}
		}
		else if (target && !target2 && !target3 && !target4)
		{  
			distance = Vector3.Distance (transform.position, target_two.position);
						if (distance > 1) {
								// Example: speed 5 at 60 frames per second gives about 0.083 units
								// per frame, so a 10-unit leg takes about two seconds.
								float interpVelocity = speed * Time.deltaTime;			
								transform.position = Vector3.MoveTowards (transform.position, target_two.position, interpVelocity);
								transform.LookAt (target_two);
						}
						else 
						{
								// Each arrival writes the whole run of flags up to its own
								// waypoint, as every later leg does, so the run stays unbroken.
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
						}
						else 
						{
								target = true;
								target2 = true;
								target3 = true;
				
						}
		}
		else if (target && target2 && target3 && !target4)
		{  
			 // The first four branches test only flags one to four. From leg five on, each test
			 // lists every lower flag as true and its own as false.
			 distance = Vector3.Distance (transform.position, target_four.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_four.position, interpVelocity);
				transform.LookAt (target_four);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				
			}
		}			
		else if (target && target2 && target3 && target4 && !target5)
		{  
			distance = Vector3.Distance (transform.position, target_five.position);
						if (distance > 1) {
								float interpVelocity = speed * Time.deltaTime;
								transform.position = Vector3.MoveTowards (transform.position, target_five.position, interpVelocity);
								transform.LookAt (target_five);
						} else {
								target = true;
								target2 = true;
								target3 = true;
								target4 = true;
								target5 = true;
						}
		
		}
		else if (target && target2 && target3 && target4 && target5 && !target6)
		{
				distance = Vector3.Distance (transform.position, target_six.position);
						if (distance > 1) {
								float interpVelocity = speed * Time.deltaTime;
								transform.position = Vector3.MoveTowards (transform.position, target_six.position, interpVelocity);
								transform.LookAt (target_six);
						} else {
								target = true;
								target2 = true;
								target3 = true;
								target4 = true;
								target5 = true;				
								target6 = true;
						}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && !target7)
		{
			
			distance = Vector3.Distance (transform.position, target_seven.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_seven.position, interpVelocity);
				transform.LookAt (target_seven);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && !target8)
		{
			
			distance = Vector3.Distance (transform.position, target_eight.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_eight.position, interpVelocity);
				transform.LookAt (target_eight);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;				
				target6 = true;
				target7 = true;
				target8 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 &&!target9)
		{
			
			distance = Vector3.Distance (transform.position, target_nine.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_nine.position, interpVelocity);
				transform.LookAt (target_nine);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
			}
		}
		
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 &&!target10)
		{
			
			distance = Vector3.Distance (transform.position, target_ten.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_ten.position, interpVelocity);
				transform.LookAt (target_ten);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && !target11)
		{
			
			distance = Vector3.Distance (transform.position, target_eleven.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_eleven.position, interpVelocity);
				transform.LookAt (target_eleven);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
				target11 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && target11 && !target12)
		{
			
			// Leg twelve reads target_tewele.
			distance = Vector3.Distance (transform.position, target_tewele.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_tewele.position, interpVelocity);
				transform.LookAt (target_tewele);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
				target11 = true;
				target12 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && target11 && target12 && !target13)
		{
			
			distance = Vector3.Distance (transform.position, target_thirteen.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_thirteen.position, interpVelocity);
				transform.LookAt (target_thirteen);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
				target11 = true;
				target12 = true;
				target13 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && target11 && target12 && target13 && !target14)
		{
			
			distance = Vector3.Distance (transform.position, target_fourteen.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_fourteen.position, interpVelocity);
				transform.LookAt (target_fourteen);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
				target11 = true;
				target12 = true;
				target13 = true;
				target14 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && target11 && target12 && target13 && target14 && !target15)
		{
			
			distance = Vector3.Distance (transform.position, target_fifteen.position);
			if(distance > 1)
			{
				
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_fifteen.position, interpVelocity);
				transform.LookAt (target_fifteen);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
				target11 = true;
				target12 = true;
				target13 = true;
				target14 = true;
				target15 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && target11 && target12 && target13 && target14 && target15 &&!target16)
		{
			distance = Vector3.Distance (transform.position, target_sixteen.position);
						if (distance > 1) {
								float interpVelocity = speed * Time.deltaTime;
								transform.position = Vector3.MoveTowards (transform.position, target_sixteen.position, interpVelocity);
								transform.LookAt (target_sixteen);
						} else {
								target = true;
								target2 = true;
								target3 = true;
								target4 = true;
								target5 = true;			
								target6 = true;
								target7 = true;
								target8 = true;
								target9 = true;
								target10 = true;
								target11 = true;
								target12 = true;
								target13 = true;
								target14 = true;
								target15 = true;
								target16 = true;
						}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && target11 && target12 && target13 && target14 && target15 && target16 && !target17)
		{
			distance = Vector3.Distance(transform.position, target_seventeen.position);
			if(distance > 1)
			{
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_seventeen.position, interpVelocity);
				transform.LookAt (target_seventeen);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
				target11 = true;
				target12 = true;
				target13 = true;
				target14 = true;
				target15 = true;
				target16 = true;
				target17 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && target11 && target12 && target13 && target14 && target15 && target16 && target17 && !target18)
		{
			distance = Vector3.Distance(transform.position, target_eighteen.position);
			if(distance > 1)
			{
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_eighteen.position, interpVelocity);
				transform.LookAt (target_eighteen);
			}
			else
			{
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
				target11 = true;
				target12 = true;
				target13 = true;
				target14 = true;
				target15 = true;
				target16 = true;
				target17 = true;
				target18 = true;
			}
		}
		else if (target && target2 && target3 && target4 && target5 && target6 && target7 && target8 && target9 && target10 && target11 && target12 && target13 && target14 && target15 && target16 && target17 && target18 && !target19)
		{
			// Final leg, toward the nineteenth waypoint.
			distance = Vector3.Distance(transform.position, target_ninteen.position);
			if(distance > 1)
			{
				float interpVelocity = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_ninteen.position, interpVelocity);
				transform.LookAt (target_ninteen);
			}
			else
			{
				// This arrival makes every flag true. No branch above matches that state, so the
				// next frame lands in the final else.
				target = true;
				target2 = true;
				target3 = true;
				target4 = true;
				target5 = true;			
				target6 = true;
				target7 = true;
				target8 = true;
				target9 = true;
				target10 = true;
				target11 = true;
				target12 = true;
				target13 = true;
				target14 = true;
				target15 = true;
				target16 = true;
				target17 = true;
				target18 = true;
				target19 = true;
			}
		}
		else 
		{
			// Reset frame: clearing every flag sends the next frame to leg one, which closes the
			// loop; this frame moves nothing. Example: arrival at waypoint nineteen sets the flags
			// on frame N, frame N+1 clears them, and stepping toward waypoint one starts on frame
			// N+2.
			target = false;
			target2 = false;
			target3 = false;
			target4 = false;
			target5 = false;			
			target6 = false;
			target7 = false;
			target8 = false;
			target9 = false;
			target10 = false;
			target11 = false;
			target12 = false;
			target13 = false;
			target14 = false;
			target15 = false;
			target16 = false;
			target17 = false;
			target18 = false;
			target19 = false;
		}

		// Speed changes run after the leg logic every frame, on the flags as just updated. On
		// level 2, target7 && target14 holds from the fourteenth arrival until the reset, so speed
		// becomes 8 then and stays 8 on every later lap.
		if (GameTimer.gamelevel == 2) {
			if(target7 && target14)
			{
				speed = 8.0f;
			}
		}
		// On level 3 all three tests run in order and the last true one wins. After waypoint 12
		// only the first holds, giving 10; after 13 and 14 it is still 10. After 15 the first two
		// hold, giving 13. After 16 all three hold and it ends at 10, which lasts through the
		// reset. From the second lap on, legs one to twelve therefore run at 10 rather than the
		// inspector value.
		if (GameTimer.gamelevel == 3) {
			if(target3 && target12){speed = 10.0f;}
			if(target13 && target15){speed = 13.0f;}
			if(target15 && target16){speed = 10.0f;}
		}
	}
}
