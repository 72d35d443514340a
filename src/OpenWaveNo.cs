/*
 * At scene start, shows the one wave object out of eight that matches the static
 * LevelButtons.waveNum and hides the other seven. If waveNum is outside 1 to 8, no branch matches
 * and all eight keep their scene state. Start does all the work.
 */
using UnityEngine;

public class OpenWaveNo : MonoBehaviour {
	/// <summary>
	/// Every branch touches all eight references, so each one must be assigned in the inspector for
	/// any branch to finish.
	/// </summary>
	public GameObject Wave1Obj;
	public GameObject Wave2Obj;
	public GameObject Wave3Obj;
	public GameObject Wave4Obj;
	public GameObject Wave5Obj;
	public GameObject Wave6Obj;
	public GameObject Wave7Obj;
	public GameObject Wave8Obj;

	void Start () {
		// waveNum is read only here, in Start. A later change to it does not affect this scene
		// until Start runs again.
		if (LevelButtons.waveNum == 1) {
			Wave1Obj.SetActive (true);
			Wave2Obj.SetActive (false);
			Wave3Obj.SetActive (false);
			Wave4Obj.SetActive (false);
			Wave5Obj.SetActive (false);
			Wave6Obj.SetActive (false);
			Wave7Obj.SetActive (false);
			Wave8Obj.SetActive (false);
		} else if (LevelButtons.waveNum == 2) {
			Wave2Obj.SetActive (true);
			Wave1Obj.SetActive (false);
			Wave3Obj.SetActive (false);
			Wave4Obj.SetActive (false);
			Wave5Obj.SetActive (false);
			Wave6Obj.SetActive (false);
			Wave7Obj.SetActive (false);
			Wave8Obj.SetActive (false);
		} else if (LevelButtons.waveNum == 3) {
			Wave3Obj.SetActive (true);
			Wave1Obj.SetActive (false);
			Wave2Obj.SetActive (false);
			Wave4Obj.SetActive (false);
			Wave5Obj.SetActive (false);
			Wave6Obj.SetActive (false);
			Wave7Obj.SetActive (false);
			Wave8Obj.SetActive (false);
		} else if (LevelButtons.waveNum == 4) {
			Wave4Obj.SetActive (true);
			Wave1Obj.SetActive (false);
			Wave2Obj.SetActive (false);
			Wave3Obj.SetActive (false);
			Wave5Obj.SetActive (false);
			Wave6Obj.SetActive (false);
			Wave7Obj.SetActive (false);
			Wave8Obj.SetActive (false);
		} else if (LevelButtons.waveNum == 5) {
			Wave5Obj.SetActive (true);
			Wave1Obj.SetActive (false);
			Wave2Obj.SetActive (false);
			Wave3Obj.SetActive (false);
			Wave4Obj.SetActive (false);
			Wave6Obj.SetActive (false);
			Wave7Obj.SetActive (false);
			Wave8Obj.SetActive (false);
		} else if (LevelButtons.waveNum == 6) {
			Wave6Obj.SetActive (true);
			Wave1Obj.SetActive (false);
			Wave2Obj.SetActive (false);
			Wave3Obj.SetActive (false);
			Wave4Obj.SetActive (false);
			Wave5Obj.SetActive (false);
			Wave7Obj.SetActive (false);
			Wave8Obj.SetActive (false);
		} else if (LevelButtons.waveNum == 7) {
			Wave7Obj.SetActive (true);
			Wave1Obj.SetActive (false);
			Wave2Obj.SetActive (false);
			Wave3Obj.SetActive (false);
			Wave4Obj.SetActive (false);
			Wave5Obj.SetActive (false);
			Wave6Obj.SetActive (false);
			Wave8Obj.SetActive (false);
		} else if (LevelButtons.waveNum == 8) {
			Wave8Obj.SetActive (true);
			Wave1Obj.SetActive (false);
			Wave2Obj.SetActive (false);
			Wave3Obj.SetActive (false);
			Wave4Obj.SetActive (false);
			Wave5Obj.SetActive (false);
			Wave6Obj.SetActive (false);
			Wave7Obj.SetActive (false);
		}
	}
	
	void Update () {
		
	}
}
