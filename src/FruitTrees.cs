/*
 * Grows a fruit tree whose object name selects a growth time in minutes, showing one of four
 * sprites as the seconds since timeStart pass each third of that time. On ripening, Finish shows
 * child 0 and sets state, which stops the growth updates. A mouse release, when
 * UiControl.isCheckUI is clear, sends the remaining and total seconds to Plan.FruitTree before the
 * tree ripens. After it ripens, the same release harvests instead: 5 go to the matching
 * CropManager counter, child 0 is hidden and the timer restarts.
 */
using UnityEngine;
using System;

public class FruitTrees : MonoBehaviour {
	/// <summary>
	/// Growth times in minutes; Update multiplies them by 60, so 900 minutes becomes 54000 seconds.
	/// </summary>
	private int timeTao=900;
	private int timeAnhDao=1200;
	private int timeMamXoi=1440;
	private int timeCacoa=2160;
	private int timeCaphe=4320;

	
	private DateTime currentDate;
	private DateTime oldDate;
	public int timeEnd;
	public int totalTime;
	
	public Sprite[] spriteApply;
	public Sprite[] spriteRaspbeny;
	public Sprite[] spriteBlacbeny;
	public Sprite[] spriteCocao;
	public Sprite[] spriteCoffe;

	
	private SpriteRenderer spriteRender;
	public DateTime timeStart;
	
	private Plan plan;
	private bool state;
	/// <summary>
	/// When this is already true at Start, the existing timeStart is kept instead of being reset to
	/// now.
	/// </summary>
	public bool isStart;
	// Use this for initialization
	void Start () {
		if(!isStart)
		{
			timeStart = DateTime.Now;
			isStart = true;
		}
		
		spriteRender = GetComponent<SpriteRenderer>();

		plan = Singleton<Plan>.Instance;
	}
	
	// Update is called once per frame
	void Update () {
		// state is set once the tree is ripe and cleared by the harvest; while set, a click harvests.
		if(!state){
		switch (gameObject.name)
		{
		case "AppleTree":
			// totalTime must be set before the sprite check, because TimeEnd here does not set it.
			totalTime = timeTao*60;
			TrongApply(CaculatedTime());
			TimeEnd(timeTao);
			break;
		case "RaspbenyTree":
			totalTime = timeAnhDao*60;
			TrongRaspbeny(CaculatedTime());
			TimeEnd(timeAnhDao);
			break;
		case "BlacbenyTree":
			totalTime = timeMamXoi*60;
			TrongBlacbeny(CaculatedTime());
			TimeEnd(timeMamXoi);
			break;
		case "CocoaTree":
			totalTime = timeCacoa*60;
			TrongCocao(CaculatedTime());
			TimeEnd(timeCacoa);
			break;
		case "CoffeeTree":
			totalTime = timeCaphe*60;
			TrongCoffe(CaculatedTime());
			TimeEnd(timeCaphe);
			break;
		}
	}
	}
	
	void OnMouseUp()
	{
		if(!Singleton<UiControl>.Instance.isCheckUI)
		{
			if(!state)
			{
				// Passes the seconds left and the total seconds for this tree, along with 1 and 3.
				plan.FruitTree(gameObject,timeEnd,totalTime,1,3);
			}
			else
			{
				ThuHoach();
			}
		}
	}
	
	/// <summary>
	/// Caculateds the time.
	/// </summary>
	/// <returns>The time.</returns>
	int CaculatedTime()
	{
		
		currentDate = System.DateTime.Now;
		long startBinary = Convert.ToInt64(timeStart.ToBinary().ToString());
		DateTime newDate = DateTime.FromBinary(startBinary);
		TimeSpan span = currentDate.Subtract(newDate);
		int total = span.Days*24*3600 + span.Hours*3600 + span.Minutes*60 + span.Seconds;
		return total;
	}
	
	public void TimeEnd(int minute)
	{
		DateTime time = timeStart.AddMinutes(minute);
		DateTime currentDate = System.DateTime.Now;
		TimeSpan span = time.Subtract(currentDate);
		// Unlike FoodPlant.TimeEnd, this leaves totalTime to Update.
		timeEnd = span.Days*24*60*60 + span.Hours*60*60 + span.Minutes*60+span.Seconds;
	}
	
	/// <summary>
	/// Example for the apple tree, totalTime 54000: up to 18000 s shows sprite 0, up to 36000
	/// sprite 1, up to 54000 sprite 2, and beyond that sprite 3 plus Finish. The arrays need four
	/// sprites.
	/// </summary>
	void TrongApply(int time)
	{	
		if(time >= 0)
		{
			spriteRender.sprite = spriteApply[0];
		}
		if(time > (totalTime)/3)
		{
			spriteRender.sprite = spriteApply[1];
		}
		if(time > (totalTime)*2/3)
		{
			spriteRender.sprite = spriteApply[2];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteApply[3];
			Debug.Log ("tao");
			Finish();
		}
	}
	void TrongRaspbeny(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteRaspbeny[0];
		}
		if(time > (totalTime)/3)
		{
			spriteRender.sprite = spriteRaspbeny[1];
		}
		if(time > (totalTime)*2/3)
		{
			spriteRender.sprite = spriteRaspbeny[2];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteRaspbeny[3];
			Finish();
		}
	}
	
	void TrongBlacbeny(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteBlacbeny[0];
		}
		if(time > (totalTime)/3)
		{
			spriteRender.sprite = spriteBlacbeny[1];
		}
		if(time > (totalTime)*2/3)
		{
			spriteRender.sprite = spriteBlacbeny[2];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteBlacbeny[3];
			Finish();
		}
	}
	void TrongCocao(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteCocao[0];
		}
		if(time > (totalTime)/3)
		{
			spriteRender.sprite = spriteCocao[1];
		}
		if(time > (totalTime)*2/3)
		{
			spriteRender.sprite = spriteCocao[2];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteCocao[3];
			Finish();
		}
	}
	void TrongCoffe(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteCoffe[0];
		}
		if(time > (totalTime)/3)
		{
			spriteRender.sprite = spriteCoffe[1];
		}
		if(time > (totalTime)*2/3)
		{
			spriteRender.sprite = spriteCoffe[2];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteCoffe[3];
			Finish();
		}
	}
	
	/// <summary>
	/// Setting state halts Update's growth checks, so Finish runs once per ripening.
	/// </summary>
	void Finish()
	{
		gameObject.transform.GetChild(0).gameObject.SetActive(true);
		state = true;
	}
	
	public void Finished()
	{

		// Ten days is 14400 minutes, more than the longest time of 4320, so the next Update ripens
		// the tree.
		timeStart  = timeStart.AddDays(-10);
	}
	
	void ThuHoach()
	{
		// Unlisted names add nothing but still hide child 0 and restart the timer.
		switch (gameObject.name)
		{
		case "AppleTree":
			Singleton<CropManager>.Instance.numberTao+=5 ;
			break;
		case "RaspbenyTree":
			Singleton<CropManager>.Instance.numberAnhDao+=5;
			break;
		case "BlacbenyTree":
			Singleton<CropManager>.Instance.numberManXoi+=5;
			break;
		case "CocoaTree":
			Singleton<CropManager>.Instance.numberCaCao+=5;
			break;
		case "CoffeeTree":
			Singleton<CropManager>.Instance.numberCaPhe+=5;
			break;
		}
		gameObject.transform.GetChild(0).gameObject.SetActive(false);
		state = false;
		// Restarting from now begins the next growth cycle at sprite 0.
		timeStart=DateTime.Now;
	}
}
