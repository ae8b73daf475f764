/*
 * On start, plays one random clip from Sounds and pushes every rigidbody within Radius outward
 * with Force.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	public int Force;
	public int Radius;
	public AudioClip[] Sounds;

	// Use this for initialization
	void Start () {
		Vector3 explosionPos = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPos, Radius);
		if (Sounds.Length > 0)
		{
			// Integer Random.Range excludes its upper bound, so the index always stays inside
			// Sounds.
			AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], transform.position);
		}
		foreach (Collider hit in colliders)
		{
			if (hit.GetComponent<Rigidbody>())
			{
				hit.GetComponent<Rigidbody>().AddExplosionForce(Force, explosionPos, Radius, 3);
			}
		}
	}
	
}
