/*
 * Runs one farm animal through three states: hungry, eating on a timer, and ready to harvest.
 * Dragging the matching feed onto a hungry animal spends one unit from the shared BreedManager
 * stock and starts a countdown whose length depends on the animal. Update polls the clock while
 * the animal eats and switches to Finish when the time is up. In Finish it marks the parent Barns
 * as ready each frame, and dropping the harvest object adds one product if storage has room.
 */
using UnityEngine;
using System;

public class Animals : MonoBehaviour
{

	public GameObject dialog;

	enum State
	{
		Hunger,
		Worry,
		Finish
	}

	State state;
	public string stateEnum;
	Animator animator;

	public DateTime timeStart;
	DateTime currentDate;

	int timeEnd;



	/// <summary>
	/// Feeding durations in minutes. FeedAnimal multiplies them by timeca (60) to get seconds, so
	/// the cow's 40 becomes 2400 s. timeca is also the fish duration and the seconds-per-minute
	/// factor in the clock math.
	/// </summary>
	const int timeGa = 20;
	const int timeBo = 40;
	const int timeLon = 50;
	const int timeca = 60;
	const int timeTho = 80;
	const int timeCuu = 120;
	const int timeDe = 180;

	public int totalTime;


	Plan plan;
	CameraManager camera;
	BreedManager breed;
	BuyItemManager buy;
	GameManager game;
	UiControl ui;


	void Start ()
	{
		game = Singleton<GameManager>.Instance;
		ui = Singleton<UiControl>.Instance;
		camera = Singleton<CameraManager>.Instance;
		animator = GetComponent<Animator> ();
		plan = Singleton<Plan>.Instance;
		breed = Singleton<BreedManager>.Instance;
		buy = Singleton<BuyItemManager>.Instance;
		state = State.Hunger;
		Init ();
	}

	void OnEnable ()
	{
		Start ();
	}

	// Update is called once per frame
	void Update ()
	{
		stateEnum = "" + state;

		if (state == State.Worry) {
			CaculaterTime ();
		}
		if (state == State.Finish) {
			transform.parent.GetComponent<Barns> ().isState = true;
		}
	}

	void Init ()
	{
		// Start has already reset state to Hunger, and these checks override it from stateEnum. An
		// empty value counts as Hunger, and a value that matches none of the three names leaves
		// the animal in Hunger with no animation played.
		if (stateEnum == "Hunger" || stateEnum == string.Empty) {
			animator.Play ("Hunger");
			state = State.Hunger;
		}
		if (stateEnum == "Worry") {
			animator.Play ("Eat");
			state = State.Worry;
		}
		if (stateEnum == "Finish") {
			animator.Play ("Finish");
			state = State.Finish;
		}
	}

	//Control
	void OnMouseUp ()
	{
		if (!ui.isCheckUI) {
			switch (state) {
			case State.Hunger:
				plan.Animal (0, gameObject, 0, false, "Hunger", 0, new Vector2 (transform.position.x - 1.5f, transform.position.y + 2));
				break;
			case State.Worry:
				plan.Animal (timeEnd, gameObject, totalTime, true, "Eat", 5, new Vector2 (transform.position.x - 1.5f, transform.position.y + 2));
				Singleton<SoundManager>.Instance.Recive (gameObject.name, true);
				break;
			case State.Finish:
				Singleton<SoundManager>.Instance.Recive (gameObject.name, false);
				plan.Animal (0, gameObject, 1, false, "Finish", 0, new Vector2 (transform.position.x - 1.5f, transform.position.y + 2));
				break;
			default:
				break;
			}
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		// Feed is matched by the colliding object's name, and each Feed method also checks this
		// animal's own name, so chicken feed dropped on a cow does nothing.
		if (state == State.Hunger) {
			switch (other.name) {
			case ConstGame.TA_GA:
				FeedChicken ();
				break;
			case ConstGame.TA_BO:
				FeedCow ();
				break;
			case ConstGame.TA_LON:
				FeedPigsty ();
				break;
			case ConstGame.TA_DE:
				FeedGoat ();
				break;
			case ConstGame.TA_THO:
				FeedRabbit ();
				break;
			case ConstGame.TA_CUU:
				FeedSheep ();
				break;
			case ConstGame.TA_CA:
				FeedFish ();
				break;
			default:
				break;
			}
		}

		// Harvesting needs the object named ThuHoach and free storage. breed.stateStorage is true
		// while the stored total is below capacity; otherwise the storage board opens with a
		// fading Full warehouse message.
		if (state == State.Finish && other.gameObject.name == "ThuHoach") {
			if (breed.stateStorage) {
				//Harvert
				HarvestFoodFeed ();
			} else {
				breed.ShowBreedBoard ();
				dialog.SetActive (true);
				dialog.gameObject.GetComponent<Dialog> ().name = "Full warehouse";
			}
		}
	}

	void FeedAnimal (int time)
	{
		if (state == State.Hunger) {
			state = State.Worry;
			timeStart = System.DateTime.Now;
			totalTime = time * timeca;
			animator.SetTrigger ("Eat");
			plan.Animal (totalTime - 2, gameObject, totalTime, true, "Eat", 5, new Vector2 (transform.position.x - 1.5f, transform.position.y + 2));
		}
	}

	void CaculaterTime ()
	{
		TimeEnd (totalTime / timeca);
		currentDate = System.DateTime.Now;
		long startBinary = Convert.ToInt64 (timeStart.ToBinary ().ToString ());
		System.DateTime timeCoutinue = System.DateTime.FromBinary (startBinary);
		TimeSpan difference = currentDate.Subtract (timeCoutinue);
		// Elapsed whole seconds, with timeca used as 60 seconds per minute: 1 h 2 min 5 s gives
		// 3600 + 120 + 5 = 3725. The state flips only when this is strictly greater than
		// totalTime.
		int elapsed = difference.Days * 24 * 3600 + difference.Hours * 3600 + difference.Minutes * timeca + difference.Seconds;
		if (elapsed > totalTime) {
			state = State.Finish;
			animator.SetTrigger ("Finish");
		}
	}

	void HarvestFoodFeed ()
	{
		// Resets to Hunger and clears the barn flag before counting the product, so a name with no
		// case still resets the animal.
		state = State.Hunger;
		transform.parent.GetComponent<Barns> ().isState = false;
		switch (gameObject.name) {
		case ConstGame.GA:
			breed.trungga++;
			break;
		case ConstGame.BO:
			breed.suabo++;
			break;
		case ConstGame.LON:
			breed.thitlon++;
			break;
		case ConstGame.DE:
			breed.suade++;
			break;
		case ConstGame.THO:
			breed.thittho++;
			break;
		case ConstGame.CUU:
			breed.longcuu++;
			break;
		case ConstGame.CA:
			breed.ca++;
			break;
		default:
			break;
		}

		Singleton<FlashItem>.Instance.FlashHavert (transform.position, gameObject.name);
		animator.SetTrigger ("Hunger");
	}

	/// <summary>
	/// Turns the timer back into minutes (totalTime / timeca) and stores the seconds left until
	/// timeStart plus that many minutes. A 20 min chicken fed 5 min ago gives 900, and the value
	/// goes negative once the time has passed.
	/// </summary>
	void TimeEnd (int time)
	{
		DateTime time1 = timeStart.AddMinutes (time);
		DateTime time2 = DateTime.Now;
		TimeSpan difference = time1.Subtract (time2);
		timeEnd = difference.Days * 24 * 3600 + difference.Hours * 3600 + difference.Minutes * timeca + difference.Seconds;
	}

	void FeedChicken ()
	{
		// Each Feed method follows the same pattern: with stock, it starts the timer and spends
		// one unit; without stock, it opens the buy dialog for that feed.
		if (gameObject.name == ConstGame.GA) {
			if (breed.taga > 0) {
				FeedAnimal (timeGa);
				breed.taga--;
			} else {
				buy.SelectFood (ConstGame.L_TA_GA, 1, "Null", 0);
			}
		}
	}

	void FeedCow ()
	{
		if (gameObject.name == ConstGame.BO) {
			if (breed.tabo > 0) {
				FeedAnimal (timeBo);
				breed.tabo--;
			} else {
				buy.SelectFood (ConstGame.L_TA_BO, 1, "Null", 0);
			}
		}
	}

	void FeedGoat ()
	{
		if (gameObject.name == ConstGame.DE) {
			if (breed.tade > 0) {
				FeedAnimal (timeDe);
				breed.tade--;
			} else {
				buy.SelectFood (ConstGame.L_TA_DE, 1, "Null", 0);
			}
		}
	}

	void FeedPigsty ()
	{
		if (gameObject.name == ConstGame.LON) {
			if (breed.talon > 0) {
				FeedAnimal (timeLon);
				breed.talon--;
			} else {
				buy.SelectFood (ConstGame.L_TA_LON, 1, "Null", 0);
			}
		}

	}

	void FeedSheep ()
	{
		if (gameObject.name == ConstGame.CUU) {
			if (breed.tacuu > 0) {
				FeedAnimal (timeCuu);
				breed.tacuu--;
			} else {
				buy.SelectFood (ConstGame.L_TA_CUU, 1, "Null", 0);
			}
		}
	}

	void FeedRabbit ()
	{
		if (gameObject.name == ConstGame.THO) {
			if (breed.tatho > 0) {
				FeedAnimal (timeTho);
				breed.tatho--;
			} else {
				buy.SelectFood (ConstGame.L_TA_THO, 1, "Null", 0);
			}
		}
	}

	void FeedFish ()
	{
		if (gameObject.name == ConstGame.CA) {
			if (breed.taca > 0) {
				FeedAnimal (timeca);
				breed.taca--;
			} else {
				buy.SelectFood (ConstGame.L_TA_CA, 1, "Null", 0);
			}
		}
	}

	public void Finished ()
	{
		// Moves the start ten days back, so the next Worry Update sees an elapsed time far beyond
		// the longest duration here (180 × 60 = 10800 s) and switches to Finish.
		timeStart = timeStart.AddDays (-10);
	}
}
