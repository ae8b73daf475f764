/*
 * Runs the level-selection menu. A button can play a click sound, go back to the main menu, or
 * start a level. Starting a level hides the banner ad and shows the loading panel. It then asks
 * the ads object for an interstitial, saves the chosen level number in PlayerPrefs and loads the
 * single gameplay scene.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// Inspector-assigned panels: backBtn swaps Levelselection and MainMenu, and setLevels turns on
	/// LoadingScreen.
	/// </summary>
	public GameObject Levelselection;
	public GameObject MainMenu;
	public GameObject LoadingScreen;

	/// <summary>
	/// Played at this object's position by click, which every setLevels call runs first.
	/// </summary>
	public AudioClip clicksound;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void click(){
		// A missing key reads as 0, so the sound plays until mySound is set to exactly 1.
		if(PlayerPrefs.GetInt ("mySound") == 1) //condition check if mysound 1 yun value niya then the sound was muted
			return;
		AudioSource.PlayClipAtPoint(clicksound, transform.position); // else ang sound kay mag play
	}

	/// <summary>
	/// Only toggles panels; no scene changes, and MainMenu is turned on before Levelselection is
	/// turned off.
	/// </summary>
	public void backBtn(){
		MainMenu.SetActive (true);
		Levelselection.SetActive (false);
	}

	public void setLevels(){
		click();
		// The ads object is looked up by exact name on every call, so an active object called
		// GoogleMobileAdsObj with a HideBanner method must be in the scene.
		GameObject.Find ("GoogleMobileAdsObj").SendMessage("HideBanner");
		// Each level button carries this script, and its own object name picks the level. For
		// example, "LevelBtn 7" stores Level 7. A name outside "LevelBtn 1" to "LevelBtn 15" gets
		// only the click sound and the hidden banner.
		if (gameObject.name == "LevelBtn 1") {
			LoadingScreen.SetActive(true);
			GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
			// Every branch loads the same scene, so the level reaches gameplay only through the
			// PlayerPrefs key "Level". That is why it is written before the load call.
			PlayerPrefs.SetInt ("Level", 1);
			Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 2") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 2);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 3") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 3);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 4") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 4);
						print ("4");
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 5") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 5);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 6") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 6);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 7") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 7);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 8") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 8);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 9") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 9);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 10") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 10);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 11") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 11); 
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 12") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 12);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 13") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 13);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 14") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 14);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				} else if (gameObject.name == "LevelBtn 15") {
						LoadingScreen.SetActive(true);
						GameObject.Find ("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
						PlayerPrefs.SetInt ("Level", 15);
						Application.LoadLevel ("TaxiSimulationGamePlay 1");
				}
				
	}
	
}
