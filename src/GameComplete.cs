/*
 * Runs the end-of-level screen. On start it hides the loading screen and the music, then fills the
 * score, passenger and money texts from the game controller and the static coin count. Each button
 * handler plays a click, shows the loading screen, asks the ad object to show an interstitial and
 * then loads a scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameComplete : MonoBehaviour {

	public GameObject Gui;
	public GameObject LoadingScreen;
	public GameObject BGMusic;
	public GameObject TaxiAudio;
	public Text Score;
	public Text passenger;
	public Text Money;
	public GameController GameCon;
	public AudioClip clicksound;


	// Use this for initialization
	void Start () {

		LoadingScreen.SetActive (false);
			BGMusic.SetActive (false);
		SetText ();



	}

	// Update is called once per frame
	void Update () {

	}

	public void HomeBtn()
	{
		click ();
		LoadingScreen.SetActive(true);
		GameObject.Find ("GoogleMobileAdsObj").SendMessage ("ShowInterstitial");

		Application.LoadLevel("MainMenu");
	}

	public void Restart()
	{
		click ();
		LoadingScreen.SetActive(true);
		GameObject.Find ("GoogleMobileAdsObj").SendMessage ("ShowInterstitial");
		Application.LoadLevel("TaxiSimulationGamePlay 1");
	}
	public void NextBtn()
	{click ();
		LoadingScreen.SetActive(true);
		GameObject.Find ("GoogleMobileAdsObj").SendMessage ("ShowInterstitial");

		Application.LoadLevel("MainMenu");
	}

	public void SetText()
	{

		Score.text = GameCon.Score.ToString();
		passenger.text =  GameCon.Setpassengers();
		Money.text = PickCoins.coins.ToString();

	}

	



	public void click()
	{
		// A stored mySound value of 1 mutes the click, and any other value, including an unset
		// key, plays it.
		if (PlayerPrefs.GetInt ("mySound") != 1) {

			AudioSource.PlayClipAtPoint (clicksound, transform.position);
		} 

	}

	public void MusicControls()
	{
		if (PlayerPrefs.GetInt ("mySound") == 1) {

			TaxiAudio.SetActive (false);
		} else	if (PlayerPrefs.GetInt ("mySound") == 0) {

			TaxiAudio.SetActive (true);
		}


		// This only turns music on, and Start has already turned it off.
		if (PlayerPrefs.GetInt ("myMusic") == 0) {

			BGMusic.SetActive (true);
		}
	}


}
