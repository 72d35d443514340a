/*
 * Escape toggles between the HUD and the pause panel, setting Time.timeScale and GUIButtons.paused
 * to match.
 */
using UnityEngine;

public class EscapeHandler : MonoBehaviour {

	public GameObject HUD;
	public GameObject Pause;
	public GameObject GUIobject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Input is read even when the time scale is 0, so Escape can also unpause.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if(HUD.activeSelf==true)
			{
				Debug.Log ("HUD");
				HUD.SetActive(false);
				Pause.SetActive(true);
				Time.timeScale = 0;
				GUIButtons.paused = true;
			}
			else
				if (Pause.activeSelf ==true)
				{
				Debug.Log ("Pause");
				Pause.SetActive(false);
				HUD.SetActive(true);
				Time.timeScale = 1;
				GUIButtons.paused = false;
	}


		}
	}
}
