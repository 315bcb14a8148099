/*
 * Builds a load of up to three kinds of goods and ten units in all, then either sells it or
 * returns it to stock. Check is the entry point. It tests the unit cap and the three-kind limit,
 * changes the CropManager or BreedManager count, adds the kind's gold and experience to running
 * totals, and calls Recive. Recive finds or fills a slot and calls ChangedFood to redraw it.
 * VenndItem hands the totals to Car and clears the slots; DeleteMenu instead feeds each slot back
 * through Check with isDelete set, so the counts are returned.
 */
using UnityEngine;

public class MenuManager : Singleton<MenuManager>
{
	/// <summary>
	/// Units loaded so far. ChangedFood raises it by one per accepted unit, and Check refuses more
	/// once it reaches 10. DeleteMenu and VenndItem both reset it to 0.
	/// </summary>
	private int totalNumberVend;
	/// <summary>
	/// Running gold and experience for the current load. Check adds to them per unit, and VenndItem
	/// hands them to Car.
	/// </summary>
	private int totalGold = 0;
	private int totalExperience = 0;
	private int count = 0;

	/// <summary>
	/// When true, Check returns stock instead of loading it. DeleteMenu and VenndItem both set it
	/// to true.
	/// </summary>
	public bool isDelete = false;
	/// <summary>
	/// Status line. Check and Recive write refusal messages here, and a successful load clears it.
	/// </summary>
	public UILabel state;
	/// <summary>
	/// The three slot displays, filled in order 0, 1, 2 by Recive. Each needs a UISprite and a
	/// first child carrying a UILabel for the count.
	/// </summary>
	public GameObject Item1;
	public GameObject Item2;
	public GameObject Item3;
	/// <summary>
	/// ShowButtonCheck switches this button's collider and the alpha of its first child's sprite.
	/// </summary>
	public GameObject buttonCheck;

	/// <summary>
	/// Parallel slot arrays: nameFood[i] is the kind in slot i, null while free, and numberFood[i]
	/// is its unit count. Four entries are made, but only indices 0 to 2 are written.
	/// </summary>
	private string[] nameFood;
	private int[] numberFood;

	/// <summary>
	/// The arrays are made here, so Check, Recive and ShowButtonCheck need Start to have run first.
	/// </summary>
	void Start()
	{
		nameFood = new string[4];
		numberFood = new int[4];
	}

	/// <summary>
	/// Puts one unit of name into a slot. The first slot already holding name gets the unit;
	/// otherwise the first free slot takes the kind. Slots are scanned in order and cleared only
	/// all together, so kinds keep their arrival order. Example: loads of Corn, Wheat, Corn leave
	/// slot 0 as Corn with 2 and slot 1 as Wheat with 1.
	/// </summary>
	void Recive(string name)
	{
		for (int i = 0; i < 4; i++)
		{
			// Index 3 is reached only when all three slots hold other kinds. The slots are then
			// left unchanged and the message is shown.
			if (i < 3)
			{
				if (nameFood[i] == null)
				{
					nameFood[i] = name;
					numberFood[i]++;
					ChangedFood(nameFood[i], i, numberFood[i]);
					// A successful load clears any earlier refusal message and re-evaluates the
					// check button, which becomes enabled once slot 0 holds a kind.
					state.text = string.Empty;
					ShowButtonCheck();
					break;
				}
				else
				{
					// A slot holding a different kind is passed over, and the scan moves to the
					// next index.
					if (name == nameFood[i])
					{
						numberFood[i]++;
						ChangedFood(nameFood[i], i, numberFood[i]);
						state.text = string.Empty;
						ShowButtonCheck();
						break;
					}
				}
			}
			else
			{
				state.text = "Items exceed number";
			}
		}
	}

	/// <summary>
	/// Stock is changed by adding number, and a load needs the current stock to be above zero.
	/// Loads happen only while isDelete is false; DeleteMenu and VenndItem both leave it true.
	/// While isDelete is true, number is added back to stock whatever the stock is. A fourth kind
	/// is refused before any stock is taken.
	/// </summary>
	public void Check(string name, int number)
	{
		// The cap test comes first. With 10 units loaded every name is refused, refunds included,
		// which is why DeleteMenu zeroes totalNumberVend before calling here.
		if (totalNumberVend < 10)
		{
			// Example: with slots Corn, Wheat and Egg, a Fish load is refused here before any
			// stock or totals change, while another Corn passes. The test is skipped while
			// isDelete is set, so refunds are not stopped here.
			if (!isDelete && nameFood[2] != null && System.Array.IndexOf(nameFood, name) < 0)
			{
				state.text = "Items exceed number";
				return;
			}
			// Each case reads its own manager field. The name strings must match what callers pass
			// and what ChangedFood uses as sprite names. An unmatched name falls through with no
			// change and no message.
			switch (name)
			{
				// A load also needs the stock count above zero. Gold and experience per unit
				// differ by case. Example: two Wheat and one Corn give totalGold 3 + 3 + 4 = 10.
				case "Wheat":
				if (Singleton<CropManager>.Instance.numberLuaMi > 0)
				{
					if (!isDelete)
					{
						// The stock changes before Recive here, so the labels MenuFood refreshes
						// inside ChangedFood show the count after this load. A refund later adds
						// the slot's unit count to stock. If each load passed -1, stock returns to
						// its start: stock 5 falls to 2 after three loads, and a refund of 3
						// brings it back to 5.
						Singleton<CropManager>.Instance.numberLuaMi += number;
						totalGold += 3;
						totalExperience += 3;
						Recive(name);
						
					}
				}
				else
				{
					// Shown when the count is zero or below. Nothing is loaded and the totals stay
					// the same.
					state.text = "No Items";
				}
				// Delete-mode path used by DeleteMenu. Here number is the slot's unit count.
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberLuaMi += number;
				}
				break;

				case "Sugarcane":
				if (Singleton<CropManager>.Instance.numberMia > 0)
				{
					if (!isDelete)
					{
						// Here Recive runs before the stock change, so the labels refreshed inside
						// it show the Sugarcane stock from before this load.
						Recive(name);
						Singleton<CropManager>.Instance.numberMia += number;
						totalGold += 5;
						totalExperience += 5;
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberMia += number;
				}
				break;

				case "Corn":
				if (Singleton<CropManager>.Instance.numberNgo > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberNgo += number;
						totalGold += 4;
						totalExperience += 4;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberNgo += number;
				}
				break;

				case "Soybean":
				if (Singleton<CropManager>.Instance.numberDauTuong > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberDauTuong += number;
						Recive(name);
						totalGold += 7;
						totalExperience += 7;
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberDauTuong += number;
				}
				break;

				case "Lavender":
				if (Singleton<CropManager>.Instance.numberOaiHuong > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberOaiHuong += number;
						totalGold += 10;
						totalExperience += 10;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberOaiHuong += number;
				}
				break;

				case "Carrot":
				if (Singleton<CropManager>.Instance.numberCaRot > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberCaRot += number;
						totalGold += 6;
						totalExperience += 6;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberCaRot += number;
				}
				break;

				// Tree crops pay more per unit, from 20 for AppleTree up to 40 for CoffeeTree.
				case "AppleTree":
				if (Singleton<CropManager>.Instance.numberTao > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberTao += number;
						totalGold += 20;
						totalExperience += 20;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberTao += number;
				}
				break;

				case "RaspbenyTree":
				if (Singleton<CropManager>.Instance.numberAnhDao > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberAnhDao += number;
						totalGold += 25;
						totalExperience += 25;
						Recive(name);
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberAnhDao += number;
				}
				break;

				case "BlacbenyTree":
				if (Singleton<CropManager>.Instance.numberManXoi > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberManXoi += number;
						totalGold += 30;
						totalExperience += 30;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberManXoi += number;
				}
				break;

				case "CocoaTree":
				if (Singleton<CropManager>.Instance.numberCaCao > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberCaCao += number;
						Recive(name);
						totalGold += 35;
						totalExperience += 35;
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberCaCao += number;
				}
				break;

				case "CoffeeTree":
				if (Singleton<CropManager>.Instance.numberCaPhe > 0)
				{
					if (!isDelete)
					{
						Singleton<CropManager>.Instance.numberCaPhe += number;
						totalGold += 40;
						totalExperience += 40;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<CropManager>.Instance.numberCaPhe += number;
				}
				break;

				case "Molasses":
				if (Singleton<BreedManager>.Instance.molasses > 0)
				{
					if (!isDelete)
					{
						// As with Sugarcane, Recive runs before the stock change, so the refreshed
						// labels show the Molasses stock from before this load.
						Recive(name);
						Singleton<BreedManager>.Instance.molasses += number;
						totalGold += 15;
						totalExperience += 15;
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.molasses += number;
				}
				break;

				case "White Sugar":
				if (Singleton<BreedManager>.Instance.whitesugar > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.whitesugar += number;
						totalGold += 30;
						totalExperience += 30;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.whitesugar += number;
				}
				break;

				case "Brown Sugar":
				if (Singleton<BreedManager>.Instance.brownsugar > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.brownsugar += number;
						totalGold += 35;
						totalExperience += 35;
						Recive(name);
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.brownsugar += number;
				}
				break;

				case "Cream":
				if (Singleton<BreedManager>.Instance.cream > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.cream += number;
						totalGold += 20;
						totalExperience += 20;
						Recive(name);
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.cream += number;
				}
				break;

				case "Cheese":
				if (Singleton<BreedManager>.Instance.cheese > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.cheese += number;
						totalGold += 40;
						totalExperience += 40;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.cheese += number;
				}
				break;

				case "Butter":
				if (Singleton<BreedManager>.Instance.butter > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.butter += number;
						totalGold += 60;
						totalExperience += 60;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.butter += number;
				}
				break;

				case "Bread":
				if (Singleton<BreedManager>.Instance.bread > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.bread += number;
						totalGold += 10;
						totalExperience += 10;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.bread += number;
				}
				break;

				case "Wafers":
				if (Singleton<BreedManager>.Instance.wafers > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.wafers += number;
						totalGold += 15;
						totalExperience += 15;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.wafers += number;
				}
				break;

				case "Biscuit":
				if (Singleton<BreedManager>.Instance.biscuit > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.biscuit += number;
						totalGold += 30;
						totalExperience += 30;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.biscuit += number;
				}
				break;

				case "Smack":
				if (Singleton<BreedManager>.Instance.smack > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.smack += number;
						// Smack, Beanie and Sweater pay the most per unit: 100, 120 and 140.
						totalGold += 100;
						totalExperience += 100;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.smack += number;
				}
				break;

				case "Beanie":
				if (Singleton<BreedManager>.Instance.beanie > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.beanie += number;
						totalGold += 120;
						totalExperience += 120;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.beanie += number;
				}
				break;

				case "Sweater":
				if (Singleton<BreedManager>.Instance.sweater > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.sweater += number;
						totalGold += 140;
						totalExperience += 140;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.sweater += number;
				}
				break;

				case "Cake 1":
				if (Singleton<BreedManager>.Instance.cake1 > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.cake1 += number;
						totalGold += 30;
						totalExperience += 30;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.cake1 += number;
				}
				break;

				case "Cake 2":
				if (Singleton<BreedManager>.Instance.cake2 > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.cake2 += number;
						totalGold += 40;
						totalExperience += 40;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.cake2 += number;
				}
				break;

				case "Cake 3":
				if (Singleton<BreedManager>.Instance.cake3 > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.cake3 += number;
						totalGold += 50;
						totalExperience += 50;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.cake3 += number;
				}
				break;

				case "Popcorn 1":
				if (Singleton<BreedManager>.Instance.popcorn1 > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.popcorn1 += number;
						totalGold += 20;
						// Gold and experience differ here: 20 gold and 50 experience per unit.
						totalExperience += 50;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.popcorn1 += number;
				}
				break;

				case "Popcorn 2":
				if (Singleton<BreedManager>.Instance.popcorn2 > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.popcorn2 += number;
						totalGold += 30;
						// 30 gold and 70 experience per unit.
						totalExperience += 70;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.popcorn2 += number;
				}
				break;

				case "Egg":
				if (Singleton<BreedManager>.Instance.trungga > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.trungga += number;
						totalGold += 7;
						totalExperience += 7;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.trungga += number;
				}
				break;

				case "Dairy Cow":
				if (Singleton<BreedManager>.Instance.suabo > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.suabo += number;
						totalGold += 10;
						totalExperience += 10;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.suabo += number;
				}
				break;

				case "Pork":
				if (Singleton<BreedManager>.Instance.thitlon > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.thitlon += number;
						totalGold += 15;
						totalExperience += 15;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.thitlon += number;
				}
				break;

				case "Rabbit Meat":
				if (Singleton<BreedManager>.Instance.thittho > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.thittho += number;
						totalGold += 17;
						totalExperience += 17;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.thittho += number;
				}
				break;

				case "Fleece":
				if (Singleton<BreedManager>.Instance.longcuu > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.longcuu += number;
						totalGold += 20;
						totalExperience += 20;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.longcuu += number;
				}
				break;

				case "Goat Milk":
				if (Singleton<BreedManager>.Instance.suade > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.suade += number;
						totalGold += 30;
						totalExperience += 30;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.suade += number;
				}
				break;

				case "Fish":
				if (Singleton<BreedManager>.Instance.ca > 0)
				{
					if (!isDelete)
					{
						Singleton<BreedManager>.Instance.ca += number;
						// 100 gold but only 50 experience per unit.
						totalGold += 100;
						totalExperience += 50;
						Recive(name);
						
					}
				}
				else
				{
					state.text = "No Items";
				}
				if (isDelete)
				{
					Singleton<BreedManager>.Instance.ca += number;
				}
				break;
			}
		}
		else
		{
			// Reached once 10 units are loaded. Nothing changes besides the message.
			state.text = "Exceed number";
		}


	}

	/// <summary>
	/// Each call counts one more unit toward the ten-unit cap. slot selects Item1 to Item3. The item
	/// name is used as the NGUI sprite name, so the atlas needs sprites named exactly like the
	/// goods.
	/// </summary>
	void ChangedFood(string nameFood, int slot, int total)
	{
		// The labels are refreshed first, so the open menu shows stock as it stands at this point
		// of Check.
		Singleton<MenuFood>.Instance.ShowNumberOfFood();
		// Counted once per unit. Together with the < 10 test in Check, this allows ten units per
		// load and refuses the eleventh.
		totalNumberVend++;
		// The slot shows the kind's sprite and, on its first child label, the slot's unit total.
		// Any slot outside 0 to 2 matches no branch and changes nothing.
		if (slot == 0)
		{
			Item1.gameObject.GetComponent<UISprite>().spriteName = nameFood;
			Item1.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty + total;
		}
		if (slot == 1)
		{
			Item2.gameObject.GetComponent<UISprite>().spriteName = nameFood;
			Item2.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty + total;
		}
		if (slot == 2)
		{
			Item3.gameObject.GetComponent<UISprite>().spriteName = nameFood;
			Item3.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty + total;
		}
	}

	/// <summary>
	/// Empties the load and gives every unit back to stock. isDelete and the zeroed unit count must
	/// be set before the loop; otherwise Check would load again or refuse at the cap instead of
	/// refunding. The gold and experience totals are dropped without being paid.
	/// </summary>
	public void DeleteMenu()
	{
		isDelete = true;
		totalNumberVend = 0;
		totalGold = 0;
		totalExperience = 0;
		for (int i = 0; i < 3; i++)
		{
			// Only filled slots are redrawn with the "Empty" sprite and a blank count, then
			// refunded.
			if (nameFood[i] != null)
			{
				if (i == 0)
				{
					Item1.gameObject.GetComponent<UISprite>().spriteName = "Empty";
					Item1.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty;
				}
				if (i == 1)
				{
					Item2.gameObject.GetComponent<UISprite>().spriteName = "Empty";
					Item2.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty;
				}
				if (i == 2)
				{
					Item3.gameObject.GetComponent<UISprite>().spriteName = "Empty";
					Item3.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty;
				}
				Debug.Log("nam:" + nameFood[i] + "number:" + numberFood[i]);
				// Returns the slot's units through Check's delete-mode path. Example: a Corn slot
				// holding 2 adds 2 to Corn stock.
				Check(nameFood[i], numberFood[i]);
				nameFood[i] = null;
				numberFood[i] = 0;
				// The labels are refreshed after each slot, so the menu shows returned stock as it
				// arrives.
				Singleton<MenuFood>.Instance.ShowNumberOfFood();
				
			}
		}
		// When state is assigned, slot 0 is now null, so the button is disabled and dimmed.
		ShowButtonCheck();
	}

	/// <summary>
	/// Sells the load. The totals go to Car before being zeroed below. Stock is not touched here,
	/// since Check already changed it when each unit was loaded. Afterwards the slots are cleared,
	/// drawn empty, and the MenuFood panel is closed.
	/// </summary>
	public void VenndItem()
	{

		Singleton<Car>.Instance.goldVend = totalGold;
		Singleton<Car>.Instance.experience = totalExperience;
		Singleton<Car>.Instance.MoveCarItem();
		isDelete = true;
		totalNumberVend = 0;
		totalGold = 0;
		totalExperience = 0;
		// Unlike DeleteMenu, every slot is cleared whether filled or not, and nothing is returned
		// to stock.
		for (int i = 0; i < 3; i++)
		{
			nameFood[i] = null;
			numberFood[i] = 0;
			if (i == 0)
			{
				Item1.gameObject.GetComponent<UISprite>().spriteName = "Empty";
				Item1.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty;
			}
			if (i == 1)
			{
				Item2.gameObject.GetComponent<UISprite>().spriteName = "Empty";
				Item2.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty;
			}
			if (i == 2)
			{
				Item3.gameObject.GetComponent<UISprite>().spriteName = "Empty";
				Item3.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = string.Empty;
			}
		}
		Singleton<MenuFood>.Instance.Exit();
	}

	/// <summary>
	/// When slot 0 is empty, disables the button's collider and draws its first child sprite at
	/// half alpha; otherwise restores full alpha and enables the collider. Slot 0 is filled before
	/// any other, so an empty slot 0 means nothing is loaded.
	/// </summary>
	public void ShowButtonCheck()
	{
		// The state test uses Unity's object-to-bool check. If state is unassigned or destroyed,
		// the else branch runs and the button is enabled.
		if (state && nameFood[0] == null)
		{
			buttonCheck.gameObject.GetComponent<Collider>().enabled = false;
			buttonCheck.transform.GetChild(0).gameObject.GetComponent<UISprite>().color = new Color (1,1,1,0.5f);
		}
		else
		{
			buttonCheck.gameObject.GetComponent<Collider>().enabled = true;
			buttonCheck.transform.GetChild(0).gameObject.GetComponent<UISprite>().color = new Color (1,1,1,1);
		}
	}
}
