/*
 * Moves this object toward target at speed units per second while Move is true, and hides it three
 * seconds after a Player-tagged collider enters its trigger.
 */
using UnityEngine;
using System.Collections;

public class MoveTowardsTaxi : MonoBehaviour {
	public Transform target;
	public float speed = 0;
	public bool Move = false;
	public GameObject passenger;
	// Use this for initialization
	void Start () {
		Move = false;
		passenger = GameObject.FindWithTag ("Passenger");

	}
	
	// Update is called once per frame
	void Update () {

		if(Move){
			float step = speed*Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		}



	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			// SendMessage calls OnEnable with true on the StopPoint object's components before the
			// delay starts.
			GameObject.Find ("StopPoint").SendMessage ("OnEnable", true);
			StartCoroutine(wait());

		}
	}
	IEnumerator wait(){
		print(Time.time);
		yield return new WaitForSeconds(3);
		print(Time.time);
		gameObject.SetActive (false);

	}
}
