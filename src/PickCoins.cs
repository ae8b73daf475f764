/*
 * Counts coins picked up through this object's trigger: each Coin-tagged collider adds 3 to the
 * static count shown in two texts, while the saved coins preference grows by only 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class PickCoins : MonoBehaviour {
	public static int coins;
	public Text countText, countText1, winText;
	public AudioClip PickCoin;
	// Use this for initialization
	void Start () {
		// The count is static and outlives a scene load, so it is reset here.
		coins = 0;
		SetCountText ();
		winText.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		SetCountText ();
	}


	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Coin") {
			
			GetComponent<AudioSource>().PlayOneShot(PickCoin);
			coins = coins+3;
			setCoinsValue ();
			Destroy(col.gameObject);

		}
	}
	void SetCountText(){
		countText.text = (coins).ToString ();
		countText1.text = (coins).ToString ();
			
	}
	public void setCoinsValue(){
		PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1);
		print ("coins : " + PlayerPrefs.GetInt ("coins"));
	}

}
