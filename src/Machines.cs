/*
 * Runs one production building: items entering its trigger become queued jobs, a wall-clock timer
 * finishes them in order, and finished goods wait on the building until a click moves them into
 * storage. OnTriggerEnter2D picks a recipe by the building's name and the item's name. Each recipe
 * method spends ingredients from CropManager or BreedManager, appends to the processFodd/timeFood
 * queue and, for the first job, starts the clock. Update polls Delay, which moves the head job
 * into completedFood, shifts the queue and starts the next job; OnMouseUp harvests the newest
 * good. All of these share the prossed and count indices, and LoadStart rebuilds the same state
 * from saved fields and the time since timeStart.
 */
using System;
using UnityEngine;

public class Machines : MonoBehaviour
{
	/// <summary>
	/// Scene singletons, set in Start and again in LoadStart; the methods below use them without
	/// null checks.
	/// </summary>
	private Plan plan;
	private Wait wait;
	private Animator animator;
	private CropManager crop;
	private BreedManager breed;
	private BuyItemManager buy;
	private UiControl ui;

	/// <summary>
	/// Dialog shown when a harvest is refused because storage is full.
	/// </summary>
	public GameObject dialog;

	/// <summary>
	/// Upper bound for the queue, checked in OnTriggerEnter2D; ChangedOStart raises it by one.
	/// </summary>
	public int numberOStart ;
	/// <summary>
	/// Running flag; Update polls Delay only while it is true.
	/// </summary>
	public bool isState;
	/// <summary>
	/// Index of the last queued job in processFodd and timeFood, -1 when the queue is empty.
	/// </summary>
	public int prossed = -1;
	/// <summary>
	/// Index of the newest finished good in completedFood, -1 when there is none; it also picks the
	/// slot in position and the child destroyed on harvest.
	/// </summary>
	public int count = -1;
	/// <summary>
	/// Job queue of product names with the head at index 0; Delay and ChangedInit shift it left and
	/// clear index 4, so the queue is assumed to have five entries.
	/// </summary>
	public string[] processFodd;
	/// <summary>
	/// Minutes for each queued job, kept parallel to processFodd; 0 in the head slot is read as an
	/// empty queue.
	/// </summary>
	public int[] timeFood;
	public string[] completedFood;
	/// <summary>
	/// Seconds left on the head job as computed by TimeEnd; negative once the job is overdue.
	/// </summary>
	public int timeEnd; 
	/// <summary>
	/// Head job's duration in seconds, that is, its minutes * 60.
	/// </summary>
	public int totalTime;
	/// <summary>
	/// Moment the head job's clock started; during load, ChangedInit advances it by each finished
	/// job's minutes.
	/// </summary>
	public DateTime timeStart;
	/// <summary>
	/// Local offsets for up to five finished goods, indexed by count.
	/// </summary>
	private Vector2[] position = new Vector2[]{ new Vector2(-0.31f,-0.486f),
		new Vector2(0.007f,-0.346f),
		new Vector2(0.340f,-0.188f),
		new Vector2(0.673f,-0.013f),
		new Vector2(0.99f,0.19f)} ;

	/// <summary>
	/// Production times in minutes, one per product; ProcessedWait picks one by name to start the
	/// clock, and each recipe method stores the same value in timeFood.
	/// </summary>
	private int timeGa = 19;
	private int timeLon = 45;
	private int timeBo = 25;
	private int timeCa = 55;
	private int timeDe = 120;
	private int timeTho = 60;
	private int timeCuu = 90;
	private int timeMolasses = 25;
	private int timeWhiteSugar = 30;
	private int timeBrownSugar = 60;
	private int timeCream = 20;
	private int timeCheese = 30;
	private int timeButter = 80;
	private int timeSmack = 30;
	private int timeBeanie = 50;
	private int timeSweater = 100;
	private int timeBread = 15;
	private int timeWafers = 20;
	private int timeBiscuit = 60;
	private int timeCake1 = 40;
	private int timeCake2 = 70;
	private int timeCake3 = 100;
	private int timePopcorn1 = 30;
	private int timePopcorn2 = 50;

	/// <summary>
	/// Collects the singletons and this object's Animator.
	/// </summary>
	void Start (){
		ui = Singleton<UiControl>.Instance;
		plan=Singleton<Plan>.Instance;
		wait=Singleton<Wait>.Instance;
		animator = gameObject.GetComponent<Animator>();
		crop=Singleton<CropManager>.Instance;
		breed=Singleton<BreedManager>.Instance;
		buy=Singleton<BuyItemManager>.Instance;
	}

	/// <summary>
	/// Sets the same references as Start before anything else, because the redraw and Innit below
	/// use them.
	/// </summary>
	public void LoadStart(){
		ui = Singleton<UiControl>.Instance;
		buy=Singleton<BuyItemManager>.Instance;
		crop=Singleton<CropManager>.Instance;
		breed=Singleton<BreedManager>.Instance;
		plan=Singleton<Plan>.Instance;
		wait=Singleton<Wait>.Instance;
		animator = GetComponent<Animator> ();
		// Re-creates the visuals of goods finished before the save, once, each in its own slot.
		// count + 1 is the number of items, and CloneFood places by count.
		int finished = count;
		for (count = 0; count < finished+1; count++) {
			AddFoodStorage (completedFood [count]);
		}
		// The loop leaves count at finished + 1; restoring it keeps count pointing at the newest
		// good, which Innit then builds on.
		count = finished;
		Innit ();
	}

	/// <summary>
	/// Rebuilds state after loading: completes every queued job whose time ran out while the game
	/// was closed, each drawing its own finished good.
	/// </summary>
	private void Innit(){
		if(isState == true){
			animator.SetBool ("Run", true);
			// totalTime must match the head job here, because the Delay call below compares
			// against it.
			totalTime = timeFood [0] * 60;
			CaculatedTime ();
			// timeFood holds minutes and the elapsed time is in seconds, hence the * 60. A job
			// finishes only while fewer than five goods wait.
			if (timeFood [0] != 0 && CaculatedTime () > (timeFood [0] * 60) && count < 4) {
				ChangedInit ();
			} else {
				if (timeFood [0] == 0) {
					isState = false;
					animator.SetBool ("Run", false);
				}
				if (timeFood [0] != 0 && CaculatedTime () < (timeFood [0] * 60)) {
					// Not yet due: one Delay call, after which Update keeps polling because
					// isState stays true.
					Delay ();
				}
			}
		}
	}

	/// <summary>
	/// Completes the head job during load. Unlike Delay, it advances timeStart by the job's own
	/// minutes instead of resetting it to now, so the next job counts as starting when the previous
	/// one ended. Example: jobs of 19 and 25 minutes, reopened 50 minutes after timeStart. 3000
	/// &gt; 1140 finishes the first and moves timeStart 19 minutes; 1860 &gt; 1500 finishes the
	/// second; the empty head (timeFood 0) then stops the machine.
	/// </summary>
	private void ChangedInit(){
		count++;
		completedFood [count] = processFodd [0];
		AddFoodStorage (processFodd [0]);
		timeStart = timeStart.AddMinutes (timeFood [0]);
		prossed--;
		for (int i = 0; i < 5; i++) {
			if (i == 4) {
				processFodd [i] = string.Empty;
				timeFood [i] = 0;
			} else {
				processFodd [i] = processFodd [i + 1];
				timeFood [i] = timeFood [i + 1];
			}
		}
		// The recursion repeats the check for the new head. It ends when the head is empty, when
		// the head is not yet due, or when five goods are waiting.
		Innit();
	}


	/// <summary>
	/// Completion is checked against DateTime.Now rather than frame time, so production time also
	/// passes while the game is closed.
	/// </summary>
	void Update () {
		if(isState == true){
			Delay ();
		}
	}

	/// <summary>
	/// Click handler, ignored while ui.isCheckUI is set. It refreshes the queue display and shows
	/// either the head job's remaining time or the idle panel. It then moves at most one finished
	/// good into storage.
	/// </summary>
	void OnMouseUp(){
		if(!ui.isCheckUI){
			wait.ChangedReceive (this.gameObject,processFodd,numberOStart);
			if(processFodd[0] != string.Empty){
				// totalTime / 60 turns the head job's seconds back into minutes for TimeEnd.
				TimeEnd (totalTime / 60);
			}
			else {
				plan.MayMoc (gameObject,this.gameObject.name,1,0,false,0,new UnityEngine.Vector2(transform.position.x - 1.5f, transform.position.y + 2));
			}
			// Goods are taken newest first, one per click; when breed.stateStorage is false
			// nothing is taken and the full-warehouse dialog opens instead.
			if (count >= 0) {
				if(breed.stateStorage == true){
					HarvestFood (completedFood [count]);
				}
				else {
					breed.ShowBreedBoard ();
					dialog.SetActive (true);
					dialog.gameObject.GetComponent<Dialog> ().name = "Full warehouse";
				}
			}
		}
	}

	/// <summary>
	/// The building's own name selects the recipe set and the entering object's name selects the
	/// recipe; objects not listed for this building are left alone. A listed object is destroyed
	/// even when the recipe lacks ingredients and queues nothing.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		// Capacity check: with numberOStart 3, prossed must be -1 or 0, so after the recipe's
		// increment the queue holds at most two jobs.
		if(prossed < numberOStart-2){
			switch (name) {
			case "FeedMill":
				switch (other.name) {
				case "Chicken Feed":
					CTThucAnGa ();
					Destroy (other.gameObject);
					break;
				case "Cow Feed":
					CTThucAnBo ();
					Destroy (other.gameObject);
					break;
				case "Pig Feed":
					CTThucAnLon ();
					Destroy (other.gameObject);
					break;
				case "Goat Feed":
					CTThucAnDe ();
					Destroy (other.gameObject);
					break;
				case "Rabbit Feed":
					CTThucAnTho ();
					Destroy (other.gameObject);
					break;
				case "Sheep Feed":
					CTThucAnCuu ();
					Destroy (other.gameObject);
					break;
				case "Fish Feed":
					CTThucAnCa ();
					Destroy (other.gameObject);
					break;
				}
				break;
			case "SugarMill":
				switch (other.gameObject.name) {
				case "Molasses":
					CTMolasses ();
					Destroy (other.gameObject);
					break;
				case "White Sugar":
					CTWhiteSugar ();
					Destroy (other.gameObject);
					break;
				case "Brown Sugar":
					CTBrownSugar ();
					Destroy (other.gameObject);
					break;
				}
				break;
			case "Bakery":
				switch (other.gameObject.name) {
				case "Bread":
					CTBread ();
					Destroy (other.gameObject);
					break;
				case "Wafers":
					CTWafers ();
					Destroy (other.gameObject);
					break;
				case "Biscuit":
					CTBiscuit ();
					Destroy (other.gameObject);
					break;
				}
				break;
			case "Loom":
				switch (other.gameObject.name) {
				case "Smack":
					CTSmack ();
					Destroy (other.gameObject);
					break;
				case "Beanie":
					CTBeanie ();
					Destroy (other.gameObject);
					break;
				case "Sweater":
					CTSweater ();
					Destroy (other.gameObject);
					break;
				}
				break;
			case "DailyMaker":
				switch (other.gameObject.name) {
				case "Cream":
					CTCream ();
					Destroy (other.gameObject);
					break;
				case "Cheese":
					CTCheese ();
					Destroy (other.gameObject);
					break;
				case "Butter":
					CTButter ();
					Destroy (other.gameObject);
					break;
				}
				break;
			case "PieMaker":
				switch (other.gameObject.name) {
				case "Cake 1":
					CTCake1 ();
					Destroy (other.gameObject);
					break;
				case "Cake 2":
					CTCake2 ();
					Destroy (other.gameObject);
					break;
				case "Cake 3":
					CTCake3 ();
					Destroy (other.gameObject);
					break;
				}
				break;
			case "PopcornCart":
				switch (other.gameObject.name) {
				case "Popcorn 1":
					CTPopcorn1 ();
					Destroy (other.gameObject);
					break;
				case "Popcorn 2":
					CTPopcorn2 ();
					Destroy (other.gameObject);
					break;
				}
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Writes the product into the slot the recipe just claimed with prossed++. Only the first job
	/// (prossed 0) starts the clock; later jobs wait until Delay shifts them to the head.
	/// </summary>
	private void Recieve (string nFood){
		isState = true;
		processFodd [prossed] = nFood;
		animator.SetBool ("Run", true);
		wait.ChangedReceive (this.gameObject,processFodd,numberOStart);
		if(prossed == 0){
			ProcessedWait ();
		}
	}

	/// <summary>
	/// Starts the clock for the head job using its product's minutes; an unknown or empty name
	/// leaves totalTime and timeStart unchanged.
	/// </summary>
	private void ProcessedWait(){
		switch (processFodd [0]) {
		case "Chicken Feed":
			StartMakeFood (timeGa);
			break;
		case "Cow Feed":
			StartMakeFood (timeBo);
			break;
		case "Pig Feed":
			StartMakeFood (timeLon);
			break;
		case "Goat Feed":
			StartMakeFood (timeDe);
			break;
		case "Rabbit Feed":
			StartMakeFood (timeTho);
			break;
		case "Sheep Feed":
			StartMakeFood (timeCuu);
			break;
		case "Fish Feed":
			StartMakeFood (timeCa);
			break;
		case "Molasses":
			StartMakeFood (timeMolasses);
			break;
		case "White Sugar":
			StartMakeFood (timeWhiteSugar);
			break;
		case "Brown Sugar":
			StartMakeFood (timeBrownSugar);
			break;
		case "Cream":
			StartMakeFood (timeCream);
			break;
		case "Cheese":
			StartMakeFood (timeCheese);
			break;
		case "Butter":
			StartMakeFood (timeButter);
			break;
		case "Bread":
			StartMakeFood (timeBread);
			break;
		case "Wafers":
			StartMakeFood (timeWafers);
			break;
		case "Biscuit":
			StartMakeFood (timeBiscuit);
			break;
		case "Smack":
			StartMakeFood (timeSmack);
			break;
		case "Beanie":
			StartMakeFood (timeBeanie);
			break;
		case "Sweater":
			StartMakeFood (timeSweater);
			break;
		case "Cake 1":
			StartMakeFood (timeCake1);
			break;
		case "Cake 2":
			StartMakeFood (timeCake2);
			break;
		case "Cake 3":
			StartMakeFood (timeCake3);
			break;
		case "Popcorn 1":
			StartMakeFood (timePopcorn1);
			break;
		case "Popcorn 2":
			StartMakeFood (timePopcorn2);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Moves the newest finished good into BreedManager: each feed adds 3 to its counter and every
	/// other product adds 1. The switch reads completedFood[count], the same value OnMouseUp passes
	/// in.
	/// </summary>
	private void HarvestFood(string nameFood){
		switch (completedFood [count]) {
	case "Chicken Feed":
			breed.taga = breed.taga + 3;
		break;
	case "Cow Feed":
			breed.tabo = breed.tabo + 3;
		break;
	case "Pig Feed":
			breed.talon = breed.talon + 3;
		break;
	case "Goat Feed":
			breed.tade = breed.tade + 3;
		break;
	case "Rabbit Feed":
			breed.tatho = breed.tatho + 3;
		break;
	case "Sheep Feed":
			breed.tacuu = breed.tacuu + 3;
		break;
	case "Fish Feed":
			breed.taca = breed.taca + 3;
		break;
	case "Molasses":
			breed.molasses = breed.molasses + 1;
		break;
	case "White Sugar":
			breed.whitesugar = breed.whitesugar + 1;
		break;
	case "Brown Sugar":
			breed.brownsugar = breed.brownsugar + 1;
		break;
	case "Cream":
			breed.cream = breed.cream + 1;
		break;
	case "Cheese":
			breed.cheese = breed.cheese + 1;
		break;
	case "Butter":
			breed.butter = breed.butter + 1;
		break;
	case "Bread":
			breed.bread = breed.bread + 1;
		break;
	case "Wafers":
			breed.wafers = breed.wafers + 1;
		break;
	case "Biscuit":
			breed.biscuit = breed.biscuit + 1;
		break;
	case "Smack":
			breed.smack = breed.smack + 1;
		break;
	case "Beanie":
			breed.beanie = breed.beanie + 1;
		break;
	case "Sweater":
			breed.sweater = breed.sweater + 1;
		break;
	case "Cake 1":
			breed.cake1 = breed.cake1 + 1;
		break;
	case "Cake 2":
			breed.cake2 = breed.cake2 + 1;
		break;
	case "Cake 3":
			breed.cake3 = breed.cake3 + 1;
		break;
	case "Popcorn 1":
			breed.popcorn1 = breed.popcorn1 + 1;
		break;
	case "Popcorn 2":
			breed.popcorn2 = breed.popcorn2 + 1;
		break;
	default:
		break;
		}
		Singleton<FlashItem>.Instance.FlashHavert(this.transform.position,completedFood[count]);
		// Child count + 1 is taken as the newest good's visual. This relies on exactly one child
		// ahead of the goods, each added by CloneFood in count order.
		Destroy (gameObject.transform.GetChild (count + 1).gameObject);
		// Clearing the slot and decrementing leaves count on the next newest good, or at -1 when
		// none remain.
		completedFood [count] = string.Empty;
		count--;
	}

	/// <summary>
	/// time is in minutes; the clock restarts now and TimeEnd shows the remaining time at once.
	/// </summary>
	private void StartMakeFood(int time){
		totalTime = time * 60;
		timeStart = System.DateTime.Now;
		CaculatedTime ();
		TimeEnd (totalTime / 60);
	}

	/// <summary>
	/// Whole seconds from timeStart to now, summed from the TimeSpan components, so milliseconds
	/// are dropped: 1 day 2 h 3 min 4.9 s gives 86400 + 7200 + 180 + 4 = 93784. A timeStart in the
	/// future gives a negative result.
	/// </summary>
	private int CaculatedTime(){
		DateTime dt = System.DateTime.Now;
		Int64 startBinary = Convert.ToInt64(timeStart.ToBinary().ToString());
		DateTime time = System.DateTime.FromBinary(startBinary);
		TimeSpan ts = dt.Subtract(time);

		int elapsed = ts.Days * 24 * 3600 + ts.Hours * 3600 + ts.Minutes * 60 + ts.Seconds;
		return elapsed;
	}

	/// <summary>
	/// Polled every frame while running. Once the head job has run past totalTime, it moves the job
	/// to completedFood and advances the queue; with five goods waiting it holds until one is
	/// collected.
	/// </summary>
	private void Delay(){
		CaculatedTime ();
		// count < 4 keeps completedFood within five slots. When it is full, the finished job stays
		// at the head and isState stays true until a harvest frees a slot.
		if (CaculatedTime () > totalTime && count < 4) {
			isState = false;
			count++;
			completedFood [count] = processFodd [0];
			AddFoodStorage (processFodd [0]);
			prossed--;
			// The next job's clock starts now, not at the moment the previous job was due, so time
			// that passed while storage was full is not credited.
			timeStart = System.DateTime.Now;
			for (int i = 0; i < 5; i++) {
				if (i == 4) {
					processFodd [i] = string.Empty;
					timeFood [i] = 0;
				} else {
					processFodd [i] = processFodd [i + 1];
					timeFood [i] = timeFood [i + 1];
				}
			}
			// An empty head leaves isState false, so Update stops polling until Recieve queues
			// another job.
			if (processFodd [0] == null || processFodd [0] == string.Empty) {
				animator.SetBool ("Run", false);
				wait.ChangedReceive (this.gameObject,processFodd,numberOStart);
			} else {
				// The next job is already in slot 0: restart the clock for it.
				isState = true;
				ProcessedWait ();
				wait.ChangedReceive (this.gameObject,processFodd,numberOStart);
			}
		}
	}

	/// <summary>
	/// Draws a finished good only for known product names; any other name, including an empty slot
	/// read during LoadStart, draws nothing.
	/// </summary>
	private void AddFoodStorage(string nameFood){
		switch (nameFood) {
		case "Chicken Feed":
			CloneFood ("Chicken Feed");
			break;
		case "Cow Feed":
			CloneFood ("Cow Feed");
			break;
		case "Pig Feed":
			CloneFood ("Pig Feed");
			break;
		case "Goat Feed":
			CloneFood ("Goat Feed");
			break;
		case "Rabbit Feed":
			CloneFood ("Rabbit Feed");
			break;
		case "Sheep Feed":
			CloneFood ("Sheep Feed");
			break;
		case "Fish Feed":
			CloneFood ("Fish Feed");
			break;
		case "Molasses":
			CloneFood ("Molasses");
			break;
		case "White Sugar":
			CloneFood ("White Sugar");
			break;
		case "Brown Sugar":
			CloneFood ("Brown Sugar");
			break;
		case "Cream":
			CloneFood ("Cream");
			break;
		case "Cheese":
			CloneFood ("Cheese");
			break;
		case "Butter":
			CloneFood ("Butter");
			break;
		case "Bread":
			CloneFood ("Bread");
			break;
		case "Wafers":
			CloneFood ("Wafers");
			break;
		case "Biscuit":
			CloneFood ("Biscuit");
			break;
		case "Smack":
			CloneFood ("Smack");
			break;
		case "Beanie":
			CloneFood ("Beanie");
			break;
		case "Sweater":
			CloneFood ("Sweater");
			break;
		case "Cake 1":
			CloneFood ("Cake 1");
			break;
		case "Cake 2":
			CloneFood ("Cake 2");
			break;
		case "Cake 3":
			CloneFood ("Cake 3");
			break;
		case "Popcorn 1":
			CloneFood ("Popcorn 1");
			break;
		case "Popcorn 2":
			CloneFood ("Popcorn 2");
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Instantiates the shared Food prefab from Resources, names it after the product and parents
	/// it to the machine at position[count]. count must already index the new slot, which is why
	/// callers increment it first.
	/// </summary>
	private void CloneFood(string name){
		GameObject food = Instantiate (Resources.Load ("Prefabs/Item/Food")) as GameObject;
		food.name = name;
		food.transform.parent = gameObject.transform;
		food.transform.localPosition = position [count];
	}

	/// <summary>
	/// minute is the head job's length. The end moment is timeStart plus minute, and timeEnd is the
	/// whole seconds from now to that moment; it goes to plan.MayMoc together with totalTime and
	/// the head product.
	/// </summary>
	public void TimeEnd(int minute){
		DateTime star = timeStart.AddMinutes (minute);
		DateTime dt = System.DateTime.Now;
		TimeSpan ts = star.Subtract (dt);
		timeEnd = ts.Days * 24 * 60 * 60 + ts.Hours * 60 * 60 + ts.Minutes * 60 + ts.Seconds;
		plan.MayMoc (gameObject,processFodd[0],timeEnd, totalTime,true,2,new UnityEngine.Vector2(transform.position.x - 1.5f, transform.position.y + 2));
	}

	/// <summary>
	/// Raises numberOStart, allowing one more queued job, and refreshes the queue display.
	/// </summary>
	public void ChangedOStart(){
		numberOStart++;
		wait.ChangedReceive (this.gameObject, processFodd,numberOStart);
	}

	/// <summary>
	/// Stores minutes at the slot prossed already points to, so recipes must increment prossed
	/// before calling it.
	/// </summary>
	private void UpdatetimeArray(int time){
		timeFood [prossed] = time;
	}

	/// <summary>
	/// The recipe methods share one pattern. If the managers hold enough ingredients, they claim
	/// the next slot, spend the ingredients, store the minutes and hand the product to Recieve.
	/// Otherwise they pass the amounts still needed to buy.SelectFood.
	/// </summary>
	private void CTThucAnGa(){
		if (crop.numberNgo >= 2) {
			prossed++;
			crop.numberNgo = crop.numberNgo-2;
			UpdatetimeArray (timeGa);
			Recieve ("Chicken Feed");
		} else {
			buy.SelectFood ("Corn", 2 - crop.numberNgo, "Null", 0);
		}
	}

	private void CTThucAnBo(){
		if (crop.numberNgo >= 2 && crop.numberDauTuong >= 1) {
			prossed++;
			crop.numberNgo = crop.numberNgo-2;
			crop.numberDauTuong = crop.numberDauTuong - 1;
			UpdatetimeArray (timeBo);
			Recieve ("Cow Feed");
		} else {
			// Example: with 1 numberNgo and 0 numberDauTuong this asks for Corn 1 and Soybean 1;
			// Math.Max keeps the first amount at 0 when enough is held.
			buy.SelectFood ("Corn", Math.Max (0, 2 - crop.numberNgo), "Soybean", 1);
		}
	}

	private void CTThucAnLon(){
		if (crop.numberNgo >= 2 && crop.numberCaRot >= 2) {
			prossed++;
			crop.numberNgo = crop.numberNgo-2;
			crop.numberCaRot = crop.numberCaRot-2;
			UpdatetimeArray (timeLon);
			Recieve ("Pig Feed");
		} else {
			buy.SelectFood ("Corn", Math.Max (0, 2 - crop.numberNgo), "Carrot", 2 - crop.numberCaRot);
		}
	}

	private void CTThucAnDe(){
		if (crop.numberNgo >= 3 && crop.numberMia >= 2) {
			prossed++;
			crop.numberNgo = crop.numberNgo-3;
			crop.numberMia = crop.numberMia-2;
			UpdatetimeArray (timeDe);
			Recieve ("Goat Feed");
		} else {
			buy.SelectFood ("Corn", Math.Max (0, 3 - crop.numberNgo), "Sugarcane", 2 - crop.numberMia);
		}
	}

	private void CTThucAnTho(){
		if (crop.numberCaRot >= 3) {
			prossed++;
			crop.numberCaRot = crop.numberCaRot-3;
			UpdatetimeArray (timeTho);
			Recieve ("Rabbit Feed");
		} else {
			buy.SelectFood ("Carrot", 3 - crop.numberCaRot, "Null", 0);
		}
	}

	private void CTThucAnCuu(){
		if (crop.numberLuaMi >= 4 && crop.numberNgo >= 2) {
			prossed++;
			crop.numberLuaMi = crop.numberLuaMi-4;
			crop.numberNgo = crop.numberNgo-2;
			UpdatetimeArray (timeCuu);
			Recieve ("Sheep Feed");
		} else {
			buy.SelectFood ("Wheat", Math.Max (0, 4 - crop.numberLuaMi), "Corn", 2 - crop.numberNgo);
		}
	}

	private void CTThucAnCa(){
		if (crop.numberLuaMi >= 2 && crop.numberNgo >= 2) {
			prossed++;
			crop.numberLuaMi = crop.numberLuaMi-2;
			crop.numberNgo = crop.numberNgo-2;
			UpdatetimeArray (timeCa);
			Recieve ("Fish Feed");
		} else {
			buy.SelectFood ("Wheat", Math.Max (0, 2 - crop.numberLuaMi), "Corn", 2 - crop.numberNgo);
		}
	}



	/// <summary>
	/// Sugar mill recipes spend numberMia: 2 for Molasses and 3 for either sugar.
	/// </summary>
	private void CTMolasses(){
		if (crop.numberMia >= 2) {
			prossed++;
			crop.numberMia = crop.numberMia-2;
			UpdatetimeArray (timeMolasses);
			Recieve ("Molasses");
		} else {
			buy.SelectFood ("Sugarcane", 2 - crop.numberMia, "Null",0);
		}
	}

	private void CTWhiteSugar(){
		if (crop.numberMia >= 3) {
			prossed++;
			crop.numberMia = crop.numberMia-3;
			UpdatetimeArray (timeWhiteSugar);
			Recieve ("White Sugar");
		} else {
			buy.SelectFood ("Sugarcane", 3 - crop.numberMia, "Null",0);
		}
	}

	private void CTBrownSugar(){
		if (crop.numberMia >= 3) {
			prossed++;
			crop.numberMia = crop.numberMia-3;
			UpdatetimeArray (timeBrownSugar);
			Recieve ("Brown Sugar");
		} else {
			buy.SelectFood ("Sugarcane", 3 - crop.numberMia, "Null",0);
		}
	}

	/// <summary>
	/// Dairy recipes each spend one breed.suabo; when none is held they ask for a Dairy Cow.
	/// </summary>
	private void CTCream(){
		if (breed.suabo >= 1) {
			prossed++;
			breed.suabo = breed.suabo-1;
			UpdatetimeArray (timeCream);
			Recieve ("Cream");
		} else {
			buy.SelectFood ("Dairy Cow", 1,"Null",0);
		}
	}

	private void CTCheese(){
		if (breed.suabo >= 1) {
			prossed++;
			breed.suabo = breed.suabo-1;
			UpdatetimeArray (timeCheese);
			Recieve ("Cheese");
		} else {
			buy.SelectFood ("Dairy Cow", 1,"Null",0);
		}
	}

	private void CTButter(){
		if (breed.suabo >= 1) {
			prossed++;
			breed.suabo = breed.suabo-1;
			UpdatetimeArray (timeButter);
			Recieve ("Butter");
		} else {
			buy.SelectFood ("Dairy Cow", 1,"Null",0);
		}
	}

	/// <summary>
	/// Loom recipes spend breed.longcuu: one for Smack, two for Beanie or Sweater.
	/// </summary>
	private void CTSmack(){
		if (breed.longcuu >= 1) {
			prossed++;
			breed.longcuu = breed.longcuu-1;
			UpdatetimeArray (timeSmack);
			Recieve ("Smack");
		} else {
			buy.SelectFood ("Fleece", 1,"Null",0);
		}
	}

	private void CTBeanie(){
		if (breed.longcuu >= 2) {
			prossed++;
			breed.longcuu = breed.longcuu - 2;
			UpdatetimeArray (timeBeanie);
			Recieve ("Beanie");
		} else {
			buy.SelectFood ("Fleece", 2- breed.longcuu,"Null",0);
		}
	}

	private void CTSweater(){
		if (breed.longcuu >= 2) {
			prossed++;
			breed.longcuu = breed.longcuu - 2;
			UpdatetimeArray (timeSweater);
			Recieve ("Sweater");
		} else {
			buy.SelectFood ("Fleece", 2- breed.longcuu,"Null",0);
		}
	}

	private void CTBread(){
		if (crop.numberLuaMi >= 2) {
			prossed++;
			crop.numberLuaMi = crop.numberLuaMi-2;
			UpdatetimeArray (timeBread);
			Recieve ("Bread");
		} else {
			buy.SelectFood ("Wheat", 2- crop.numberLuaMi,"Null",0);
		}
	}

	/// <summary>
	/// Wafers and Biscuit both take 2 numberLuaMi and 1 breed.trungga and differ only in time.
	/// </summary>
	private void CTWafers(){
		if (crop.numberLuaMi >= 2 && breed.trungga >= 1) {
			prossed++;
			crop.numberLuaMi = crop.numberLuaMi-2;
			breed.trungga = breed.trungga-1;
			UpdatetimeArray (timeWafers);
			Recieve ("Wafers");
		} else {
			buy.SelectFood ("Wheat", Math.Max (0, 2- crop.numberLuaMi),"Egg",1);
		}
	}

	private void CTBiscuit(){
		if (crop.numberLuaMi >= 2 && breed.trungga >= 1) {
			prossed++;
			crop.numberLuaMi = crop.numberLuaMi-2;
			breed.trungga = breed.trungga-1;
			UpdatetimeArray (timeBiscuit);
			Recieve ("Biscuit");
		} else {
			buy.SelectFood ("Wheat", Math.Max (0, 2- crop.numberLuaMi),"Egg",1);
		}
	}

	/// <summary>
	/// The three cakes share one recipe, 3 numberLuaMi and 1 numberMia, and differ only in time.
	/// </summary>
	private void CTCake1(){
		if (crop.numberLuaMi >= 3 && crop.numberMia >= 1) {
			prossed++;
			crop.numberLuaMi = crop.numberLuaMi-3;
			crop.numberMia = crop.numberMia-1;
			UpdatetimeArray (timeCake1);
			Recieve ("Cake 1");
		} else {
			buy.SelectFood ("Wheat", Math.Max (0, 3- crop.numberLuaMi),"Sugarcane",1);
		}
	}

	private void CTCake2(){
		if (crop.numberLuaMi >= 3 && crop.numberMia >= 1) {
			prossed++;
			crop.numberLuaMi = crop.numberLuaMi - 3;
			crop.numberMia = crop.numberMia - 1;
			UpdatetimeArray (timeCake2);
			Recieve ("Cake 2");
		} else {
			buy.SelectFood ("Wheat", Math.Max (0, 3- crop.numberLuaMi),"Sugarcane",1);
		}
	}

	private void CTCake3(){
		if (crop.numberLuaMi >= 3 && crop.numberMia >= 1) {
			prossed++;
			crop.numberLuaMi = crop.numberLuaMi-3;
			crop.numberMia = crop.numberMia-1;
			UpdatetimeArray (timeCake3);
			Recieve ("Cake 3");
		} else {
			buy.SelectFood ("Wheat", Math.Max (0, 3- crop.numberLuaMi),"Sugarcane",1);
		}
	}

	/// <summary>
	/// Popcorn 1 takes 3 numberNgo; Popcorn 2 takes 5.
	/// </summary>
	private void CTPopcorn1(){
		if (crop.numberNgo >= 3) {
			prossed++;
			crop.numberNgo = crop.numberNgo-3;
			UpdatetimeArray (timePopcorn1);
			Recieve ("Popcorn 1");
		} else {
			buy.SelectFood ("Corn", 3- crop.numberNgo,"Null",0);
		}
	}

	private void CTPopcorn2(){
		if (crop.numberNgo >= 5) {
			prossed++;
			crop.numberNgo = crop.numberNgo-5;
			UpdatetimeArray (timePopcorn2);
			Recieve ("Popcorn 2");
		} else {
			buy.SelectFood ("Corn", 5- crop.numberNgo,"Null",0);
		}
	}

	/// <summary>
	/// Pushes timeStart back 10 days, 864000 seconds against a longest job of 120 minutes (7200 s).
	/// While the machine is running, the next Delay poll therefore sees the head job as due and
	/// completes it if fewer than five goods are waiting.
	/// </summary>
	public void Finished(){
		timeStart = timeStart.AddDays (-10);
	}
}
