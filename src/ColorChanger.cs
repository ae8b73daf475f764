using UnityEngine;

public class ColorChanger : MonoBehaviour {
	public Renderer rend;
	public Color    colorStart= Color.red;
	public Color    colorEnd = Color.yellow;
	public float    duration = 1.0F;

	// Use this for initialization
	void Start () 
	{
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// PingPong runs 0 to duration and back. Dividing gives 0..1, so time 1.5 with duration 1
		// gives 0.5.
		float lerp = Mathf.PingPong(Time.time, duration) / duration;
		rend.material.color = Color.Lerp(colorStart, colorEnd, lerp);
	}
}
