/*
 * Fills five image slots and five buttons for a machine object and maps item names to sprites.
 * ChangedReceive records the object, builds nContainer from the container count, sets each slot's
 * image from process or as a placeholder, and activates one button per available slot. BuyO later
 * calls ChangedOStart on that object's Machines component and hides the buy board, so it depends
 * on ChangedReceive having run first. ChangedSpriteItem is the shared name-to-sprite table, keyed
 * by the same strings MenuManager.Check uses for goods.
 */
using UnityEngine;
using UnityEngine.UI;

public class Wait : Singleton<Wait>
{

	public GameObject wait;
	/// <summary>
	/// Five-entry arrays, indexed by slot in ChangedReceive.
	/// </summary>
	public GameObject[] buttonWait;
	public Image[] spriteWait;
	/// <summary>
	/// Read only through fixed indices in ChangedSpriteItem, so its inspector order must match that
	/// switch, and it needs at least 50 entries.
	/// </summary>
	public Sprite[] spriteItem;
	public GameObject boarBuy;
	/// <summary>
	/// "Wait" followed by the container count, for example "Wait3".
	/// </summary>
	public string nContainer;

	/// <summary>
	/// Object from the last ChangedReceive call. BuyO reads its Machines component.
	/// </summary>
	private GameObject gMayMoc;

	/// <summary>
	/// process needs at least five entries. A filled entry shows its item; an empty string shows
	/// "them" in slot container - 1 and "Empty" elsewhere. Example: container 3 with every entry
	/// empty gives "them" in slot 2, "Empty" in slots 0, 1, 3 and 4, and buttons 0 to 2 active.
	/// </summary>
	public void ChangedReceive(GameObject go, string[] process, int container)
	{
		gMayMoc = go;
		nContainer = "Wait" + container;

		for (int i = 0; i < 5; i++)
		{
			if (process[i] != string.Empty || process[i] == null)
			{
				// A null entry also takes this branch. It matches no case in ChangedSpriteItem, so
				// that image keeps its previous sprite.
				ChangedSpriteItem(spriteWait[i], process[i]);
			}
			else
			{
				if (container - 1 == i)
				{
					ChangedSpriteItem(spriteWait[i], "them");
				}
				else
				{
					ChangedSpriteItem(spriteWait[i], "Empty");
				}

				if (container == 6)
				{
					ChangedSpriteItem(spriteWait[i], process[i]);
				}
			}

			// Slots below container get an active button, so with container 6 or more all five are
			// active.
			if (container > i)
			{
				buttonWait[i].SetActive(true);
			}
			else
			{
				buttonWait[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Needs gMayMoc set by ChangedReceive and carrying a Machines component. The board closes
	/// after ChangedOStart returns.
	/// </summary>
	public void BuyO()
	{
		Machines machine = gMayMoc.gameObject.GetComponent<Machines>();
		machine.ChangedOStart();
		
		ExitBoardBuy();
	}

	public void ExitBoardBuy()
	{
		boarBuy.gameObject.SetActive(false);
	}



	/// <summary>
	/// Unknown names, including null and the empty string, match no case and leave go's sprite
	/// unchanged. The indices don't always follow case order: Lavender uses 29 and Carrot 30, so
	/// check the number rather than the position when adding a case.
	/// </summary>
	public void ChangedSpriteItem(Image go, string nameSprite)
	{
		switch (nameSprite)
		{
			case "them":
				go.sprite = spriteItem[0];
				break;

			case "Empty":
				go.sprite = spriteItem[1];
				break;

			case "Chicken Feed":
				go.sprite = spriteItem[2];
				break;

			case "Cow Feed":
				go.sprite = spriteItem[3];
				break;

			case "Pig Feed":
				go.sprite = spriteItem[4];
				break;

			case "Goat Feed":
				go.sprite = spriteItem[5];
				break;

			case "Rabbit Feed":
				go.sprite = spriteItem[6];
				break;

			case "Sheep Feed":
				go.sprite = spriteItem[7];
				break;

			case "Molasses":
				go.sprite = spriteItem[8];
				break;

			case "White Sugar":
				go.sprite = spriteItem[9];
				break;

			case "Brown Sugar":
				go.sprite = spriteItem[10];
				break;

			case "Cream":
				go.sprite = spriteItem[11];
				break;

			case "Cheese":
				go.sprite = spriteItem[12];
				break;

			case "Butter":
				go.sprite = spriteItem[13];
				break;

			case "Smack":
				go.sprite = spriteItem[14];
				break;

			case "Sweater":
				go.sprite = spriteItem[15];
				break;

			case "Beanie":
				go.sprite = spriteItem[16];
				break;

			case "Bread":
				go.sprite = spriteItem[17];
				break;

			case "Wafers":
				go.sprite = spriteItem[18];
				break;

			case "Biscuit":
				go.sprite = spriteItem[19];
				break;

			case "Cake 1":
				go.sprite = spriteItem[20];
				break;

			case "Cake 2":
				go.sprite = spriteItem[21];
				break;

			case "Cake 3":
				go.sprite = spriteItem[22];
				break;

			case "Popcorn 1":
				go.sprite = spriteItem[23];
				break;

			case "Popcorn 2":
				go.sprite = spriteItem[24];
				break;

			case "Wheat":
				go.sprite = spriteItem[25];
				break;

			case "Corn":
				go.sprite = spriteItem[26];
				break;

			case "Sugarcane":
				go.sprite = spriteItem[27];
				break;

			case "Soybean":
				go.sprite = spriteItem[28];
				break;

			case "Carrot":
				go.sprite = spriteItem[30];
				break;

			case "Lavender":
				go.sprite = spriteItem[29];
				break;

			case "FeedMill":
				go.sprite = spriteItem[31];
				break;

			case "Bakery":
				go.sprite = spriteItem[33];
				break;

			case "DailyMaker":
				go.sprite = spriteItem[32];
				break;

			case "SugarMill":
				go.sprite = spriteItem[36];
				break;

			case "PieMaker":
				go.sprite = spriteItem[34];
				break;

			case "PopcornCart":
				go.sprite = spriteItem[35];
				break;

			case "Loom":
				go.sprite = spriteItem[37];
				break;

			case "Chicken":
				go.sprite = spriteItem[38];
				break;

			case "Cow":
				go.sprite = spriteItem[39];
				break;

			case "Pig":
				go.sprite = spriteItem[40];
				break;

			case "Fish":
				go.sprite = spriteItem[41];
				break;

			case "Goat":
				go.sprite = spriteItem[42];
				break;

			case "Rabbit":
				go.sprite = spriteItem[43];
				break;

			case "Sheep":
				go.sprite = spriteItem[44];
				break;

			case "AppleTree":
				go.sprite = spriteItem[45];
				break;

			case "RaspbenyTree":
				go.sprite = spriteItem[46];
				break;

			case "BlacbenyTree":
				go.sprite = spriteItem[47];
				break;

			case "CocoaTree":
				go.sprite = spriteItem[48];
				break;

			case "CoffeeTree":
				go.sprite = spriteItem[49];
				break;
		}
	}

}
