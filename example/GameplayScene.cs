/*
 * Lays out the gameplay scene in code. It builds a physics-driven taxi with its camera and bumper
 * colliders, and a GameController wired to the HUD texts, the pedals and the tutorial box. It adds
 * three hidden result panels (pause, game over, level complete) that share one loading screen, the
 * music sources and the click sound. It then builds fifteen levels of stop chains and a few street
 * props. The taxi must be created and handed to the controller before the levels are built,
 * because each pick-up's passenger is pointed at the taxi's transform.
 */
using EVP;
using ParticleFX01;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The scene TaxiSimulationGamePlay 1: the taxi, the GUI and its screens, 15 levels of stops, and the street's props.</summary>
public static class GameplayScene
{
	/// <summary>
	/// Passengers per level, indexed by level number minus one. Each passenger needs a pick-up and
	/// a drop-off stop, so level 13 (five passengers) gets ten stops. The same array instance is
	/// handed to the controller below, so both refer to one array.
	/// </summary>
	static readonly int[] passengers = { 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5 };
	// Where each level starts the taxi: setLevel moves it for most levels, the rest keep the scene's place.
	static readonly Vector3 home = new Vector3 (0, 0.2f, 0), east = new Vector3 (15, 0.2f, -27), south = new Vector3 (-2, 0.2f, -119);
	/// <summary>
	/// One start per level, indexed by level minus one. A level's stops line up every 20 units in
	/// +z from its start, so level 3's first stop is at (85, 0.2, 165).
	/// </summary>
	static readonly Vector3[] starts = { home, home, new Vector3 (85, 0.2f, 145), east, south, east, east, south, home, east, east, south, east, south, home };

	public static void Build ()
	{
		Scene.Obj ("GoogleMobileAdsObj").AddComponent<GoogleMobileAdsScript> ();
		Scene.Obj ("Analytics").AddComponent<Analytics> ();
		AudioClip click = Scene.Clip ("click");

		// The taxi is a root object, so these are world coordinates; home is also the start of
		// levels 1, 2, 9 and 15.
		GameObject taxi = Scene.Obj ("Taxi", x: home.x, y: home.y, z: home.z);
		taxi.tag = "Player";
		taxi.AddComponent<Rigidbody> ().mass = 1200;
		// A solid (non-trigger) body collider of radius 1.5; the stops, coins, car, pedestrian and
		// zone below use trigger spheres instead.
		Scene.Sphere (taxi, 1.5f, false);
		taxi.AddComponent<VehicleStandardInput> ();
		taxi.AddComponent<VehicleNitro> ();
		taxi.AddComponent<RigidbodyImpulse> ();
		taxi.AddComponent<AudioSource> ();
		PickCoins coins = taxi.AddComponent<PickCoins> ();
		coins.PickCoin = Scene.Clip ("coin");
		// Child offsets are added to the parent's position in world axes, so the body sits at (0,
		// 0.7, 0) and the two bumper spheres at z 2 and z -2.
		Scene.Obj ("TruckBody", taxi, y: 0.5f);
		Scene.Sphere (Scene.Obj ("forntCollider", taxi, z: 2), 0.5f, false);
		Scene.Sphere (Scene.Obj ("BackCollider", taxi, z: -2), 0.5f, false);
		// As a child of the taxi the camera follows it, 3 up and 8 behind, pitched 15 degrees
		// downward.
		GameObject camera = Scene.Obj ("MainCamera", taxi, y: 3, z: -8);
		camera.tag = "MainCamera";
		camera.transform.rotation = Quaternion.Euler (15, 0, 0);
		camera.AddComponent<Camera> ();
		camera.AddComponent<TouchToMouse> ();
		Scene.Obj ("Minimap").AddComponent<MapRotation> ();

		GameController game = Scene.Obj ("GameController").AddComponent<GameController> ();
		game.clicksound = click;
		game.player = taxi;
		game.totalPassengers = passengers;
		game.distance = 240;
		game.BGMusic = Scene.Sound ("BGMusic", "game music");
		game.TaxiAudio = Scene.Sound ("TaxiAudio", "engine");

		// The same Gui object is kept by the controller and later handed to GameComplete.
		GameObject gui = game.Gui = Scene.Obj ("Gui");
		game.showTime = Scene.Txt ("TimeText", gui);
		game.timeperiod = Scene.Obj ("TimeSlider", gui).AddComponent<Slider> ();
		game.ShowPassengers = Scene.Txt ("PassengerText", gui);
		game.ShowPassengers1 = Scene.Txt ("PassengerText1", gui);
		game.TaxiHire = Scene.Obj ("HireSign", gui);
		game.TaxiHired = Scene.Obj ("HiredSign", gui);
		game.pick = Scene.Txt ("PickText", gui, "Pick the passenger up");
		game.drop = Scene.Txt ("DropText", gui, "Drop the passenger off");
		// These two objects are active from the start but their Text is disabled, so they show
		// nothing until it is switched on.
		game.timesUp = Scene.Txt ("TimesUpText", gui, "Time's up!", false);
		game.Wintxt = Scene.Txt ("WinText", gui, "Level complete!", false);
		game.LetGo = Scene.Txt ("LetGoText", gui);
		coins.countText = Scene.Txt ("CoinText", gui);
		coins.countText1 = Scene.Txt ("CoinText1", gui);
		coins.winText = Scene.Txt ("CoinWinText", gui);
		// Each pedal runs its first action on pointer down and its second on pointer up, so
		// throttle or brake stays on only while held.
		Scene.Btn ("PauseBtn", gui, game.Pause);
		Scene.Pedal ("Accelerate", gui, () => game.AccelPlus (true), () => game.AccelPlus (false));
		Scene.Pedal ("Brake", gui, () => game.brk (true), () => game.brk (false));
		// The tutorial box is active at load and is closed through its Ok button.
		game.MassegeBox = Scene.Obj ("Tutorial");
		Scene.Txt ("TutorialText", game.MassegeBox, "Pick passengers up at the lit stops and drop them off before the time runs out.");
		Scene.Btn ("OkBtn", game.MassegeBox, game.OkBtn);

		// One loading screen, hidden at first, is shared by the pause, game-over and complete
		// panels.
		GameObject loading = Scene.Obj ("LoadingScreen", active: false);
		// Inactive panels keep their controllers from waking until the panel is shown; the pause
		// controller is also given the panel itself.
		game.GamePause = Scene.Obj ("GamePause", active: false);
		PauseController pause = game.GamePause.AddComponent<PauseController> ();
		pause.GamePause = game.GamePause;
		pause.LoadingScreen = loading;
		pause.BGMusic = game.BGMusic;
		pause.TaxiAudio = game.TaxiAudio;
		pause.GameCon = game;
		pause.clicksound = click;
		// Each panel gets its own Score, Passengers and Money texts from Results. The panels
		// repeat child names such as RestartBtn and HomeBtn, which the host tells apart by which
		// one is active.
		pause.RemainningTime = Scene.Txt ("TimeLeft", game.GamePause);
		(pause.Score, pause.passenger, pause.Money) = Results (game.GamePause);
		Scene.Btn ("ResumeBtn", game.GamePause, pause.Resume);
		Scene.Btn ("QuitBtn", game.GamePause, pause.QuitBtn);
		Scene.Btn ("RestartBtn", game.GamePause, pause.Restart);

		game.GameOver = Scene.Obj ("GameOver", active: false);
		GameOver over = game.GameOver.AddComponent<GameOver> ();
		over.LoadingScreen = loading;
		over.BGMusic = game.BGMusic;
		over.TaxiAudio = game.TaxiAudio;
		over.GameCon = game;
		over.clicksound = click;
		(over.Score, over.passenger, over.Money) = Results (game.GameOver);
		Scene.Btn ("HomeBtn", game.GameOver, over.HomeBtn);
		Scene.Btn ("RestartBtn", game.GameOver, over.Restart);

		game.GameComplete = Scene.Obj ("GameComplete", active: false);
		GameComplete complete = game.GameComplete.AddComponent<GameComplete> ();
		complete.Gui = gui;
		complete.LoadingScreen = loading;
		complete.BGMusic = game.BGMusic;
		complete.TaxiAudio = game.TaxiAudio;
		complete.GameCon = game;
		complete.clicksound = click;
		(complete.Score, complete.passenger, complete.Money) = Results (game.GameComplete);
		// Three stars, Star 1 to Star 3, on the complete panel, each starting hidden.
		game.stars = new GameObject [3];
		for (int s = 0; s < 3; s++)
			game.stars [s] = Scene.Obj ("Star " + (s + 1), game.GameComplete, active: false);
		Scene.Btn ("HomeBtn", game.GameComplete, complete.HomeBtn);
		Scene.Btn ("RestartBtn", game.GameComplete, complete.Restart);
		Scene.Btn ("NextBtn", game.GameComplete, complete.NextBtn);

		game.Levels = new GameObject [15];
		for (int n = 1; n <= 15; n++) {
			// Level roots sit at the origin, which Stop relies on to place its stops at world
			// positions.
			game.Levels [n - 1] = Scene.Obj ("Level " + n);
			GameObject next = null;
			// The chain is built from its last stop back to its first, so each stop can be handed
			// the one after it, and even k means a pick-up. For level 1 (two passengers) k runs
			// from 3 down to 0. That gives a drop-off at z 80 with no next stop, a pick-up at 60,
			// a drop-off at 40, and the pick-up at 20, which is the only stop active at start.
			for (int k = 2 * passengers [n - 1] - 1; k >= 0; k--)
				next = Stop (game, game.Levels [n - 1], starts [n - 1] + new Vector3 (0, 0, 20 * (k + 1)), k % 2 == 0, next, k == 0);
		}

		// Two trigger coins with a y rotation speed of 90 lie on the line x = 0, at z 10 and z 30,
		// either side of level 1's first stop at z 20.
		foreach (float z in new [] { 10f, 30f }) {
			GameObject coin = Scene.Obj ("Coin", y: 0.2f, z: z);
			coin.tag = "Coin";
			Scene.Sphere (coin, 1, true);
			coin.AddComponent<Coins> ();
			coin.AddComponent<Rotating> ().rotationSpeed = new Vector3 (0, 90, 0);
		}
		GameObject car = Scene.Obj ("Car", x: 10, y: 0.2f);
		Scene.Sphere (car, 2, true);
		car.AddComponent<CarStop> ();
		GameObject pedestrian = Scene.Obj ("Pedestrian", x: -10, y: 0.2f);
		Scene.Sphere (pedestrian, 1, true);
		pedestrian.AddComponent<Animator> ();
		pedestrian.AddComponent<PedestriansStop> ();
		pedestrian.AddComponent<PlayAnimation> ();
		// A trigger zone of radius 2, 10 units in -z from home, carrying the horn clip.
		GameObject zone = Scene.Obj ("RadiusZone", y: 0.2f, z: -10);
		Scene.Sphere (zone, 2, true);
		zone.AddComponent<RadiusCheck> ().clicksound = Scene.Clip ("horn");
		// The barrels stand 3 and 4 units from the explosion at (30, 0, 30), inside its radius of
		// 10, and have rigidbodies and solid colliders.
		Explosion explosion = Scene.Obj ("Explosion", x: 30, z: 30).AddComponent<Explosion> ();
		explosion.Force = 500;
		explosion.Radius = 10;
		explosion.Sounds = new [] { Scene.Clip ("explosion") };
		foreach (var (name, x, z) in new [] { ("Barrel 1", 33f, 30f), ("Barrel 2", 30f, 34f) }) {
			GameObject barrel = Scene.Obj (name, x: x, y: 0.2f, z: z);
			barrel.AddComponent<Rigidbody> ();
			Scene.Sphere (barrel, 0.5f, false);
		}
		// Asphalt keeps GroundMaterial's field defaults; grass is marked soft with grip 0.7 and
		// drag 0.5.
		Scene.Obj ("Ground").AddComponent<GroundMaterialManager> ().groundMaterials = new [] {
			new GroundMaterial { physicMaterial = new PhysicMaterial { name = "Asphalt" } },
			new GroundMaterial { physicMaterial = new PhysicMaterial { name = "Grass" }, surfaceType = GroundMaterial.SurfaceType.Soft, grip = 0.7f, drag = 0.5f },
		};
	}

	/// <summary>
	/// Creates the three result texts under the panel and returns them in the order the callers
	/// deconstruct them: score, passengers, money.
	/// </summary>
	static (Text, Text, Text) Results (GameObject panel) => (Scene.Txt ("Score", panel), Scene.Txt ("Passengers", panel), Scene.Txt ("Money", panel));

	/// <summary>A stop of a level's chain: a pick-up, whose passenger walks to the taxi, or a drop-off, whose passenger walks from it to a point.</summary>
	static GameObject Stop (GameController game, GameObject level, Vector3 at, bool pickUp, GameObject next, bool active)
	{
		// Offsets are added to the level root's position, which is the origin, so at works as a
		// world position.
		GameObject stop = Scene.Obj ("StopPoint", level, at.x, at.y, at.z, active);
		Scene.Sphere (stop, 5, true);
		stop.AddComponent<MeshRenderer> ();
		stop.AddComponent<ColorChanger> ();
		GameObject radar = Scene.Obj ("Radar", stop);
		// A pick-up's passenger stands beside the stop, so it stays when the stop goes out; a drop-off's comes with its stop.
		GameObject walker = pickUp ? Scene.Obj ("Passenger", level, at.x + 6, at.y, at.z) : Scene.Obj ("Passenger", stop, x: 6, active: false);
		// The walker's trigger sphere has radius 0.5, against the stop's 5.
		Scene.Sphere (walker, 0.5f, true);
		Animator anim = walker.AddComponent<Animator> ();
		// A pick-up's passenger walks to the taxi at speed 2. The stop's trigger is handed the
		// next stop, which is always a drop-off because k + 1 is odd.
		if (pickUp) {
			MoveTowardsTaxi walk = walker.AddComponent<MoveTowardsTaxi> ();
			walk.target = game.player.transform;
			walk.speed = 2;
			TriggerandPickup trigger = stop.AddComponent<TriggerandPickup> ();
			trigger.GC = game;
			trigger.radar = radar;
			trigger.anim = anim;
			trigger.pickPass = walker;
			trigger.NextPoint = next;
		} else {
			// A drop-off's passenger is tagged and walks to a DropPoint one unit beyond its own
			// place (x 7 from the stop, against the walker's 6). Its next stop is the following
			// pick-up, or null at the chain's end.
			walker.tag = "Passenger";
			GameObject point = Scene.Obj ("DropPoint", stop, x: 7);
			Scene.Sphere (point, 1, true);
			point.AddComponent<StopPessanger> ();
			MoveTowardsStop walk = walker.AddComponent<MoveTowardsStop> ();
			walk.target = point.transform;
			walk.speed = 2;
			TriggerAndRemove trigger = stop.AddComponent<TriggerAndRemove> ();
			trigger.GC = game;
			trigger.radar = radar;
			trigger.anim = anim;
			// The same walker fills both passenger fields of the remove trigger.
			trigger.Passenger = walker;
			trigger.pickPass = walker;
			trigger.NextPoint = next;
		}
		// Returned so the loop passes it as next to the stop built after it, which comes before it
		// in the chain.
		return stop;
	}
}
