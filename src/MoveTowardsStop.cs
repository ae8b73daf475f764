using UnityEngine;

public class MoveTowardsStop : MonoBehaviour {
	public Transform target;
	public float speed = 0;
	public bool Move = false;
	public GameObject passenger;
	// Use this for initialization
	void Start () {
		Move = false;
	}

	// Update is called once per frame
	void Update () {

		// Move starts false and is only set true from elsewhere.
		if(Move){
			// Speed 2 at a 0.02 s frame gives a 0.04 unit step; MoveTowards never overshoots the
			// target.
			float step = speed*Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, target.position, step);
			// Unparenting each frame keeps the walk in world space, detached from whatever carried
			// it.
			transform.parent = null;


			transform.LookAt(target);
		}
	


	}

	void OnTriggerEnter(Collider other){
		

	}
}
