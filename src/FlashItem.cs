/*
 * Spawns effect prefabs loaded from Resources at a world position; the harvest effect takes the
 * harvested animal's name.
 */
using UnityEngine;

public class FlashItem : Singleton<FlashItem>
{
	public void FlashStar (Vector3 position)
	{		
		GameObject star = Instantiate (Resources.Load ("Prefabs/Star")) as GameObject;
		star.transform.position = position;
	}

	public void FlashHavert (Vector3 position, string name)
	{		
		GameObject objectFlash = Instantiate (Resources.Load ("Prefabs/Item/Havert")) as GameObject;
		objectFlash.name = name;
		objectFlash.transform.position = position;
	}
}
