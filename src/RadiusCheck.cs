using UnityEngine;

public class RadiusCheck : MonoBehaviour {
	public AudioClip clicksound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		// Matches by exact object name, so renaming either collider stops this trigger.
		if (col.gameObject.name == "forntCollider" || col.gameObject.name == "BackCollider") {
			print("player");
			// PlayClipAtPoint plays through a temporary audio source and needs none on this
			// object.
			AudioSource.PlayClipAtPoint (clicksound, transform.position);

		}
	}
}
