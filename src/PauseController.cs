/*
 * Drives the pause menu: Update copies timer, score, passenger and coin values from GameController
 * and PickCoins into UI text every frame, and each button sets Time.timeScale back to 1 before
 * resuming or loading another scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseController : MonoBehaviour {

	public GameObject LoadingScreen,GamePause,BGMusic, TaxiAudio;
	public Text RemainningTime, Score, passenger, Money;
	public GameController GameCon;
	public AudioClip clicksound;
	// Use this for initialization
	void  Start () {
		LoadingScreen.SetActive (false);
		if (BGMusic.gameObject.activeInHierarchy) {
			BGMusic.SetActive (false);
		}

	}
	
	// Update is called once per frame
	void Update () {
		SetText ();
	}
	public void Resume(){
		click ();
		Time.timeScale = 1;
		MusicControls ();
		
		GamePause.SetActive (false);
	
	
	}
	public void QuitBtn(){
		click ();
		LoadingScreen.SetActive (true);
		HZInterstitialAd.show ("default");
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenu");

	}

	public void Restart(){
		click ();
		LoadingScreen.SetActive (true);

		Time.timeScale = 1;
		Application.LoadLevel ("TaxiSimulationGamePlay 1");


		
	}

	public void SetText(){
		RemainningTime.text = GameCon.completionTime.ToString("00");
		Score.text = GameCon.Score.ToString ();
		passenger.text = GameCon.Setpassengers ();
		Money.text = PickCoins.coins.ToString ();
	}
	public void click(){
		// A stored mySound of 1 means sound is off, so the click is skipped; an unset key reads as
		// 0 and the click plays.
		if (PlayerPrefs.GetInt ("mySound") == 1) {
			return; }
		AudioSource.PlayClipAtPoint (clicksound, transform.position);
	}
	public void MusicControls(){
		if (PlayerPrefs.GetInt ("mySound") == 1) {
			TaxiAudio.SetActive(false);
		}else if(PlayerPrefs.GetInt ("mySound") == 0){
			TaxiAudio.SetActive(true);

		}
		// When myMusic is 1 the background music is left as it is; only 0 switches it on.
		if (PlayerPrefs.GetInt ("myMusic") == 1) {
			
		}else if(PlayerPrefs.GetInt ("myMusic") == 0){
			BGMusic.SetActive(true);
		}



	}

}
