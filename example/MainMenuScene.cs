/*
 * Builds the main menu scene: a MainMenuController wired with the click clip, the menu music and
 * four panels, of which only the main menu starts active. Level selection holds fifteen level
 * buttons over two pages, each with three hidden stars, plus a back button. Settings holds the
 * sound and music toggles, and the quit dialog's buttons are kept in the controller's fields.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The scene MainMenu: the menu, level selection over two pages, settings, the quit dialog.</summary>
public static class MainMenuScene
{
	public static void Build ()
	{
		Scene.Obj ("GoogleMobileAdsObj").AddComponent<GoogleMobileAdsScript> ();
		MainMenuController menu = Scene.Obj ("MainMenuController").AddComponent<MainMenuController> ();
		menu.clicksound = Scene.Clip ("click");
		menu.musics = Scene.Sound ("musics", "menu music");

		GameObject main = menu.MainMenu = Scene.Obj ("MainMenu");
		Scene.Btn ("PlayBtn", main, menu.PlayBtn);
		Scene.Btn ("MoreGameBtn", main, menu.MoreGameBtn);
		Scene.Btn ("RateUsBtn", main, menu.RateUs);
		Scene.Btn ("SettingsBtn", main, menu.SettingsOn);
		// Quit and several other buttons go through BtnActions, keyed by a string equal to the
		// button's own name.
		Scene.Btn ("QuitBtn", main, () => menu.BtnActions ("QuitBtn"));

		GameObject selection = menu.LevelSelection = Scene.Obj ("LevelSelection", active: false);
		GameObject loading = Scene.Obj ("LoadingScreen", active: false);
		menu.Images = new [] { Scene.Obj ("Page 1", selection), Scene.Obj ("Page 2", selection) };
		menu.buttons = new [] { Scene.Btn ("PreviousBtn", selection, menu.perviousBtn).gameObject, Scene.Btn ("NextBtn", selection, menu.nextBtn).gameObject };
		// Stars are stored flat, three per level, at 3 × (level − 1) + star index, so level 2's
		// third star is at index 5.
		menu.stars = new GameObject [45];
		for (int n = 1; n <= 15; n++) {
			// Levels 1 to 8 go on the first page and levels 9 to 15 on the second.
			GameObject button = Scene.Obj ("LevelBtn " + n, menu.Images [n <= 8 ? 0 : 1]);
			LevelSelection level = button.AddComponent<LevelSelection> ();
			level.Levelselection = selection;
			level.MainMenu = main;
			level.LoadingScreen = loading;
			level.clicksound = menu.clicksound;
			// Every level button shares the same panels, loading screen and click clip.
			button.AddComponent<Button> ().onClick.AddListener (level.setLevels);
			for (int s = 0; s < 3; s++)
				menu.stars [3 * (n - 1) + s] = Scene.Obj ("Star " + (s + 1), button, active: false);
		}
		// The back button reuses LevelSelection but is given only the selection and main panels,
		// with no loading screen or click sound.
		LevelSelection back = Scene.Obj ("BackBtn", selection).AddComponent<LevelSelection> ();
		back.Levelselection = selection;
		back.MainMenu = main;
		back.gameObject.AddComponent<Button> ().onClick.AddListener (back.backBtn);

		GameObject settings = menu.settings = Scene.Obj ("Settings", active: false);
		menu.Tsound = Scene.Obj ("SoundToggle", settings).AddComponent<Toggle> ();
		menu.Tmusic = Scene.Obj ("MusicToggle", settings).AddComponent<Toggle> ();
		Scene.Btn ("sound", settings, () => menu.BtnActions ("sound"));
		Scene.Btn ("music", settings, () => menu.BtnActions ("music"));
		Scene.Btn ("CloseBtn", settings, menu.SettingsOff);

		GameObject quit = menu.Quit = Scene.Obj ("Quit", active: false);
		menu.link1Btn = Scene.Btn ("Link1btn", quit, () => menu.BtnActions ("Link1btn"));
		menu.link2Btn = Scene.Btn ("Link2btn", quit, () => menu.BtnActions ("Link2btn"));
		menu.link3Btn = Scene.Btn ("Link3btn", quit, () => menu.BtnActions ("Link3btn"));
		menu.YesBtn = Scene.Btn ("Yesbtn", quit, () => menu.BtnActions ("Yesbtn"));
		menu.NoBtn = Scene.Btn ("Nobtn", quit, () => menu.BtnActions ("Nobtn"));
	}
}
