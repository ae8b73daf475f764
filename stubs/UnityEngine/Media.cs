// Stand-in for the Unity engine's audio, animation and rendering components. Nothing is heard or drawn:
// a clip played once prints "sound: CLIP", and the rest keeps its state for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
		public void PlayOneShot (AudioClip clip) => Debug.Log ("sound: " + clip?.name);

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Debug.Log ("sound: " + clip?.name);
	}

	public sealed class Animator : Behaviour
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetFloat (string name, float value) => floats [name] = value;
		public float GetFloat (string name) => floats.GetValueOrDefault (name);
	}

	public sealed class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material ();
	}

	public sealed class MeshRenderer : Renderer
	{
	}
}
