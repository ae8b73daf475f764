using UnityEngine;

public class PlayAnimation : MonoBehaviour {
	public static bool playAnim = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Writing this every frame overrides any other value set for Speed_f.
		GetComponent<Animator> ().SetFloat ("Speed_f",0.2f);

	}
}
