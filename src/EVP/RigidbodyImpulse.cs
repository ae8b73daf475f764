/*
 * Gives the attached Rigidbody an instant velocity change along a set direction each time the
 * chosen key is pressed.
 */
using UnityEngine;

namespace EVP
{
	[RequireComponent(typeof(Rigidbody))]
	public class RigidbodyImpulse : MonoBehaviour 
	{
		private Rigidbody m_rigidbody;
		
		public float velocity = 6f;
		public Vector3 direction = Vector3.up;
		public KeyCode key = KeyCode.E;
		
		void OnEnable()
		{
			m_rigidbody = GetComponent<Rigidbody>();
		}
		
		
		void Update()
		{
			if(Input.GetKeyDown(key))
			{
				// The direction is normalized, so only velocity sets the size of the change, such
				// as 6 units per second upward.
				m_rigidbody.AddForce(direction.normalized*velocity,ForceMode.VelocityChange);
			}
		}
	}
}
