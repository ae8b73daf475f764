/*
 * Pushes the Rigidbody forward along its own axis when a key is used. Impulse mode adds one
 * velocity change per press in Update, and Acceleration mode adds force every physics step while
 * the key is held.
 */
using UnityEngine;



public class VehicleNitro : MonoBehaviour
{
	public enum Mode
	{
		Acceleration,
		Impulse
	};
		
	public Mode mode;
	
	private Rigidbody m_rigidbody;
	public float value = 10f;
	public float maxVelocity = 50f;
	public KeyCode key = KeyCode.N;


	
	void OnEnable()
	{
		m_rigidbody = GetComponent<Rigidbody>();
	}
	
	void Update()
	{
		if (mode == Mode.Impulse && Input.GetKeyDown(key)) {
			// No boost is added once speed reaches maxVelocity.
			if(m_rigidbody.velocity.magnitude<maxVelocity)
			m_rigidbody.AddRelativeForce (Vector3.forward * value, ForceMode.VelocityChange);
		}
	}

	void FixedUpdate()
	{
		if(mode == Mode.Acceleration && Input.GetKey(key))
		{
			if(m_rigidbody.velocity.magnitude<maxVelocity)
				m_rigidbody.AddRelativeForce(Vector3.forward * value, ForceMode.Acceleration);
		}
	}
}
