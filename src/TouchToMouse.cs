using UnityEngine;

public class TouchToMouse : MonoBehaviour {
	void Update(){
		// The ray comes from the mouse position and is built once, so every touch tests the same
		// point.
		Ray 	ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		foreach(Touch myTouch in Input.touches){
			RaycastHit	hitInfo;
			if(Physics.Raycast(ray, out hitInfo)){
				// Only a touch's first frame sends OnMouseDown, so holding does not repeat it.
				if(myTouch.phase == TouchPhase.Began){
					hitInfo.transform.gameObject.SendMessage("OnMouseDown");
				}
			}
		}
	}
}
