using UnityEngine;

public class StopPessanger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		// Only objects tagged Passenger count.
		if (col.gameObject.tag == "Passenger") {
			print ("p");
			// Sends OnEnable to StopPoint again so that it runs its setup once more.
			GameObject.Find ("StopPoint").SendMessage ("OnEnable", true);

			// The passenger is hidden, not destroyed.
			col.gameObject.SetActive (false);
			
		}
	}
}
