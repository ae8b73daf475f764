using UnityEngine;

/// <summary>
/// Turns this object to follow the object named "MainCamera", looking straight down.
/// </summary>
public class MapRotation : MonoBehaviour {
	GameObject mainCamera;

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.Find("MainCamera");

	}
	
	// Update is called once per frame
	void Update () {
		// Pitch stays at 90 degrees; only the yaw changes.
		transform.rotation = Quaternion.Euler (90f, mainCamera.transform.eulerAngles.y, 0f);
	}
}
