using UnityEngine;

/// <summary>
/// Turns this object to follow the object named "MainCamera", looking straight down.
/// </summary>
public class MapRotation : MonoBehaviour {
	GameObject taxi;

	// Use this for initialization
	void Start () {
		taxi = GameObject.Find("MainCamera");

	}
	
	// Update is called once per frame
	void Update () {
		// Pitch stays at 90 degrees; only the yaw changes.
		transform.rotation = Quaternion.Euler (90f, taxi.transform.eulerAngles.y, 0f);
	}
}
