/*
 * Unlocks level buttons from the saved "WaveNo" progress. Start stores 0 if the key is missing.
 * Update reads the value every frame, and for a value n from 2 to 8 it hides locked2 through
 * lockedn and shows level2 through leveln. Values 0, 1 or above 8 change nothing. The Delete key
 * wipes all PlayerPrefs.
 */
using UnityEngine;

public class SetLevels : MonoBehaviour {
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;

	public GameObject locked2;
	public GameObject locked3;
	public GameObject locked4;
	public GameObject locked5;
	public GameObject locked6;
	public GameObject locked7;
	public GameObject locked8;
	
	void Start () {
		// Seeding 0 makes sure the key exists. Before any wave is cleared, no branch in Update
		// matches.
		if (!PlayerPrefs.HasKey ("WaveNo")) {
			PlayerPrefs.SetInt("WaveNo", 0);
		}
	}
	
	void Update () {

		// These are separate ifs, but they test exclusive values, so at most one block runs per
		// frame. Example: WaveNo 4 unlocks levels 2, 3 and 4 and leaves 5 to 8 as the scene placed
		// them.
		if (PlayerPrefs.GetInt("WaveNo") == 2) {
			locked2.SetActive(false);
			level2.SetActive(true);
		} if (PlayerPrefs.GetInt("WaveNo") == 3) {
			locked2.SetActive(false);
			locked3.SetActive(false);
			level3.SetActive(true);
			level2.SetActive(true);
		} if (PlayerPrefs.GetInt("WaveNo") == 4) {
			locked2.SetActive(false);
			locked3.SetActive(false);
			locked4.SetActive(false);
			level4.SetActive(true);
			level3.SetActive(true);
			level2.SetActive(true);
		} if (PlayerPrefs.GetInt("WaveNo") == 5) {
			locked2.SetActive(false);
			locked3.SetActive(false);
			locked4.SetActive(false);
			locked5.SetActive(false);
			level5.SetActive(true);
			level4.SetActive(true);
			level3.SetActive(true);
			level2.SetActive(true);
		} if (PlayerPrefs.GetInt("WaveNo") == 6) {
			locked2.SetActive(false);
			locked3.SetActive(false);
			locked4.SetActive(false);
			locked5.SetActive(false);
			locked6.SetActive(false);
			level6.SetActive(true);
			level5.SetActive(true);
			level4.SetActive(true);
			level3.SetActive(true);
			level2.SetActive(true);
		} if (PlayerPrefs.GetInt("WaveNo") == 7) {
			locked2.SetActive(false);
			locked3.SetActive(false);
			locked4.SetActive(false);
			locked5.SetActive(false);
			locked6.SetActive(false);
			locked7.SetActive(false);
			level7.SetActive(true);
			level6.SetActive(true);
			level5.SetActive(true);
			level4.SetActive(true);
			level3.SetActive(true);
			level2.SetActive(true);
		} if (PlayerPrefs.GetInt("WaveNo") == 8) {
			locked2.SetActive(false);
			locked3.SetActive(false);
			locked4.SetActive(false);
			locked5.SetActive(false);
			locked6.SetActive(false);
			locked7.SetActive(false);
			locked8.SetActive(false);
			level8.SetActive(true);
			level7.SetActive(true);
			level6.SetActive(true);
			level5.SetActive(true);
			level4.SetActive(true);
			level3.SetActive(true);
			level2.SetActive(true);
		}

		// DeleteAll clears every PlayerPrefs key, not only WaveNo. Buttons already unlocked stay
		// active, because Update never sets the locked objects back on.
		if (Input.GetKeyUp (KeyCode.Delete)) {
			PlayerPrefs.DeleteAll ();
			Debug.Log("Database deleted");
		}

	}
}
