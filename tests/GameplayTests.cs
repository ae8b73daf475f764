/*
 * Drives the taxi game through the command scripts of Played and checks what it prints and the
 * state it leaves behind. The areas covered are the tutorial freeze at a level's start, the
 * pedals, nitro and jump, boarding and drop-off along a level's chain of stop points, the win with
 * its stars and saved totals, the time-up and pause screens, sound off, coins, what the taxi
 * touches, the explosion, the minimap and the ground materials. Play starts a fresh run and Then
 * continues the same run, so checks placed between them see the state the earlier commands left.
 */
using System.Linq;
using EVP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Played
{
	/// <summary>
	/// Sorting by world z puts the stops in the order the taxi meets them while driving forward, so
	/// index 0 is the first stop of the chain.
	/// </summary>
	static GameObject[] Stops (int level) => Engine.Objects.Where (o => o.name == "StopPoint" && o.transform.parent.gameObject.name == "Level " + level)
		.OrderBy (o => o.transform.position.z).ToArray ();

	/// <summary>
	/// Counts direct children named Star... by activeSelf rather than activeInHierarchy, so the
	/// stars still count when their parent screen is hidden.
	/// </summary>
	static int StarsShown (string under) => Engine.Objects.Count (o => o.transform.parent?.gameObject.name == under && o.name.StartsWith ("Star") && o.activeSelf);

	[Fact]
	public void LevelStartsFrozenBehindTheTutorialWithItsMapClockAndPlace ()
	{
		// With the time scale at 0 behind the tutorial, the one second of waiting leaves the level
		// 4 clock at its full 75 s.
		string output = Play ("click PlayBtn", "click LevelBtn 4", "wait 1");
		Assert.Contains ("analytics: LevelStart 4", output);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Find ("Tutorial"));
		Assert.Equal (new [] { "Level 4" }, Engine.Objects.Where (o => o.name.StartsWith ("Level ") && o.activeSelf).Select (o => o.name));
		Assert.Equal ("75s", Find<Text> ("TimeText").text);
		// The slider value is rounded because it is a float that the clock sets, while its maximum
		// is exactly 75.
		Assert.Equal ((75f, 75f), ((float)System.Math.Round (Find<Slider> ("TimeSlider").value), Find<Slider> ("TimeSlider").maxValue));
		Assert.Equal ("(15.0, 0.2, -27.0)", Find ("Taxi").transform.position.ToString ());

		// Once the tutorial is dismissed, time runs at scale 1, so one second takes the clock from
		// 75 to 74.
		Then ("click OkBtn", "wait 1");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Find ("Tutorial"));
		// Find yields only active objects and converts to false when it finds none, so this checks
		// that the taxi sound object is switched on.
		Assert.True (Find<AudioSource> ("BGMusic").isPlaying && Find ("TaxiAudio"));
		Assert.Equal ("74s", Find<Text> ("TimeText").text);
	}

	[Fact]
	public void StoredLevelWithNoCaseStartsNoMap ()
	{
		Play ();
		string output = Capture (() => {
			// The gameplay scene is loaded with no Level stored, since the constructor cleared
			// PlayerPrefs. The level reads as 0, and no Level object is switched on.
			Application.LoadLevel ("TaxiSimulationGamePlay 1");
			Engine.Frame ();
			Engine.Frame ();
		});
		Assert.Contains ("analytics: LevelStart 0", output);
		Assert.DoesNotContain (Engine.Objects, o => o.name.StartsWith ("Level ") && o.activeSelf);
	}

	[Fact]
	public void PedalsNitroAndJumpMoveTheTaxi ()
	{
		// One second at full throttle takes the taxi past 5 on z in speed and 3 in position.
		Play (Level (1), "hold Accelerate", "wait 1", "release Accelerate");
		Rigidbody taxi = Find<Rigidbody> ("Taxi");
		Assert.True (taxi.velocity.z > 5 && taxi.transform.position.z > 3);
		Then ("hold Brake");
		// Holding the brake zeroes the speed at once, with no waiting.
		Assert.Equal (0f, taxi.velocity.magnitude);
		// One press of nitro sets the forward speed to about 10, and the jump key sets the upward
		// speed to 6.
		Then ("release Brake", "key N 1");
		Assert.InRange (taxi.velocity.z, 9f, 11f);
		Then ("key E");
		Assert.Equal (6f, taxi.velocity.y, 3);

		// At 60 on z, nitro leaves the speed exactly as it was.
		taxi.velocity = new Vector3 (0, 0, 60);
		Then ("key N 1");
		Assert.Equal (60f, taxi.velocity.z);
	}

	[Fact]
	public void PassengerBoardsAfterFourSecondsInTheLitStop ()
	{
		// 3.3 s after the leg brakes in the lit stop, the passenger is still standing. After 0.4 s
		// more he walks, and the taxi is held at zero speed even with the throttle down.
		Play (Level (1), Leg, "wait 3.3");
		GameObject[] stops = Stops (1);
		MoveTowardsTaxi walker = stops [0].GetComponent<TriggerandPickup> ().pickPass.GetComponent<MoveTowardsTaxi> ();
		Assert.False (walker.Move);
		Then ("wait 0.4", "release Brake", "hold Accelerate", "wait 0.5");
		Assert.True (walker.Move);
		Assert.Equal (0f, Find<Rigidbody> ("Taxi").velocity.magnitude);
		Then ("release Accelerate", "wait 2");
		// After boarding, the signs and texts flip to the hired state, the first stop goes dark
		// and the next one lights up.
		Assert.True (Find ("HiredSign") && !Find ("HireSign"));
		Assert.True (Find<Text> ("DropText").enabled && !Find<Text> ("PickText").enabled);
		Assert.False (stops [0].activeSelf);
		Assert.True (stops [1].activeSelf);
		Assert.True (walker.gameObject.activeSelf);
		// The walker is hidden within the next 3 s.
		Then ("wait 3");
		Assert.False (walker.gameObject.activeSelf);
	}

	[Fact]
	public void LeavingAStopEarlyRestartsItsWait ()
	{
		Play (Level (1), Leg, "wait 2");
		TriggerandPickup stop = Stops (1) [0].GetComponent<TriggerandPickup> ();
		Assert.True (stop.staytime < 8f);
		// Driving off after 2 s in the stop puts its staytime back to 10 and leaves the stop lit.
		Then ("release Brake", "hold Accelerate", "wait 1.5");
		Assert.Equal (10f, stop.staytime);
		Assert.True (stop.gameObject.activeSelf);
	}

	[Fact]
	public void PassengerGetsOutAtTheDropOffAndTheNextStopLightsUp ()
	{
		// The sequence is the first leg, seven seconds at the pick-up, the second leg, then 2.4 s
		// at the drop-off. The passenger appears only after 0.4 s more, then walks to the stop and
		// is gone within 4 s.
		Play (Level (1), Leg, Stop, Leg, "wait 2.4");
		GameObject[] stops = Stops (1);
		GameObject passenger = stops [1].GetComponent<TriggerAndRemove> ().Passenger;
		Assert.False (passenger.activeSelf);
		Then ("wait 0.4");
		Assert.True (passenger.activeSelf && passenger.GetComponent<MoveTowardsStop> ().Move);
		string output = Then ("wait 4");
		Assert.False (passenger.activeSelf);
		Assert.Equal ("1/2", Find<Text> ("PassengerText").text);
		Assert.False (stops [1].activeSelf);
		Assert.True (stops [2].activeSelf && Find ("HireSign"));
		Assert.DoesNotContain ("levelComplete", output);
		Assert.False (Find ("GameComplete") || Find<Text> ("WinText").enabled);
	}

	[Fact]
	public void LastDropOffCompletesTheLevel ()
	{
		// Win(1) runs four legs, alternating pick-up and drop-off stops, for the level's two
		// passengers. It then waits 3 s for the complete screen.
		string output = Play (Win (1));
		Assert.Contains ("levelComplete 1\nanalytics: LevelClear 1", output);
		// Named also returns inactive objects, so this line fails outright rather than passing on
		// null if WinText were not shown.
		Assert.True (Named ("WinText").GetComponent<Text> ().enabled && Find ("GameComplete") && !Find ("Gui"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (36, PickCoins.coins);
		Assert.Equal (new [] { "8640", "2/2", "36" }, new [] { "Score", "Passengers", "Money" }.Select (t => Find<Text> (t).text));
		Assert.Equal ((8640, 240), (PlayerPrefs.GetInt ("score"), PlayerPrefs.GetInt ("distance")));

		output = Then ("click HomeBtn");
		// Going home shows an interstitial before the main menu loads, and level 1's button then
		// shows its three stars.
		Assert.Contains ("ad: interstitial shown\nscene: MainMenu", output);
		Assert.Equal (3, StarsShown ("LevelBtn 1"));
	}

	[Theory]
	[InlineData ("RestartBtn", "TaxiSimulationGamePlay 1")]
	[InlineData ("NextBtn", "MainMenu")]
	public void CompleteScreenButtonsLoadTheirScenes (string button, string scene)
	{
		Play (Win (1));
		Assert.Contains ("ad: interstitial shown\nscene: " + scene, Then ("click " + button));
	}

	[Theory]
	[InlineData (0, 3)]
	[InlineData (21, 2)]
	[InlineData (28, 1)]
	public void StarsComeFromTheTimeLeftAtTheWin (float wait, int stars)
	{
		// Waiting 0, 21 or 28 s before driving leaves less time at the win, giving 3, 2 or 1
		// stars. The same count is saved under the key level_1_satrs, spelled as the game stores
		// it.
		Play (Win (1, wait));
		Assert.Equal (stars, StarsShown ("GameComplete"));
		Then ("click HomeBtn");
		Assert.Equal (stars, PlayerPrefs.GetInt ("level_1_satrs"));
		Assert.Equal (stars, StarsShown ("LevelBtn 1"));
	}

	[Fact]
	public void LevelThreesWinAddsToTheSavedScoreAndDistance ()
	{
		// The 100 stored beforehand plus the 7200 scored on level 3 gives the saved 7300. The
		// distance starts at nothing and ends at 240.
		PlayerPrefs.SetInt ("score", 100);
		Play (Win (3));
		Assert.Equal ((7300, 240), (PlayerPrefs.GetInt ("score"), PlayerPrefs.GetInt ("distance")));
		Assert.Equal ("7200", Find<Text> ("Score").text);
	}

	[Fact]
	public void TimesUpShowsTheGameOverScreen ()
	{
		// Level 1's clock runs out by 70.1 s and shows TimesUpText first. The game-over screen
		// follows within 2 s.
		Play (Level (1), "wait 70.1");
		Assert.True (Find<Text> ("TimesUpText").enabled);
		Assert.False (Find ("GameOver"));
		Then ("wait 2");
		Assert.True (Find ("GameOver") && !Find ("Gui"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (new [] { "0", "0/2", "0" }, new [] { "Score", "Passengers", "Money" }.Select (t => Find<Text> (t).text));
		Assert.Contains ("scene: TaxiSimulationGamePlay 1", Then ("click RestartBtn"));
	}

	[Fact]
	public void PauseFreezesAndResumesRestartsOrQuits ()
	{
		// The clock counted only the second before the pause, so it shows 69 of 70, and the music
		// objects are switched off.
		string output = Play (Level (1), "wait 1", "click PauseBtn", "wait 1");
		Assert.Contains ("ad: interstitial shown\nanalytics: GamePause", output);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal ("69", Find<Text> ("TimeLeft").text);
		Assert.False (Find ("BGMusic") || Find ("TaxiAudio"));
		Then ("click ResumeBtn");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Find ("BGMusic") && Find ("TaxiAudio") && !Find ("GamePause"));
		Assert.Contains ("scene: TaxiSimulationGamePlay 1", Then ("click PauseBtn", "click RestartBtn"));
		// A restart brings the tutorial back, so OkBtn comes before pausing again. Quitting shows
		// the Heyzap interstitial, then the main menu.
		output = Then ("click OkBtn", "click PauseBtn", "click QuitBtn");
		Assert.Contains ("ad: Heyzap interstitial default\nscene: MainMenu", output);
	}

	[Fact]
	public void SoundOffSilencesClicksAndTheTaxiInTheGame ()
	{
		// A stored mySound of 1 means sound off. Clicks print no sound, and the taxi's audio
		// object stays off.
		PlayerPrefs.SetInt ("mySound", 1);
		string output = Play (Level (1), "click PauseBtn", "click ResumeBtn");
		Assert.DoesNotContain ("sound: click", output);
		Assert.False (Find ("TaxiAudio"));
	}

	[Fact]
	public void CoinIsPickedUpOnce ()
	{
		// 1.5 s of throttle reaches one coin. It is counted once in coins, and one other active
		// coin is left.
		string output = Play (Level (1), "hold Accelerate", "wait 1.5");
		Assert.Contains ("sound: coin", output);
		Assert.Equal ("3", Find<Text> ("CoinText").text);
		Assert.Equal (1, PlayerPrefs.GetInt ("coins"));
		Assert.Single (GameObject.FindGameObjectsWithTag ("Coin"));
	}

	[Fact]
	public void CarPedestrianAndZoneAnswerTheTaxi ()
	{
		// Each fresh run drives at a different thing and prints its own reaction. The car prints
		// text containing "collid" and the pedestrian prints "col " and stops animating. The zone
		// prints "player" and then a horn sound, and that message finds a receiver.
		string output = Play (Level (1), "drive 10 0", "hold Accelerate", "wait 1.3");
		Assert.Contains ("collid", output);
		output = Play (Level (1), "drive -10 0", "hold Accelerate", "wait 1.3");
		Assert.Contains ("col ", output);
		Assert.False (Find<Animator> ("Pedestrian").enabled);
		output = Play (Level (1), "drive 0 -10", "hold Accelerate", "wait 1.3");
		Assert.Contains ("player\nsound: horn", output);
		Assert.DoesNotContain ("no receiver", output);
	}

	[Fact]
	public void ExplosionBlinkingStopsAndTouches ()
	{
		// The explosion at the level's start pushes one barrel along x and the other along z.
		// Within 0.3 s the first stop's blinking changes its colour.
		string output = Play (Level (1));
		Assert.Contains ("sound: explosion", output);
		Assert.True (Find<Rigidbody> ("Barrel 1").velocity.x > 0 && Find<Rigidbody> ("Barrel 2").velocity.z > 0);
		Renderer stop = Stops (1) [0].GetComponent<Renderer> ();
		Color before = stop.material.color;
		Then ("wait 0.3");
		Assert.NotEqual (before, stop.material.color);
		// On the 800 x 480 camera, 400 240 is the screen centre, whose ray hits an object with no
		// OnMouseDown. The bottom edge hits nothing, and a two-point touch sends exactly one
		// message.
		Assert.Contains ("SendMessage OnMouseDown has no receiver!", Then ("touch 400 240"));
		Assert.Equal ("", Then ("touch 400 479"));
		Assert.Equal ("SendMessage OnMouseDown has no receiver!\n", Then ("touch 400 479 400 240"));
	}

	[Fact]
	public void MinimapFollowsTheCamerasHeading ()
	{
		// The camera turned to 90 degrees of yaw leaves the minimap pitched 90 degrees down and
		// yawed 90 degrees with it.
		Play (Level (1), "drive 10 0", "wait 0.1");
		Vector3 map = Find ("Minimap").transform.eulerAngles;
		Assert.Equal (90f, Find ("MainCamera").transform.eulerAngles.y, 1);
		Assert.Equal ((90f, 90f), ((float)System.Math.Round (map.x), (float)System.Math.Round (map.y)));
	}

	[Fact]
	public void GroundMaterialIsTheFirstEntryWithThatPhysicsMaterialOrNull ()
	{
		Play (Level (1));
		GroundMaterialManager ground = Find<GroundMaterialManager> ("Ground");
		GroundMaterial first = ground.groundMaterials [0];
		// A second entry with the same physic material is appended, so the lookup must still
		// return the first. A material in no entry gives null.
		ground.groundMaterials = ground.groundMaterials.Append (new GroundMaterial { physicMaterial = first.physicMaterial }).ToArray ();
		Assert.Same (first, ground.GetGroundMaterial (first.physicMaterial));
		Assert.Null (ground.GetGroundMaterial (new PhysicMaterial ()));
	}
}
