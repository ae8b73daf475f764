/*
 * Runs one timed taxi level. Start freezes time behind a message box, reads the saved level
 * number, enables only that level's object and sets its countdown; OkBtn starts time again. Each
 * frame Update redraws the timer and passenger labels and counts down, and at zero the game-over
 * path waits two seconds and freezes the scene. levelComplete checks the level's pickup count and
 * the checkpoint flag, then shows the win text, awards coins and stars, and adds score and
 * distance to totals saved in PlayerPrefs, once per run. PlayerPrefs also holds the music and
 * sound switches read by musicControls and click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;
using EVP;

public class GameController : MonoBehaviour {
	/// <summary>
	/// Found in Start on the object named "Taxi"; AccelPlus and brk forward the pedal states to it.
	/// </summary>
	public VehicleStandardInput vsc;

	public float input;
	public static int TotalCoin;
	/// <summary>
	/// Starts true; each completing branch of levelComplete sets it false, which sends the
	/// LevelClear message and keeps Gui hidden on the complete screen.
	/// </summary>
	private bool IsGuiOn=true;

	public GameObject[] Levels;
	/// <summary>
	/// Pickup target per level, indexed by levelNum - 1, so it needs an entry for every level that
	/// can be played; it is the denominator of the passenger label.
	/// </summary>
	public int[] totalPassengers;

	public GameObject Gui;
	public float time = 0.0f;
	public float startTime = 0.0f;
	public float remainingtime = 2.0f;
	/// <summary>
	/// Seconds left in the level: set by setLevel, counted down in Update, floored at 0 on time-out
	/// and read by setStar.
	/// </summary>
	public float completionTime ;
	public Text showTime;
	public int Score;
	public float distance;
	/// <summary>
	/// levelComplete requires this to be exactly 1; setLevel and the game-over paths reset it to 0.
	/// </summary>
	public int checkPoint;

	/// <summary>
	/// Passengers picked so far; levelComplete compares it with a fixed count per level: 2 for
	/// levels 1-4, 3 for 5-8, 4 for 9-12 and 5 for 13-15.
	/// </summary>
	public int PickCounter=0;

	/// <summary>
	/// 1-based level number read from the PlayerPrefs key "Level"; it indexes Levels and
	/// totalPassengers as levelNum - 1.
	/// </summary>
	public int levelNum;

	public int CurrentLevel;

	public GameObject GameOver;
	public GameObject GameComplete;
	public GameObject GamePause;

	public GameObject player;
	public GameObject passenger;

	public GameObject[] NumPassengers;
	public Text ShowPassengers;
	public Text ShowPassengers1;

	public Slider timeperiod;
	public GameObject[] stars;
	public GameObject MassegeBox;
	public Text LetGo;
	public GameObject BGMusic;
	/// <summary>
	/// Lets levelComplete add score and distance to the saved totals only once per run, even if a
	/// completing branch runs again.
	/// </summary>
	private bool isScore;

	public GameObject TaxiHire;
	public GameObject TaxiHired;
	public Text pick;
	public Text drop;
	public GameObject TaxiAudio;
	/// <summary>
	/// Whether the taxi carries a passenger; taxiHire swaps the hire and hired panels and the pick
	/// and drop labels from it.
	/// </summary>
	public bool hire;

	public Text timesUp;
	public Text Wintxt;

	public bool isgameOver;

	
	/// <summary>
	/// Time.timeScale is set to 0 here, so the level stays frozen behind the message box until
	/// OkBtn sets it back to 1.
	/// </summary>
	void Start()
	{
		TaxiAudio.SetActive (false);

		Time.timeScale = 0f;
		MassegeBox.SetActive (true);
		vsc = GameObject.Find ("Taxi").GetComponent<VehicleStandardInput> ();

		levelNum = PlayerPrefs.GetInt("Level");
		// All level objects are switched off first so that setLevel leaves only the one for
		// levelNum active; a levelNum outside 1..15 matches no case and turns none on.
		for (int i = 0; i < Levels.Length; i++) {
			Levels [i].SetActive (false);
		}

		setLevel ();
		isScore = true;
		hire = false;

		taxiHire ();
	}
	/// <summary>
	/// A saved value of 1 means the channel is off: myMusic 1 stops the background track and any
	/// other value plays it; mySound 1 hides TaxiAudio, 0 shows it, and other values leave it as it
	/// is.
	/// </summary>
	void musicControls()
	{
		if (PlayerPrefs.GetInt ("myMusic") == 1) {
			BGMusic.GetComponent<AudioSource> ().Stop ();
		} else {
			BGMusic.GetComponent<AudioSource> ().Play ();
		}

		if (PlayerPrefs.GetInt ("mySound") == 1) {
			TaxiAudio.SetActive (false);
		} else if (PlayerPrefs.GetInt ("mySound") == 0) {
			TaxiAudio.SetActive (true);
		}
	}
	public void OkBtn() //for tuttorial
	{
		musicControls ();
		click();
		MassegeBox.SetActive (false);
		Time.timeScale=1f;
	}
	void Update()
	{
		SetTimeText();
		Setpassengers();
		// The countdown runs on scaled time, so it stops while the time scale is 0.
		completionTime -= Time.deltaTime;
		// The slider falls by the same amount as completionTime, so it tracks the time left
		// against the maxValue that setLevel gave it.
		timeperiod.value = timeperiod.value - Time.deltaTime;
		NumPassengers = GameObject.FindGameObjectsWithTag("P");
		// Once the game is over, checkPoint is forced back to 0 each frame, and levelComplete's
		// test needs checkPoint == 1.
		if (isgameOver)
			checkPoint = 0;
	}
	public void AccelPlus(bool acc)
	{
		vsc.AccPlus (acc);
	}
	public void brk(bool brek)
	{
		vsc.brakePlus(brek);
	}
	public void pickCoins()
	{
	}
	/// <summary>
	/// Freezes time, shows the pause panel, silences both audio objects and sends a message to two
	/// objects found by name; both must exist in the scene, because Find returns null otherwise.
	/// </summary>
	public void Pause()
	{
		click();
		Time.timeScale = 0f;
		GamePause.SetActive (true);
		BGMusic.SetActive (false);
		TaxiAudio.SetActive (false);
		GameObject.Find ("GoogleMobileAdsObj").SendMessage ("ShowInterstitial");
		GameObject.Find ("Analytics").SendMessage ("GamePause");
	}
	public void taxiHire() //to set taxiHired or Hire
	{
		if (hire == true) {
			TaxiHire.SetActive (false);
			TaxiHired.SetActive (true);
			pick.GetComponent<Text>().enabled=false;
			drop.GetComponent<Text>().enabled=true;
		} else{
			TaxiHire.SetActive (true);
			TaxiHired.SetActive (false);
			pick.GetComponent<Text>().enabled=true;
			drop.GetComponent<Text>().enabled=false;
		}
	}
	/// <summary>
	/// Builds "picked/total" from PickCounter and the level's target, writes it to both labels and
	/// returns it; for example, PickCounter 1 on level 5 with totalPassengers[4] = 3 gives "1/3".
	/// </summary>
	public string Setpassengers()
	{
		ShowPassengers.text = PickCounter.ToString () + "/" + totalPassengers[levelNum-1];
		ShowPassengers1.text = ShowPassengers.text;
		return ShowPassengers.text;
	}

	/// <summary>
	/// The "00" format rounds to whole seconds and pads to two digits, so 9.6 shows "10s" and 4.2
	/// shows "04s".
	/// </summary>
	void SetTimeText()
	{
		showTime.text =completionTime.ToString("00") +"s";
		// At zero the clock is clamped, the time-up text is shown and the game is marked over
		// before the delayed game-over screen is started.
		if (completionTime <= 0f) 
		{
			completionTime =0f;
			timesUp.GetComponent<Text>().enabled=true;
			isgameOver=true;
			checkPoint=0;
			StartCoroutine(wait());
			print ("GAme over");
		}

	}

	/// <summary>
	/// WaitForSeconds runs on scaled time, so the two-second delay only passes while the time scale
	/// is above 0; after it, the coroutine mutes audio, freezes the game and swaps Gui for the
	/// GameOver panel.
	/// </summary>
	IEnumerator wait()
	{
		print ("wait");
		yield return new WaitForSeconds (2f);
		print (Time.time);

		BGMusic.SetActive(false);
		TaxiAudio.SetActive(false);
		Time.timeScale=0f;
		GameOver.SetActive(true);
		Gui.SetActive(false);
	}
	/// <summary>
	/// Stars and the star score follow the time left: 15 s or more gives three stars and 1500, 10 s
	/// up to 15 s gives two and 1000, and 0 up to 10 s gives one and 500. With 12.3 s left, two
	/// stars show and "stars" is saved as 2. Star objects are only switched on here, never off, and
	/// stars needs at least three entries.
	/// </summary>
	public void setStar()//to set the stars on the display
	{
		if (completionTime >= 15f) 
		{
			print("3 ***");

			stars[0].SetActive(true);
			stars[1].SetActive(true);
			stars[2].SetActive(true);
			PlayerPrefs.SetInt("stars",3);
			Score=1500;
		}  
		else if (completionTime >= 10f)
		{
			print("2 **");

			stars[0].SetActive(true);
			stars[1].SetActive(true);
			PlayerPrefs.SetInt("stars",2);
			Score=1000;
		} 
		else if (completionTime < 10f && completionTime >=0f)
		{
			print("1 *");
			stars[0].SetActive(true);
			PlayerPrefs.SetInt("stars",1);
			Score=500;
		}
	}
	/// <summary>
	/// Only distance is cast before the multiply, so 12.9 units with 40 coins gives 12 * 40 = 480;
	/// in levelComplete this runs after setStar and replaces its Score, and the result is added to
	/// the running "score" total in PlayerPrefs.
	/// </summary>
	public void SetScore()
	{
		Score = (int)distance * PickCoins.coins;
		PlayerPrefs.SetInt("score", PlayerPrefs.GetInt ("score") + Score);
	}

	/// <summary>
	/// The fractional part of distance is dropped before it is added to the saved "distance" total.
	/// </summary>
	public void SetDistance()
	{
		int totalDistance = (int)distance;
		PlayerPrefs.SetInt("distance", PlayerPrefs.GetInt ("distance") + totalDistance);
	}

	/// <summary>
	/// Each case sets the countdown and slider to the level's time limit, enables that level's
	/// object and clears checkPoint; most cases also move the player to a start position, while
	/// levels 1, 2, 9 and 15 leave the player's position unchanged.
	/// </summary>
	public void setLevel()
	{
		switch (levelNum){

		case 1:
			print("level 1");
			completionTime = 70f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			break;
		case 2:
			print("level 2");
			completionTime = 65f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			break;
		case 3:
			print("level 3");
			completionTime = 75f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(85, 0.2f, 145); // For Level3 Position
			break;
		case 4:
			print("level 4");
			completionTime = 75f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(15, 0.2f, -27);
			break;
		case 5:
			print("level 5");
			completionTime = 120f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(-2, 0.2f, -119f);

			break;
		case 6:
			print("level 6");
			completionTime = 100f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(15, 0.2f, -27);

			break;
		case 7:
			print("level 7");
			completionTime = 110f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(15, 0.2f, -27);

			break;
		case 8:
			print("level 8");
			completionTime = 110f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(-2, 0.2f, -119f);
			break;
		case 9:
			print("level 9");
			completionTime = 160f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			break;
		case 10:
			print("level 10");
			completionTime = 160f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(15, 0.2f, -27);
			break;
		case 11:
			print("level 11");
			completionTime = 155f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(15, 0.2f, -27);
			break;
		case 12:
			print("level 12");
			completionTime = 150f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(-2, 0.2f, -119f);
			break;
		case 13:
			print("level 13");
			completionTime = 210f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(15, 0.2f, -27);

			break;
		case 14:
			print("level 14");
			completionTime = 210f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			player.transform.position = new Vector3(-2, 0.2f, -119f);

			break;
		case 15:
			print("level 15");
			completionTime = 200f;
			timeperiod.value=completionTime;
			timeperiod.maxValue=completionTime;
			Levels [levelNum - 1].SetActive (true);
			checkPoint=0;
			break;
		}
		// Sent for any levelNum, including one that no case matched.
		GameObject.Find("Analytics").SendMessage("LevelStart",levelNum);//to inform about start of level
	}

	/// <summary>
	/// Each case passes only when PickCounter equals the level's target and checkPoint is 1. The
	/// order inside matters: gameComplete adds the 30-coin bonus before SetScore reads the coin
	/// count, and SetScore then replaces the Score that setStar set.
	/// </summary>
	public void levelComplete()
	{
		switch (levelNum) {

		case 1:
			if (PickCounter == 2&& checkPoint==1) {
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					
					SetScore ();
					SetDistance();
					isScore=false;
				}
				print ("levelComplete 1");
			}
			break;
		case 2:
			if (PickCounter == 2&& checkPoint==1) {
				IsGuiOn=false;
				gameComplete ();
				setStar();
				print ("levelComplete");
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;

				}
			}
			break;
		case 3:
			
			if (PickCounter == 2&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 4:
			
			if (PickCounter == 2&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 5:
			
			if (PickCounter == 3&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 6:
			
			if (PickCounter == 3&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 7:
			
			if (PickCounter == 3&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;

				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 8:
			
			if (PickCounter == 3&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 9:
			if (PickCounter == 4&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 10:
			if (PickCounter == 4&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 11:
			if (PickCounter == 4&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 12:
			if (PickCounter == 4&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 13:

			if (PickCounter == 5&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();

				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 14:
			if (PickCounter == 5&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		case 15:
			if (PickCounter == 5&& checkPoint==1) {
				print ("levelComplete");
				IsGuiOn=false;
				gameComplete ();
				setStar();
				if(isScore)
				{
					SetScore ();
					SetDistance();
					isScore=false;
				print("Score"+PlayerPrefs.GetInt("score"));
				print("distance"+PlayerPrefs.GetInt("distance"));
				}
			}
			break;
		}
		// Every branch that completes the level sets IsGuiOn to false.
		if(IsGuiOn==false)
			GameObject.Find("Analytics").SendMessage("LevelClear",levelNum);
	}

	/// <summary>
	/// PickCoins.coins is reached through the type name, so the 30-coin bonus goes into a shared
	/// count that SetScore and the game-over screen read.
	/// </summary>
	public void gameComplete()
	{
		Wintxt.GetComponent<Text>().enabled=true;
		PickCoins.coins+=30;
		// Keeps at least 5 s on the clock for the complete screen; the stars come from the time left.
		completionTime=Mathf.Max(completionTime,5f);
		StartCoroutine(waitforComplete());
	}

	/// <summary>
	/// The two-second delay uses scaled time like the countdown; when reached from levelComplete,
	/// IsGuiOn is already false, so Gui stays hidden behind the complete panel.
	/// </summary>
	IEnumerator waitforComplete()
	{
		print ("wait before");
		yield return new WaitForSeconds (2f);
		print (Time.time);
		print ("wait After");
		// Stops the game, and with it the countdown, behind the complete screen.
		Time.timeScale=0f;
		GameComplete.SetActive(true);
		if(IsGuiOn==true)
		{
			Gui.SetActive(true);
		}
		else
		{
			Gui.SetActive(false);
		}
	}
	/// <summary>
	/// Plays clicksound at this object's position unless the saved mySound setting is 1.
	/// </summary>
	public void click() //click sound
	{
		if (PlayerPrefs.GetInt ("mySound") == 1) {
			return;
		} else {
			AudioSource.PlayClipAtPoint (clicksound, transform.position);
		}
	}
	public AudioClip clicksound;

	public void setGoal()
	{
	}
}
