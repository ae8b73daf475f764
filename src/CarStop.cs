using UnityEngine;
using DG.Tweening;

public class CarStop : MonoBehaviour {

	public Tweener tween;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") { 
			print("collid");
			// Pause goes to this stop's own components with 10 as its argument; no receiver is
			// allowed.
			SendMessage("Pause",10f,SendMessageOptions.DontRequireReceiver);

		}
	}
}
