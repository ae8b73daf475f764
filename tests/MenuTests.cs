/*
 * Drives the main menu through Played's command scripts and checks what it prints and the state it
 * keeps. The areas covered are the banner and music at start, stars per level button, page
 * switching, the sound and music settings saved in PlayerPrefs, the quit dialog, the store links
 * and the ad messages. PlayerPrefs are cleared only once per test, in the constructor, so a second
 * Play in the same test starts a fresh menu over the saved settings.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Played
{
	[Fact]
	public void MainMenuOpensWithBannerMusicAndEveryLevelsStars ()
	{
		// With level 2 stored along with 3 stars, the menu copies those stars to level_2_satrs.
		// Level 5's single stored star lights only its first star.
		PlayerPrefs.SetInt ("Level", 2);
		PlayerPrefs.SetInt ("stars", 3);
		PlayerPrefs.SetInt ("level_5_satrs", 1);
		string output = Play ("click PlayBtn");
		Assert.StartsWith ("scene: MainMenu\nad: banner shown", output);
		Assert.True (Find<AudioSource> ("musics").isPlaying);
		Assert.Equal (3, PlayerPrefs.GetInt ("level_2_satrs"));
		Assert.Equal (new [] { true, true, true }, Stars (2));
		Assert.Equal (new [] { true, false, false }, Stars (5));
		Assert.Equal (new [] { false, false, false }, Stars (1));
	}

	/// <summary>
	/// Returns whether each direct child of the level button is active, in Engine.Objects order.
	/// </summary>
	static bool[] Stars (int level) => Find ("LevelBtn " + level).transform is Transform t
		? Engine.Objects.Where (o => o.transform.parent == t).Select (o => o.activeSelf).ToArray () : null;

	[Fact]
	public void PagesSwapAndLevelSelectionOpensFromTheFirstPageOnly ()
	{
		Play ("click PlayBtn", "click NextBtn");
		Assert.True (Find ("Page 2") && !Find ("Page 1") && Find ("PreviousBtn") && !Find ("NextBtn"));
		Play ("click PlayBtn", "click NextBtn", "click PreviousBtn");
		Assert.True (Find ("Page 1") && !Find ("Page 2") && Find ("NextBtn"));
		// After paging to page 2 and backing out, PlayBtn leaves the main menu up and prints a
		// line containing "lock".
		string output = Play ("click PlayBtn", "click NextBtn", "click BackBtn", "click PlayBtn");
		Assert.True (Find ("MainMenu") && !Find ("LevelSelection"));
		Assert.Contains ("lock", output);
	}

	[Fact]
	public void SoundAndMusicSettingsFlipAndAreKept ()
	{
		string output = Play ("click SettingsBtn", "click sound", "click PlayBtn", "click music");
		Assert.Equal (1, PlayerPrefs.GetInt ("mySound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("myMusic"));
		Assert.Equal (2, Regex.Matches (output, "sound: click").Count);
		Assert.True (Find<Toggle> ("SoundToggle").isOn && Find<Toggle> ("MusicToggle").isOn);
		Assert.False (Find<AudioSource> ("musics").isPlaying);

		// myMusic is still 1 from the first run, so clicking music flips it back to 0 and the
		// music plays again.
		Play ("click SettingsBtn", "click music", "click CloseBtn");
		Assert.Equal (0, PlayerPrefs.GetInt ("myMusic"));
		Assert.True (Find<AudioSource> ("musics").isPlaying);
		Assert.False (Find ("Settings"));
	}

	[Fact]
	public void StoredSettingOtherThanZeroOrOneIsLeftAlone ()
	{
		// A value of 2 is neither on nor off, so clicking sound keeps it, the click still sounds
		// and the toggle stays off.
		PlayerPrefs.SetInt ("mySound", 2);
		string output = Play ("click SettingsBtn", "click sound");
		Assert.Equal (2, PlayerPrefs.GetInt ("mySound"));
		Assert.Contains ("sound: click", output);
		Assert.False (Find<Toggle> ("SoundToggle").isOn);
	}

	[Fact]
	public void QuitDialogOpensLinksHidesAndQuits ()
	{
		// Each of the three links opens its own store details page, and No just closes the dialog.
		string output = Play ("click QuitBtn", "click Link1btn", "click Link2btn", "click Link3btn", "click Nobtn");
		Assert.Contains ("ad: Heyzap interstitial default", output);
		Assert.Equal (3, Regex.Matches (output, "open: https://play.google.com/store/apps/details\\?id=").Count);
		Assert.False (Find ("Quit"));

		// "look" runs after Yes so that the quit is the last thing printed.
		output = Play ("click QuitBtn", "click Yesbtn", "look");
		Assert.True (Engine.HasQuit);
		Assert.EndsWith ("quit", output.Trim ());
	}

	[Fact]
	public void MoreGamesAndRateUsOpenTheStorePages ()
	{
		string output = Play ("click MoreGameBtn", "click RateUsBtn");
		Assert.Contains ("open: http://play.google.com/store/apps/dev?id=", output);
		Assert.Contains ("open: https://play.google.com/store/apps/details?id=", output);
	}

	[Fact]
	public void ChoosingALevelHidesTheBannerAndLoadsTheGame ()
	{
		// Level 12 sits on page 2 and is saved as Level 12, but it loads the same gameplay scene
		// as level 1.
		string output = Play ("click PlayBtn", "click NextBtn", "click LevelBtn 12");
		Assert.Contains ("ad: banner hidden\nad: interstitial shown\nscene: TaxiSimulationGamePlay 1", output);
		Assert.Equal (12, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void AdsScriptAnswersEveryAdMessage ()
	{
		Play ();
		// Each message sent straight to the ads object prints its own line, in the order sent.
		string output = Capture (() => {
			foreach (string message in new [] { "ShowBanner", "HideBanner", "ShowInterstitial" })
				Find ("GoogleMobileAdsObj").SendMessage (message);
		});
		Assert.Equal ("ad: banner shown\nad: banner hidden\nad: interstitial shown\n", output);
	}
}
