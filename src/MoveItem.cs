/*
 * First press jumps the item to the touch point on the Default layer; drags follow the touch; the
 * second press restores its start position.
 */
using UnityEngine;

public class MoveItem : MonoBehaviour {

	
	/// <summary>
	/// Counts presses; it cycles through 1 and 2 and resets to 0.
	/// </summary>
	int pressed = 0 ;
	Vector3 mStart;
	
	void Start()
	{
		
		mStart = transform.localPosition;
	}
	
	void OnPress()
	{
		pressed++;
		
		if (pressed == 1) {
			
			gameObject.transform.position =   UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
			
			
			gameObject.layer = LayerMask.NameToLayer("Default");
		}
		
		if(pressed==2){pressed=0;transform.localPosition=mStart;}
	}
	
	
	void OnDrag()
	{

		gameObject.transform.position =   UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);

	}
}
