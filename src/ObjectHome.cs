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
			Check ("TreeBig", breed.cua, "Saw");
			// Stock is clamped at zero, never negative; Check reads the count before this
			// decrement.
			if (breed.cua > 0) {
				breed.cua--;
			}
			Destroy (other.gameObject);
			break;
		case "Poleax":

			Check ("TreeSmall", breed.riu, "Poleax");
			if (breed.riu > 0) {
				breed.riu--;
			}
			Destroy (other.gameObject);
			break;
		case "Shovel":
				// A Shovel clears both stumps and ponds, each with its own effect prefab.
				if (gameObject.name == "TreeStump") {
			        	Check ("TreeStump", breed.xeng, "ShovelS");	
				}
				if (gameObject.name == "Pond") {
					Check ("Pond", breed.xeng, "ShovelP");	
			    }
				if (breed.xeng > 0) {
					breed.xeng--;
				}
				Destroy (other.gameObject);
			break;
		case "Gunpowder":
			Check ("StoneBig", breed.phaoto, "Gunpowder");
			if (breed.phaoto > 0) {
				breed.phaoto--;
			}
			Destroy (other.gameObject);
			break;
		case "Firework":
			// Firework uses the Gunpowder effect prefab; with no fireworks left, SelectFood is
			// called with Gunpowder.
			Check ("StoneSmall", breed.phaonho, "Gunpowder");
			if (breed.phaonho > 0) {
				breed.phaonho--;
			}
			Destroy (other.gameObject);
			break;
		}
	}
	// GUI havoc
	void Check(string name,int number,string nameHavoc){
		// Acts only when the tool matches this obstacle; with stock it spawns the effect and hides
		// the obstacle, otherwise it opens buying the missing tool.
		if (gameObject.name == name) {
			if (number > 0) {
				GameObject trunkSmall =(GameObject)Instantiate (Resources.Load ("Prefabs/Havoc/"+nameHavoc));
				trunkSmall.transform.localPosition =gameObject.transform.position;
				gameObject.SetActive(false);
			} else  if(name == "TreeStump" || name == "Pond"){
				Singleton<BuyItemManager>.Instance.SelectFood ("Shovel", 1, "Null", 0);
			}else
				Singleton<BuyItemManager>.Instance.SelectFood (nameHavoc, 1, "Null", 0);
		}
	}


}
