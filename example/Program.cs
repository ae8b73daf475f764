/*
 * Hosts the game in a console. It registers both scene builders, asks for the main menu and runs
 * frames until the menu is up, then reads one command per line and turns each into input or a
 * report. Commands that act (click, hold, release, key, touch, drive) run at least one frame
 * afterwards so the game reacts before the next line is read. Wait runs frames for a span of game
 * time, and look only prints. Reading stops at the end of the input or once the game has quit.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>The start: plays Unity's part, loads the menu, then takes the player's acts as commands, one a line.</summary>
public static class Program
{
	public static void Main () => Run (Console.In);

	public static void Run (TextReader input)
	{
		Engine.Register ("MainMenu", MainMenuScene.Build);
		Engine.Register ("TaxiSimulationGamePlay 1", GameplayScene.Build);
		// LoadLevel only queues the scene; the frame below performs the load.
		Application.LoadLevel ("MainMenu");
		Frames (1);
		string line;
		while (!Engine.HasQuit && (line = input.ReadLine ()) != null)
			if (line.Trim () != "")
				Command (line.Trim ());
	}

	// A loaded scene runs its first frame before the player sees it and can act.
	static void Frames (int count)
	{
		// When a frame has just loaded a scene, one more frame runs at once, so a load costs two
		// frames but counts as one.
		for (int i = 0; i < count && !Engine.HasQuit; i++)
			if (Engine.Frame ())
				Engine.Frame ();
	}

	/// <summary>
	/// Converts seconds of game time to 0.02 s frames, rounded, so "1.5" gives 75; zero or negative
	/// seconds give no frames.
	/// </summary>
	static int FramesFor (string seconds) => (int)Math.Round (float.Parse (seconds, CultureInfo.InvariantCulture) / Engine.FrameTime);

	/// <summary>
	/// Finds the first active object of that name that has the component; same-named objects on
	/// hidden panels, such as a second RestartBtn, are skipped.
	/// </summary>
	static T Active<T> (string name) where T : Component => Engine.Objects.Where (o => o.name == name && o.activeInHierarchy).Select (o => o.GetComponent<T> ()).FirstOrDefault (c => c);

	public static void Command (string line)
	{
		// The first word is the command and the rest, trimmed, is its argument; args splits that
		// again for the numeric commands.
		string[] words = line.Split (' ', 2);
		string arg = words.Length > 1 ? words [1].Trim () : "";
		string[] args = arg.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (words [0]) {
			case "click":
				Button button = Active<Button> (arg);
				if (!button) {
					Console.WriteLine ("no button " + arg + " on screen");
					return;
				}
				button.onClick.Invoke ();
				Frames (1);
				break;
			case "hold":
			case "release":
				EventTrigger pedal = Active<EventTrigger> (arg);
				if (!pedal) {
					Console.WriteLine ("no pedal " + arg + " on screen");
					return;
				}
				// Hold fires the pedal's pointer-down entries and release fires its pointer-up
				// entries.
				EventTriggerType type = words [0] == "hold" ? EventTriggerType.PointerDown : EventTriggerType.PointerUp;
				foreach (EventTrigger.Entry entry in pedal.triggers.Where (e => e.eventID == type))
					entry.callback.Invoke ();
				Frames (1);
				break;
			case "key":
				// Key names match KeyCode case-insensitively, and Enum.TryParse also accepts a
				// number.
				if (args.Length == 0 || !Enum.TryParse (args [0], true, out KeyCode key)) {
					Console.WriteLine ("no key " + arg);
					return;
				}
				Engine.Press (key);
				// An optional second number holds the key that many seconds, at least one frame:
				// "key E 0.5" holds it for 25 frames, but the key counts as just pressed only
				// during the first of them.
				Frames (args.Length > 1 ? Math.Max (1, FramesFor (args [1])) : 1);
				Engine.Release (key);
				break;
			case "touch":
				// Numbers are read as x, y pairs, and a trailing odd number is ignored.
				Engine.Touch (Enumerable.Range (0, args.Length / 2).Select (i => new Vector2 (float.Parse (args [2 * i], CultureInfo.InvariantCulture), float.Parse (args [2 * i + 1], CultureInfo.InvariantCulture))).ToArray ());
				Frames (1);
				break;
			case "drive":
				Rigidbody taxi = Active<Rigidbody> ("Taxi");
				if (!taxi) {
					Console.WriteLine ("no taxi on screen");
					return;
				}
				// Aims the taxi at (x, z) at its current height and turns its horizontal velocity
				// that way without changing its size, keeping the vertical part. A missing number
				// ends in the catch below.
				Vector3 to = new Vector3 (float.Parse (args [0], CultureInfo.InvariantCulture), taxi.transform.position.y, float.Parse (args [1], CultureInfo.InvariantCulture));
				float speed = new Vector3 (taxi.velocity.x, 0, taxi.velocity.z).magnitude;
				taxi.transform.LookAt (to);
				taxi.velocity = taxi.transform.forward * speed + new Vector3 (0, taxi.velocity.y, 0);
				Frames (1);
				break;
			case "wait":
				Frames (FramesFor (arg));
				break;
			case "look":
				Look (arg);
				break;
			default:
				Console.WriteLine ("unknown command " + words [0]);
				break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine ("can't read " + line);
		}
	}

	static void Look (string name)
	{
		// Without a name, prints the names of the shown buttons, then each shown object's enabled,
		// non-empty text, or else its toggle or slider.
		if (name == "") {
			var shown = Engine.Objects.Where (o => o.activeInHierarchy).ToList ();
			Console.WriteLine ("buttons: " + string.Join (", ", shown.Where (o => o.GetComponent<Button> ()).Select (o => o.name)));
			foreach (GameObject o in shown)
				if (o.GetComponent<Text> () is Text t && t.enabled && t.text != "")
					Console.WriteLine (o.name + ": " + t.text);
				else if (o.GetComponent<Toggle> () is Toggle toggle)
					Console.WriteLine (o.name + ": " + (toggle.isOn ? "on" : "off"));
				else if (o.GetComponent<Slider> () is Slider slider)
					Console.WriteLine (o.name + ": " + slider.value.ToString ("0.0", CultureInfo.InvariantCulture) + " of " + slider.maxValue);
			return;
		}
		// Shown objects sort ahead of hidden ones of the same name (false orders before true);
		// among equals, the first created wins.
		GameObject found = Engine.Objects.Where (o => o.name == name).OrderBy (o => !o.activeInHierarchy).FirstOrDefault ();
		if (!found) {
			Console.WriteLine ("no object " + name);
			return;
		}
		// activeSelf true with activeInHierarchy false means the object itself is on but a parent
		// is off.
		string state = name + ": " + (found.activeInHierarchy ? "shown" : found.activeSelf ? "active under a hidden parent" : "hidden") + ", at " + found.transform.position + ", heading " + found.transform.eulerAngles.y.ToString ("0");
		foreach (Component c in found.GetComponents<Component> ()) {
			if (c is Text text)
				state += ", text \"" + text.text + "\"" + (text.enabled ? "" : " (off)");
			else if (c is Toggle toggle)
				state += toggle.isOn ? ", on" : ", off";
			else if (c is Slider slider)
				state += ", slider " + slider.value.ToString ("0.0", CultureInfo.InvariantCulture) + " of " + slider.maxValue;
			else if (c is AudioSource audio)
				state += audio.isPlaying ? ", playing " + audio.clip?.name : ", silent";
			else if (c is Rigidbody body)
				state += ", velocity " + body.velocity;
			else if (c is Renderer renderer)
				state += (renderer.enabled ? ", shown " : ", not drawn ") + renderer.material.color;
			else if (c is Animator animator)
				state += (animator.enabled ? ", animating" : ", animation stopped") + " Speed_f " + animator.GetFloat ("Speed_f");
		}
		Console.WriteLine (state);
	}
}
