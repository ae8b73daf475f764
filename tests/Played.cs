using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays commands through the example, from cleared PlayerPrefs and time scale 1, and keeps what it printed.</summary>
public abstract class Played
{
	// A leg of a level's chain: 2 s of throttle carries the taxi 20 m on to the next stop, where it brakes.
	protected static readonly string[] Leg = { "release Brake", "hold Accelerate", "wait 2", "release Accelerate", "hold Brake" };
	protected static readonly string[] Stop = { "wait 7" };

	protected Played ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		Engine.HasQuit = false;
	}

	protected static string[] Level (int n) => new [] { "click PlayBtn", "click LevelBtn " + n, "click OkBtn" };

	// Plays a level of two passengers to its win, after waiting some seconds at the start.
	protected static string[] Win (int n, float wait = 0) => Level (n).Append ("wait " + wait)
		.Concat (Enumerable.Repeat (Leg.Concat (Stop), 4).SelectMany (leg => leg)).Append ("wait 3").ToArray ();

	protected static string Play (params object[] commands) => Capture (() => Program.Run (new StringReader (string.Join ("\n", Lines (commands)))));

	// Goes on with the game that is running.
	protected static string Then (params object[] commands) => Capture (() => Lines (commands).ForEach (Program.Command));

	static List<string> Lines (object[] commands) => commands.SelectMany (c => c as string[] ?? new [] { (string)c }).ToList ();

	protected static string Capture (Action act)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			act ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ().Replace ("\r", "");
	}

	protected static GameObject Find (string name) => GameObject.Find (name);
	protected static T Find<T> (string name) where T : Component => Find (name).GetComponent<T> ();
	protected static GameObject Named (string name) => Engine.Objects.First (o => o.name == name);
}
