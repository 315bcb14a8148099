using UnityEngine;

/// <summary>
/// Obstacle on the farm: tapping it offers the matching tool, and the tool landing on it clears it.
/// </summary>
public class ObjectHome : MonoBehaviour {

	Plan plan;
	BreedManager breed;
	// Use this for initialization
	void Start () {
		breed = Singleton<BreedManager>.Instance;
		plan = Singleton<Plan>.Instance;

	}

	
	void OnMouseUp(){
		if (!Singleton<UiControl>.Instance.isCheckUI) {
			switch (gameObject.name) {
		case "TreeBig":
			// The tool appears half a unit left of and one unit above the obstacle.
			plan.ObjectHome ("Saw", breed.cua,gameObject,new Vector2(transform.position.x-0.5f , transform.position.y +1));
					     
			break;
		case "TreeSmall":
			plan.ObjectHome ("Poleax", breed.riu,gameObject,new Vector2(transform.position.x-0.5f , transform.position.y +1));

			break;
		case "StoneBig":
			plan.ObjectHome ("Gunpowder", breed.phaoto,gameObject,new Vector2(transform.position.x-0.5f , transform.position.y +1));
			break;
		case "StoneSmall":
			plan.ObjectHome ("Firework",breed.phaonho ,gameObject,new Vector2(transform.position.x-0.5f , transform.position.y +1));
			break;
		case "TreeStump":
			plan.ObjectHome ("Shovel", breed.xeng,gameObject,new Vector2(transform.position.x-0.5f , transform.position.y +1));
			break;
		case "Pond":
			plan.ObjectHome ("Shovel", breed.xeng,gameObject,new Vector2(transform.position.x-0.5f , transform.position.y +1));
			break;

			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		switch (other.gameObject.name) {
		case "Saw":
			Debug.Log("1");
			// Stock drops only when Check clears this tool's own obstacle, and Check uses the tool up
			// only there; passing over another obstacle leaves the drag going.
			if (Check ("TreeBig", breed.cua, "Saw", other.gameObject)) {
				breed.cua--;
			}
			break;
		case "Poleax":

			if (Check ("TreeSmall", breed.riu, "Poleax", other.gameObject)) {
				breed.riu--;
			}
			break;
		case "Shovel":
				// A Shovel clears both stumps and ponds, each with its own effect prefab.
				if (Check ("TreeStump", breed.xeng, "ShovelS", other.gameObject) || Check ("Pond", breed.xeng, "ShovelP", other.gameObject)) {
					breed.xeng--;
				}
			break;
		case "Gunpowder":
			if (Check ("StoneBig", breed.phaoto, "Gunpowder", other.gameObject)) {
				breed.phaoto--;
			}
			break;
		case "Firework":
			// Firework uses the Gunpowder effect prefab; with no fireworks left, a Firework is offered.
			if (Check ("StoneSmall", breed.phaonho, "Gunpowder", other.gameObject)) {
				breed.phaonho--;
			}
			break;
		}
	}
	// GUI havoc
	bool Check(string name,int number,string nameHavoc,GameObject tool){
		// Acts only when the tool matches this obstacle: the tool is used up, and with stock it
		// spawns the effect, hides the obstacle and returns true, otherwise it offers the dragged
		// tool (named as in the switch above) for sale.
		if (gameObject.name == name) {
			Destroy (tool);
			if (number > 0) {
				GameObject trunkSmall =(GameObject)Instantiate (Resources.Load ("Prefabs/Havoc/"+nameHavoc));
				trunkSmall.transform.localPosition =gameObject.transform.position;
				gameObject.SetActive(false);
				return true;
			} else  if(name == "TreeStump" || name == "Pond"){
				Singleton<BuyItemManager>.Instance.SelectFood ("Shovel", 1, "Null", 0);
			}else
				Singleton<BuyItemManager>.Instance.SelectFood (tool.name, 1, "Null", 0);
		}
		return false;
	}


}
