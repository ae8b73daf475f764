using UnityEngine;

public class TouchToMouse : MonoBehaviour {
	void Update(){
		foreach(Touch myTouch in Input.touches){
			// Each touch casts its own ray from where it is on the screen.
			Ray 	ray = Camera.main.ScreenPointToRay(myTouch.position);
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
