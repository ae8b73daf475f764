/*
 * Drives the main menu scene. On Start it shows the menu, hides level selection, sends ShowBanner
 * to a named scene object, and lights per-level star icons from PlayerPrefs. Every frame Update
 * copies the mySound and myMusic preferences onto the two toggles, so the stored integers, not the
 * toggles, hold the settings. Button handlers play the click clip, then switch panels, open store
 * pages or flip preferences. BtnActions picks its branch by which of the Settings, Quit or QuitBtn
 * objects is active. setStars must run before setStarsAllLevels, because it writes the current
 * level's key that the second method reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;



/// <summary>
/// Several methods index Images, buttons and stars directly, so those arrays need at least 2, 2 and
/// 45 assigned entries.
/// </summary>
public class MainMenuController : MonoBehaviour {

	/// <summary>
	/// Top-level panels: PlayBtn swaps MainMenu for LevelSelection, and SettingsOn and SettingsOff
	/// show or hide settings.
	/// </summary>
	public GameObject LevelSelection,MainMenu,settings;
	/// <summary>
	/// Two pages of level selection: Images[0] is page one and Images[1] is page two. buttons[1] is
	/// visible on page one and buttons[0] on page two, as set by Start, nextBtn and perviousBtn.
	/// </summary>
	public GameObject[] Images,buttons;
	/// <summary>
	/// Read from the Level key in Start; it picks which case of setStars copies the last result.
	/// </summary>
	public int levelNum;
	/// <summary>
	/// Page counter. nextBtn adds 1 and perviousBtn subtracts 1, with no clamping; PlayBtn opens
	/// level selection only while it is 0.
	/// </summary>
	int imgNum;
	public AudioClip clicksound;
	/// <summary>
	/// Needs an AudioSource component; musicControls looks it up on every call.
	/// </summary>
	public GameObject musics;
	/// <summary>
	/// Display only: Update rewrites both toggles from PlayerPrefs every frame.
	/// </summary>
	public Toggle Tsound,Tmusic;
	public Button link1Btn,link2Btn,link3Btn,YesBtn,NoBtn;
	/// <summary>
	/// Quit confirmation panel, shown by the QuitBtn branch and hidden by Nobtn in BtnActions.
	/// </summary>
	public GameObject Quit;
	/// <summary>
	/// Three icons per level: level n uses indices 3(n-1) to 3(n-1)+2, so level 4 uses 9, 10 and
	/// 11, and fifteen levels need 45 entries.
	/// </summary>
	public GameObject[] stars;

	void Start () {


		// Always opens on the main menu, with level selection on its first page.
		MainMenu.SetActive (true);
		LevelSelection.SetActive (false);
		Images [1].SetActive (false);
		Images [0].SetActive (true);
		buttons [1].SetActive (true);
		buttons [0].SetActive (false);

		// Find returns null when no active object has this name; the SendMessage call would then
		// throw and skip the rest of Start.
		GameObject.Find ("GoogleMobileAdsObj").SendMessage ("ShowBanner");



		// A missing key reads as 0, which matches no case in setStars, so only setStarsAllLevels
		// lights anything.
		levelNum = PlayerPrefs.GetInt ("Level");

		// setStars writes the current level's key before setStarsAllLevels reads all keys, so the
		// newest result shows in the same pass.
		setStars ();
		setStarsAllLevels ();


	}
	/// <summary>
	/// Polls every frame, so any change to mySound or myMusic, from BtnActions or elsewhere,
	/// reaches the toggles within one frame.
	/// </summary>
	void Update ()
	{
		// Only 0 and 1 are handled; any other stored value leaves the toggle as it was. The same
		// holds for myMusic below.
		if (PlayerPrefs.GetInt ("mySound") == 1) {
			
			Tsound.isOn = true;

		} else if (PlayerPrefs.GetInt ("mySound") == 0) {
			Tsound.isOn = false;

		}
		if (PlayerPrefs.GetInt ("myMusic") == 1) {
			
			Tmusic.isOn = true;

		} else if (PlayerPrefs.GetInt ("myMusic") == 0) {
			Tmusic.isOn = false;
		}

	}

	/// <summary>
	/// Plays the click clip unless mySound is 1; a missing key reads as 0 and so plays it.
	/// PlayClipAtPoint creates its own temporary source, so the clip keeps playing even if this
	/// menu is switched off.
	/// </summary>
	public void click(){

		if (PlayerPrefs.GetInt ("mySound") == 1) {
			return;
		} else {
			AudioSource.PlayClipAtPoint (clicksound, transform.position);
		}
	}

	public void PlayBtn(){
		click ();
		// With imgNum at 0, the menu is swapped for level selection; any other page value only
		// logs lock.
		if (imgNum == 0) {
			MainMenu.SetActive (false);
			LevelSelection.SetActive (true);
		} else {
			print ("lock");
		}
	}
	/// <summary>
	/// Each link handler plays the click first, then passes the store address to the platform,
	/// which opens it outside the game.
	/// </summary>
	public void MoreGameBtn(){
		click ();
		Application.OpenURL("http://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	public void RateUs(){
		click ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zaltador.modern.taxi.simulator");
	}
	/// <summary>
	/// Only shows or hides the panel; no preference is read or written here.
	/// </summary>
	public void SettingsOn(){
		click ();
		settings.SetActive (true);
	}
	public void SettingsOff(){
		click ();
		settings.SetActive (false);
	}
	/// <summary>
	/// Runs each time the object is enabled, and before Start on first load, so the music matches
	/// myMusic from the first frame.
	/// </summary>
	void OnEnable(){
		musicControls ();
	}
	/// <summary>
	/// A stored myMusic of 1 stops the source; 0, a missing key or any other value starts it.
	/// </summary>
	void musicControls(){
		if (PlayerPrefs.GetInt ("myMusic") == 1) {
			musics.GetComponent<AudioSource> ().Stop ();
		} else {
			musics.GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// name is the string the clicked button passes in. The first active object found wins. While
	/// Settings is active, the Quit and QuitBtn names are ignored. QuitBtn is handled only when
	/// neither Settings nor Quit is found.
	/// </summary>
	public void BtnActions(string name)
	{
		if (GameObject.Find ("Settings")) {
			click ();
			// Flips mySound between 0 and 1. A missing key reads as 0 and becomes 1, and any other
			// value is left alone. The toggle picks the change up in the next Update, and click
			// reads it on the next press.
			if (name == "sound") {
				if (PlayerPrefs.GetInt ("mySound") == 1) {
					PlayerPrefs.SetInt ("mySound", 0);
				} else if (PlayerPrefs.GetInt ("mySound") == 0) {
					PlayerPrefs.SetInt ("mySound", 1);
				}
			}else if (name == "music") {
				// Same flip for myMusic: 1 becomes 0, 0 or a missing key becomes 1, and other
				// values stay.
				if (PlayerPrefs.GetInt ("myMusic") == 1) {
					PlayerPrefs.SetInt ("myMusic", 0);
				} else if (PlayerPrefs.GetInt ("myMusic") == 0) {
					PlayerPrefs.SetInt ("myMusic", 1);
				}
				// Applies the new music setting at once rather than waiting for the next enable.
				musicControls ();
			}
		}
		else if(GameObject.Find("Quit")){
			click ();
			if (name == "Link1btn") {
				click ();
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.zaltador.traffic.drivers.street.racer");
			}
			else if (name == "Link2btn") {
				click ();
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.zaltador.agent.hammer");
			}
			else if (name == "Link3btn") {
				click ();
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.zaltador.blocky.crossy.traffic.racer");
			}
			else if (name == "Yesbtn") {
				// Application.Quit has no effect in the editor; on a device it closes the app from
				// this branch with no further step.
				Application.Quit ();
			}
			else if (name == "Nobtn") {
				// Hides only the panel; the menu underneath stays as it was.
				Quit.SetActive (false);
			}
		}
		else if (GameObject.Find ("QuitBtn")) {
			click ();
			if (name == "QuitBtn") {
				HZInterstitialAd.show ("default");
				Quit.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Moves to page two. Each call adds 1 to imgNum even when already on page two, so two presses
	/// leave it at 2. PlayBtn then needs two perviousBtn presses before it opens level selection.
	/// </summary>
	public void nextBtn(){
		click ();
		imgNum++;
		Images [0].SetActive (false);
		Images [1].SetActive (true);
		buttons [1].SetActive (false);
		buttons [0].SetActive (true);
	}
	/// <summary>
	/// Returns to page one and subtracts 1; from imgNum 0 it drops to -1, which PlayBtn also treats
	/// as locked.
	/// </summary>
	public void perviousBtn(){
		click ();
		imgNum--;
		Images [1].SetActive (false);
		Images [0].SetActive (true);
		buttons [1].SetActive (true);
		buttons [0].SetActive (false);
	}

	/// <summary>
	/// Lights stored stars for all fifteen levels from the level_n_satrs keys. Each block turns on
	/// the first k of its three icons for a stored k of 1, 2 or 3; 0, a missing key or larger
	/// values light none. Nothing is switched off, so icons already on in the scene stay on.
	/// </summary>
	public void setStarsAllLevels(){
		print ("level 1 starSet");
		// Level 1: a value of 3 lights indices 0 to 2, 2 lights 0 and 1, and 1 lights 0.
		if (PlayerPrefs.GetInt ("level_1_satrs") == 3) {
			stars [0].SetActive (true);
			stars [1].SetActive (true);
			stars [2].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_1_satrs") == 2) {
			stars [0].SetActive (true);
			stars [1].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_1_satrs") == 1) {
			stars [0].SetActive (true);
		}
		// Only levels 1 and 2 log a line; the later blocks print nothing.
		print ("level 2 starSet");
		if (PlayerPrefs.GetInt ("level_2_satrs") == 3) {
			stars [3].SetActive (true);
			stars [4].SetActive (true);
			stars [5].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_2_satrs") == 2) {
			stars [3].SetActive (true);
			stars [4].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_2_satrs") == 1) {
			stars [3].SetActive (true);
		}
		// Levels 3 to 15 repeat the pattern starting at index 3(n-1); level 3 starts at 6.
		if (PlayerPrefs.GetInt ("level_3_satrs") == 3) {
			stars [6].SetActive (true);
			stars [7].SetActive (true);
			stars [8].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_3_satrs") == 2) {
			stars [6].SetActive (true);
			stars [7].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_3_satrs") == 1) {
			stars [6].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_4_satrs") == 3) {
			stars [9].SetActive (true);
			stars [10].SetActive (true);
			stars [11].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_4_satrs") == 2) {
			stars [9].SetActive (true);
			stars [10].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_4_satrs") == 1) {
			stars [9].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_5_satrs") == 3) {
			stars [12].SetActive (true);
			stars [13].SetActive (true);
			stars [14].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_5_satrs") == 2) {
			stars [12].SetActive (true);
			stars [13].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_5_satrs") == 1) {
			stars [12].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_6_satrs") == 3) {
			stars [15].SetActive (true);
			stars [16].SetActive (true);
			stars [17].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_6_satrs") == 2) {
			stars [15].SetActive (true);
			stars [16].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_6_satrs") == 1) {
			stars [15].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_7_satrs") == 3) {
			stars [18].SetActive (true);
			stars [19].SetActive (true);
			stars [20].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_7_satrs") == 2) {
			stars [18].SetActive (true);
			stars [19].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_7_satrs") == 1) {
			stars [18].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_8_satrs") == 3) {
			stars [21].SetActive (true);
			stars [22].SetActive (true);
			stars [23].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_8_satrs") == 2) {
			stars [21].SetActive (true);
			stars [22].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_8_satrs") == 1) {
			stars [21].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_9_satrs") == 3) {
			stars [24].SetActive (true);
			stars [25].SetActive (true);
			stars [26].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_9_satrs") == 2) {
			stars [24].SetActive (true);
			stars [25].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_9_satrs") == 1) {
			stars [24].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_10_satrs") == 3) {
			stars [27].SetActive (true);
			stars [28].SetActive (true);
			stars [29].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_10_satrs") == 2) {
			stars [27].SetActive (true);
			stars [28].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_10_satrs") == 1) {
			stars [27].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_11_satrs") == 3) {
			stars [30].SetActive (true);
			stars [31].SetActive (true);
			stars [32].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_11_satrs") == 2) {
			stars [30].SetActive (true);
			stars [31].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_11_satrs") == 1) {
			stars [30].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_12_satrs") == 3) {
			stars [33].SetActive (true);
			stars [34].SetActive (true);
			stars [35].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_12_satrs") == 2) {
			stars [33].SetActive (true);
			stars [34].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_12_satrs") == 1) {
			stars [33].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_13_satrs") == 3) {
			stars [36].SetActive (true);
			stars [37].SetActive (true);
			stars [38].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_13_satrs") == 2) {
			stars [36].SetActive (true);
			stars [37].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_13_satrs") == 1) {
			stars [36].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level_14_satrs") == 3) {
			stars [39].SetActive (true);
			stars [40].SetActive (true);
			stars [41].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_14_satrs") == 2) {
			stars [39].SetActive (true);
			stars [40].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_14_satrs") == 1) {
			stars [39].SetActive (true);
		}
		// Level 15 uses indices 42 to 44; with fewer than 45 entries in stars, any stored value
		// from 1 to 3 here throws IndexOutOfRangeException.
		if (PlayerPrefs.GetInt ("level_15_satrs") == 3) {
			stars [42].SetActive (true);
			stars [43].SetActive (true);
			stars [44].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_15_satrs") == 2) {
			stars [42].SetActive (true);
			stars [43].SetActive (true);
		} else if (PlayerPrefs.GetInt ("level_15_satrs") == 1) {
			stars [42].SetActive (true);
		}

	}

	/// <summary>
	/// Copies the latest result from the stars key into the key of the level named by levelNum,
	/// then lights that level's icons. A stars value of 1, 2 or 3 replaces the stored value,
	/// whatever it held before. 0, a missing key or any other value leaves it unchanged. A levelNum
	/// outside 1 to 15 matches no case and does nothing.
	/// </summary>
	public void setStars(){
		switch (levelNum) {			
		case 1:
			print ("level 1");

			// Example: levelNum 1 and stars 2 store 2 in level_1_satrs, so the block below lights
			// stars[0] and stars[1].
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_1_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_1_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_1_satrs", 1);
			}

			// Reads the level key back rather than stars, so a level whose stars value is 0 still
			// shows its earlier result.
			if (PlayerPrefs.GetInt ("level_1_satrs") == 3) {
				stars [0].SetActive (true);
				stars [1].SetActive (true);
				stars [2].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_1_satrs") == 2) {
				stars [0].SetActive (true);
				stars [1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_1_satrs") == 1) {
				stars [0].SetActive (true);
			}
			break;

		case 2:
			print ("level 2");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_2_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_2_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_2_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_2_satrs") == 3) {
				stars [3].SetActive (true);
				stars [4].SetActive (true);
				stars [5].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_2_satrs") == 2) {
				stars [3].SetActive (true);
				stars [4].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_2_satrs") == 1) {
				stars [3].SetActive (true);
			}
			break;
		// Cases 2 to 15 repeat case 1 with their own key and an icon offset of 3(levelNum-1).
		case 3:
			print ("level 3");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_3_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_3_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_3_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_3_satrs") == 3) {
				stars [6].SetActive (true);
				stars [7].SetActive (true);
				stars [8].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_3_satrs") == 2) {
				stars [6].SetActive (true);
				stars [7].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_3_satrs") == 1) {
				stars [6].SetActive (true);
			}
			break;
		case 4:
			print ("level 4");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_4_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_4_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_4_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_4_satrs") == 3) {
				stars [9].SetActive (true);
				stars [10].SetActive (true);
				stars [11].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_4_satrs") == 2) {
				stars [9].SetActive (true);
				stars [10].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_4_satrs") == 1) {
				stars [9].SetActive (true);
			}
			break;
		case 5:
			print ("level 5");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_5_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_5_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_5_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_5_satrs") == 3) {
				stars [12].SetActive (true);
				stars [13].SetActive (true);
				stars [14].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_5_satrs") == 2) {
				stars [12].SetActive (true);
				stars [13].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_5_satrs") == 1) {
				stars [12].SetActive (true);
			}
			break;
		case 6:
			print ("level 6");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_6_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_6_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_6_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_6_satrs") == 3) {
				stars [15].SetActive (true);
				stars [16].SetActive (true);
				stars [17].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_6_satrs") == 2) {
				stars [15].SetActive (true);
				stars [16].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_6_satrs") == 1) {
				stars [15].SetActive (true);
			}
			break;
		case 7:
			
			print ("level 7");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_7_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_7_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_7_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_7_satrs") == 3) {
				stars [18].SetActive (true);
				stars [19].SetActive (true);
				stars [20].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_7_satrs") == 2) {
				stars [18].SetActive (true);
				stars [19].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_7_satrs") == 1) {
				stars [18].SetActive (true);
			}
			break;
		case 8:
			
			print ("level 8");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_8_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_8_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_8_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_8_satrs") == 3) {
				stars [21].SetActive (true);
				stars [22].SetActive (true);
				stars [23].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_8_satrs") == 2) {
				stars [21].SetActive (true);
				stars [22].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_8_satrs") == 1) {
				stars [21].SetActive (true);
			}
			break;
		case 9:
			
			print ("level 9");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_9_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_9_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_9_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_9_satrs") == 3) {
				stars [24].SetActive (true);
				stars [25].SetActive (true);
				stars [26].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_9_satrs") == 2) {
				stars [24].SetActive (true);
				stars [25].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_9_satrs") == 1) {
				stars [24].SetActive (true);
			}
			break;
		// Example: stars 3 stores 3 in level_10_satrs and lights indices 27, 28 and 29.
		case 10:
			print ("level 10");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_10_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_10_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_10_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_10_satrs") == 3) {
				stars [27].SetActive (true);
				stars [28].SetActive (true);
				stars [29].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_10_satrs") == 2) {
				stars [27].SetActive (true);
				stars [28].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_10_satrs") == 1) {
				stars [27].SetActive (true);
			}
			break;
		case 11:
			print ("level 11");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_11_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_11_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_11_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_11_satrs") == 3) {
				stars [30].SetActive (true);
				stars [31].SetActive (true);
				stars [32].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_11_satrs") == 2) {
				stars [30].SetActive (true);
				stars [31].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_11_satrs") == 1) {
				stars [30].SetActive (true);
			}
			break;
		case 12:
			
			print ("level 12");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_12_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_12_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_12_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_12_satrs") == 3) {
				stars [33].SetActive (true);
				stars [34].SetActive (true);
				stars [35].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_12_satrs") == 2) {
				stars [33].SetActive (true);
				stars [34].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_12_satrs") == 1) {
				stars [33].SetActive (true);
			}
			break;
		case 13:
			
			print ("level 13");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_13_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_13_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_13_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_13_satrs") == 3) {
				stars [36].SetActive (true);
				stars [37].SetActive (true);
				stars [38].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_13_satrs") == 2) {
				stars [36].SetActive (true);
				stars [37].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_13_satrs") == 1) {
				stars [36].SetActive (true);
			}
			break;
		case 14:
			
			print ("level 14");
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_14_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_14_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_14_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_14_satrs") == 3) {
				stars [39].SetActive (true);
				stars [40].SetActive (true);
				stars [41].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_14_satrs") == 2) {
				stars [39].SetActive (true);
				stars [40].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_14_satrs") == 1) {
				stars [39].SetActive (true);
			}
			break;
		case 15:
			
			print ("level 15");
			// The stars key is not cleared in this method, so each later Start copies the same
			// value again to whichever level Level names at that time.
			if (PlayerPrefs.GetInt ("stars") == 3) {
				PlayerPrefs.SetInt ("level_15_satrs", 3);
			} else if (PlayerPrefs.GetInt ("stars") == 2) {
				PlayerPrefs.SetInt ("level_15_satrs", 2);
			} else if (PlayerPrefs.GetInt ("stars") == 1) {
				PlayerPrefs.SetInt ("level_15_satrs", 1);
			}
			if (PlayerPrefs.GetInt ("level_15_satrs") == 3) {
				stars [42].SetActive (true);
				stars [43].SetActive (true);
				stars [44].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_15_satrs") == 2) {
				stars [42].SetActive (true);
				stars [43].SetActive (true);
			} else if (PlayerPrefs.GetInt ("level_15_satrs") == 1) {
				stars [42].SetActive (true);
			}
			break;
		}
	}
}
