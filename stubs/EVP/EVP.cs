// Stand-in for the vehicle physics kit (EVP): the two tyre types the scripts hold in fields, and the
// taxi's input, which here drives the taxi's rigidbody itself: each physics step a brake (the pedal's
// or the one a stop forces) stops it, else the throttle pushes it forward along its heading.
using UnityEngine;

namespace EVP
{
	public class TireMarksRenderer : MonoBehaviour
	{
	}

	public class TireParticleEmitter : MonoBehaviour
	{
	}

	public class VehicleStandardInput : MonoBehaviour
	{
		const float acceleration = 10f, topSpeed = 15f;
		bool throttle, brake, forcedBrake;
		Rigidbody body;

		void OnEnable ()
		{
			body = GetComponent<Rigidbody> ();
		}

		public void AccPlus (bool on) => throttle = on;
		public void brakePlus (bool on) => brake = on;
		public void trigbrake (bool on) => forcedBrake = on;

		void FixedUpdate ()
		{
			if (brake || forcedBrake)
				body.velocity = Vector3.zero;
			else if (throttle && body.velocity.magnitude < topSpeed)
				body.AddRelativeForce (Vector3.forward * acceleration, ForceMode.Acceleration);
		}
	}
}
