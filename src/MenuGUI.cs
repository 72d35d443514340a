/*
 * Runs the main menu's panel navigation. Start shows only the main menu panel and the static
 * banner. The public button handlers switch which panel is active, and Update maps the Escape key
 * onto the same back steps. Leaving the main menu for a sub-panel hides every menuDeer object, and
 * returning to it shows them again. While the main panel is active, Update checks the interstitial
 * each frame and shows it once it reports loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuGUI : MonoBehaviour {
	public GameObject MenuPanel;
	public GameObject ExitPanel;
	public GameObject ModePanel;
	public GameObject WavePanel;
	public GameObject LevelPanel;
	public GameObject OptionsPanel;
	public GameObject GunsPanel;

	public GameObject rifleImage;
	public GameObject sniperImage;

	public string rateUs;
	public string moreGames;

	public GameObject[] menuDeer;

	/// <summary>
	/// Static, so it can be read without a reference to this component; ToggleSound keeps it in
	/// step with AudioListener.volume.
	/// </summary>
	public static bool soundOff = false;
	void Start () {

		MenuPanel.SetActive (true);
		ExitPanel.SetActive (false);
		ModePanel.SetActive (false);
		WavePanel.SetActive (false);
		LevelPanel.SetActive (false);
		OptionsPanel.SetActive (false);
		MoodyGoogleAdmobScript.bannerView.Show ();
	}
	
	// Update is called once per frame
	void Update () {
		// This is tested every frame, so the interstitial appears on the first frame it is loaded
		// while the main panel is up.
		if (MenuPanel.activeSelf == true && MoodyGoogleAdmobScript.interstitial.IsLoaded ()) {
						MoodyGoogleAdmobScript.interstitial.Show ();
				}

				// GetKeyUp is true only on the release frame. The else-if chain acts on the first
				// active panel in this order, so one press goes back one step: Level goes to Mode,
				// and Mode goes to Main.
				if (Input.GetKeyUp (KeyCode.Escape)) {
						// From the main menu, Escape opens the exit confirmation instead of
						// quitting; Yes or No then decides.
						if (MenuPanel.activeSelf == true) {
								ExitPanel.SetActive (true);
								MenuPanel.SetActive (false);
								for (int i = 0; i < menuDeer.Length; i++) {
										menuDeer [i].SetActive (false);
								}
						} else if (ExitPanel.activeSelf == true) {
				
								MenuPanel.SetActive (true);
								for (int i = 0; i < menuDeer.Length; i++) {
										menuDeer [i].SetActive (true);
								}
								ExitPanel.SetActive (false);
						} else if (ModePanel.activeSelf == true) {
								MenuPanel.SetActive (true);
								for (int i = 0; i < menuDeer.Length; i++) {
										menuDeer [i].SetActive (true);
								}
								ModePanel.SetActive (false);
						} else if (LevelPanel.activeSelf == true) {
								LevelPanel.SetActive (false);
								ModePanel.SetActive (true);
						} else if (OptionsPanel.activeSelf == true) {
								MenuPanel.SetActive (true);
								for (int i = 0; i < menuDeer.Length; i++) {
										menuDeer [i].SetActive (true);
								}
								OptionsPanel.SetActive (false);
						} else if (WavePanel.activeSelf == true) {
								ModePanel.SetActive (true);
								WavePanel.SetActive (false);
						} else if (GunsPanel.activeSelf == true) {
								GunsPanel.SetActive (false);
								rifleImage.SetActive (false);
								sniperImage.SetActive (false);
								WavePanel.SetActive (true);
						}
				}
	}

	public void Play () {
		MenuPanel.SetActive (false);
		for (int i = 0; i < menuDeer.Length;i++) {
			menuDeer[i].SetActive(false);
		}
		ModePanel.SetActive (true);
	}


	public void Options () {
		OptionsPanel.SetActive (true);
		MenuPanel.SetActive (false);
		for (int i = 0; i < menuDeer.Length;i++) {
			menuDeer[i].SetActive(false);
		}
	}

	public void Exit () {
		ExitPanel.SetActive (true);
		MenuPanel.SetActive (false);
		for (int i = 0; i < menuDeer.Length;i++) {
			menuDeer[i].SetActive(false);
		}
	}

	public void WaveMode () {
		WavePanel.SetActive (true);
		ModePanel.SetActive (false);
	}

	/// <summary>
	/// MissionMode and SurvivalMode both open the same LevelPanel, so the panel does not know which
	/// of the two was chosen.
	/// </summary>
	public void MissionMode () {
		LevelPanel.SetActive (true);
		ModePanel.SetActive (false);
	}

	public void SurvivalMode () {
		LevelPanel.SetActive (true);
		ModePanel.SetActive (false);
	}

	public void Level1 () {

	}

	public void Level2 () {

	}

	public void Level3 () {

	}

	public void Level4 () {

	}

	public void Level5 () {

	}

	public void Level6 () {

	}

	public void Level7 () {

	}

	public void Level8 () {

	}

	public void Level9 () {

	}

	public void Level10 () {

	}

	public void Level11 () {

	}

	public void Level12 () {

	}

	public void Level13 () {

	}

	public void Level14 () {

	}

	public void Level15 () {

	}

	public void Level16 () {
		
	}

	/// <summary>
	/// Back leaves the mode panel for the main menu. Back1, Back2 and Back3 do the same as the
	/// Escape branches for the wave, guns and level panels.
	/// </summary>
	public void Back () {
		ModePanel.SetActive (false);
		for (int i = 0; i < menuDeer.Length;i++) {
			menuDeer[i].SetActive(true);
		}
		MenuPanel.SetActive (true);
	}

	public void Back1 () {
		WavePanel.SetActive (false);
		ModePanel.SetActive (true);
	}

	public void Back2 () {
		GunsPanel.SetActive (false);
		rifleImage.SetActive (false);
		sniperImage.SetActive (false);
		WavePanel.SetActive (true);
	}

	public void Back3 () {
		LevelPanel.SetActive (false);
		ModePanel.SetActive (true);
	}
	public void No () {
		MenuPanel.SetActive (true);
		for (int i = 0; i < menuDeer.Length;i++) {
			menuDeer[i].SetActive(true);
		}
		ExitPanel.SetActive (false);
	}

	/// <summary>
	/// Application.Quit ends a built player; in the editor it has no effect.
	/// </summary>
	public void Yes () {
		Application.Quit ();
	}

	/// <summary>
	/// The URL comes from the inspector string, which the platform opens in its default handler.
	/// </summary>
	public void RateUs () {
		Application.OpenURL (rateUs);
	}

	public void More () {
		Application.OpenURL (moreGames);
	}

	public void ToggleSound () {
			// If the volume is above 0, it mutes to 0; otherwise the volume is 0, passes the < 1
			// test and is set to 1. Example: 0.5 mutes to 0, and the next toggle gives 1, not 0.5.
			if (AudioListener.volume > 0) {
					soundOff = true;
					AudioListener.volume = 0;
			} else if (AudioListener.volume < 1) {
					soundOff = false;
					AudioListener.volume = 1;
			}
	}
}
