/*
 * Each LateUpdate compares this object's x with the x stored on the previous frame. It sets one
 * flag for an increase, the other for a decrease, or neither when x is unchanged, then logs both
 * flags. OnGUI draws a label while x is decreasing.
 */
using UnityEngine;

public class carDirection : MonoBehaviour {
	
	
	
	public bool isMovingForward;
	public bool isMovingBackward;
	
	/// <summary>
	/// Holds the previous frame's x; its starting value comes from the inspector.
	/// </summary>
	public Vector3 LastPOS;
	public Vector3 NextPOS;
	
	public GUISkin skin;
	
	
	void LateUpdate ()
	{
		NextPOS.x = transform.position.x;
		
		if (LastPOS.x < NextPOS.x)
		{
			isMovingForward = true;
			isMovingBackward = false;
		}
		
		if (LastPOS.x > NextPOS.x)
		{
			isMovingBackward = true;
			isMovingForward = false;
		}
		else if (LastPOS.x == NextPOS.x)
		{
			isMovingForward = false;
			isMovingBackward = false;
		}
		
		LastPOS.x = NextPOS.x;
		
		print("Moving Forward"+ isMovingForward + ",Moving back"+ isMovingBackward);
	}
	
	void OnGUI()
	{
		if(isMovingBackward)
		{
			GUI.Label(new Rect(Screen.width*0.04f,Screen.height*0.27f,Screen.width*0.5f,Screen.height*0.3f),string.Empty,skin.customStyles[36]);
		}
	}
}
