using UnityEngine;
using DG.Tweening;

public class PedestriansStop : MonoBehaviour {
	public Tweener tween;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag == "Player") {
			print ("col ");
			// Goes only to this object's own components; DontRequireReceiver avoids an error when
			// none has Pause.
			SendMessage("Pause",200f, SendMessageOptions.DontRequireReceiver);


			// Turning the Animator off freezes the pedestrian in its current pose.
			gameObject.GetComponent<Animator>().enabled = false;


		}
	}
}
