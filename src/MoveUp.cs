/*
 * Moves the object up 2.5 units per second, independent of frame rate.
 */
using UnityEngine;


public class MoveUp : MonoBehaviour
{
	public Texture2D textureToDisplay;
	
	void Update()
	{
		transform.Translate(Vector3.up * 2.5f *Time.deltaTime);
	}
}
