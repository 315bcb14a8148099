/*
 * Grows one planted crop: the object's name picks a duration in minutes, and each frame the
 * seconds since timeStart choose one of five sprites. Enabling the object resets timeStart to now
 * and caches its SpriteRenderer and the Dat on its parent. Once elapsed time passes the full
 * duration, the last sprite stays and Finish sets the parent Dat's statePlant on every frame.
 * Finished skips the wait by moving timeStart ten days back.
 */
using UnityEngine;
using System;

public class FoodPlant : MonoBehaviour {
	
	private DateTime currentDate;
	/// <summary>
	/// Seconds left until ripe, negative once the time has passed; TimeEnd sets it every frame.
	/// </summary>
	public int timeEnd;
	public int totalTime;
	
	public Sprite[] spriteLuaMi;
	public Sprite[] spriteCaRot;
	public Sprite[] spriteNgo;
	public Sprite[] spriteMia;
	public Sprite[] spriteOaiHuong;
	public Sprite[] spriteDauTuong;
	
	private SpriteRenderer spriteRender;
	public DateTime timeStart;

	private Dat dat;
	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Runs on every enable, so re-enabling an object restarts its growth from zero.
	/// </summary>
	void OnEnable () {
		spriteRender = transform.GetComponent<SpriteRenderer>();
		dat = transform.parent.GetComponent<Dat>();
		timeStart = DateTime.Now;
	}
	
	// Update is called once per frame
	void Update () {
		// Names not listed leave the sprite unchanged; TimeEnd must run first so totalTime is set
		// before the stage check.
		switch (transform.name)
		{
		case "Wheat":
			TimeEnd(5);
			TrongLuaMi(CaculatedTime());
			break;
		case "Sugarcane":
			TimeEnd(30);
			TrongMia(CaculatedTime());
			break;
		case "Corn":
			TimeEnd(20);
			TrongNgo(CaculatedTime());
			break;
		case "Soybean":
			TimeEnd(60);
			TrongDauTuong(CaculatedTime());
			break;
		case "Lavender":
			TimeEnd(180);
			TrongOaiHuong(CaculatedTime());
			break;
		case "Carrot":
			TimeEnd(15);
			TrongCaRot(CaculatedTime());
			break;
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
		// Whole elapsed seconds with the fraction dropped; for example, 1 min 5.7 s gives 65.
		int total = span.Days*24*3600 + span.Hours*3600 + span.Minutes*60 + span.Seconds;
		return total;
	}
	
	public void TimeEnd(int minute)
	{
		DateTime time = timeStart.AddMinutes(minute);
		DateTime currentDate = System.DateTime.Now;
		TimeSpan span = time.Subtract(currentDate);
		// Example: Wheat at 5 minutes, 2 minutes in, gives 180 seconds left and a totalTime of
		// 300.
		timeEnd = span.Days*24*60*60 + span.Hours*60*60 + span.Minutes*60+span.Seconds;
		totalTime = minute *60;
	}

	/// <summary>
	/// The checks run in rising order, so the last true one wins. With totalTime 300: 0-75 s shows
	/// sprite 0, 76-150 s sprite 1, 151-225 s sprite 2, 226-300 s sprite 3, and above 300 s sprite
	/// 4 plus Finish. Every sprite array needs five entries.
	/// </summary>
	void TrongLuaMi(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteLuaMi[0];
		}
		if(time > (totalTime)/4)
		{
			spriteRender.sprite = spriteLuaMi[1];
		}
		if(time > (totalTime)/2)
		{
			spriteRender.sprite = spriteLuaMi[2];
		}
		if(time > (totalTime)*3/4)
		{
			spriteRender.sprite = spriteLuaMi[3];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteLuaMi[4];
			Finish();
		}
	}

	/// <summary>
	/// Same quarter thresholds as TrongLuaMi, using spriteCaRot.
	/// </summary>
	void TrongCaRot(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteCaRot[0];
		}
		if(time > (totalTime)/4)
		{
			spriteRender.sprite = spriteCaRot[1];
		}
		if(time > (totalTime)/2)
		{
			spriteRender.sprite = spriteCaRot[2];
		}
		if(time > (totalTime)*3/4)
		{
			spriteRender.sprite = spriteCaRot[3];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteCaRot[4];
			Finish();
		}
	}

	void TrongNgo(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteNgo[0];
		}
		if(time > (totalTime)/4)
		{
			spriteRender.sprite = spriteNgo[1];
		}
		if(time > (totalTime)/2)
		{
			spriteRender.sprite = spriteNgo[2];
		}
		if(time > (totalTime)*3/4)
		{
			spriteRender.sprite = spriteNgo[3];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteNgo[4];
			Finish();
		}
	}

	void TrongMia(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteMia[0];
		}
		if(time > (totalTime)/4)
		{
			spriteRender.sprite = spriteMia[1];
		}
		if(time > (totalTime)/2)
		{
			spriteRender.sprite = spriteMia[2];
		}
		if(time > (totalTime)*3/4)
		{
			spriteRender.sprite = spriteMia[3];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteMia[4];
			Finish();
		}
	}

	void TrongDauTuong(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteDauTuong[0];
		}
		if(time > (totalTime)/4)
		{
			spriteRender.sprite = spriteDauTuong[1];
		}
		if(time > (totalTime)/2)
		{
			spriteRender.sprite = spriteDauTuong[2];
		}
		if(time > (totalTime)*3/4)
		{
			spriteRender.sprite = spriteDauTuong[3];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteDauTuong[4];
			Finish();
		}
	}

	void TrongOaiHuong(int time)
	{
		if(time >= 0)
		{
			spriteRender.sprite = spriteOaiHuong[0];
		}
		if(time > (totalTime)/4)
		{
			spriteRender.sprite = spriteOaiHuong[1];
		}
		if(time > (totalTime)/2)
		{
			spriteRender.sprite = spriteOaiHuong[2];
		}
		if(time > (totalTime)*3/4)
		{
			spriteRender.sprite = spriteOaiHuong[3];
		}
		if(time > (totalTime))
		{
			spriteRender.sprite = spriteOaiHuong[4];
			Finish();
		}
	}
	
	void Finish()
	{
		dat.statePlant = true;
	}
	
	public void Finished()
	{
		// Ten days is longer than the longest duration here, 180 minutes, so the next Update
		// reaches the final stage.
		timeStart  = timeStart.AddDays(-10);
		// Also clears UiControl.isCheckUI and calls Plan.UnLock.
		Singleton<UiControl>.Instance.isCheckUI = false;
		Singleton<Plan>.Instance.UnLock();
	}

}
