/*
 * Drives the end-of-run screen. On Start it hides the loading screen and copies the score, the
 * passenger count and the coin total from the linked GameController and PickCoins into its labels.
 * The home and restart buttons play a click, show the loading screen, unfreeze time, message an
 * object found by name and load a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;


public class GameOver : MonoBehaviour 
{
	public GameObject LoadingScreen;
	public GameObject BGMusic;
	public GameObject TaxiAudio;
	public Text Score;
	public Text passenger;
	public Text Money;
	public GameController GameCon;
	void Start()
	{
		LoadingScreen.SetActive (false);
		SetText ();
	}
	void Update()
	{
	}

	public void HomeBtn()
	{
		click ();
		LoadingScreen.SetActive (true);
		Time.timeScale=1f;
		GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
		// The time scale is reset before loading, because the scene was left frozen at 0.
		Application.LoadLevel ("MainMenu");
	}

	public void Restart()
	{
		click ();
		LoadingScreen.SetActive (true);
		Time.timeScale=1f;
		GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
		Application.LoadLevel ("TaxiSimulationGamePlay 1");
	}
	public void SetText()
	{
		Score.text = GameCon.Score.ToString ();
		// Setpassengers also rewrites the controller's own passenger labels as it builds the
		// picked/total string.
		passenger.text = GameCon.Setpassengers();
		Money.text = PickCoins.coins.ToString ();
	}

	public AudioClip clicksound;
	public void click()//click sound
	{
		if (PlayerPrefs.GetInt ("mySound") == 1) {
			return;
		} else {
			AudioSource.PlayClipAtPoint (clicksound, transform.position);
		}
	}
	public void MusicControls()
	{
		if (PlayerPrefs.GetInt ("mySound") == 1) {
			TaxiAudio.SetActive (false);
		} else if (PlayerPrefs.GetInt ("mySound") == 0) {
			TaxiAudio.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("myMusic") == 1) {
			return;
		} else if (PlayerPrefs.GetInt ("myMusic") == 0) {
			BGMusic.SetActive (true);
		}
	}
}
