using UnityEngine;

public class Coins : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void OnTriggerEnter(Collider coll)
	{ 
		if (coll.gameObject.tag == "Player") 
		{

			// This removes the coin itself, not the player that touched it.
			Destroy (this.gameObject);
		}
	}
}
