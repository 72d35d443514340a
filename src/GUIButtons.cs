/*
 * Handles the in-game buttons: Pause and Resume swap the HUD and pause panels and set
 * Time.timeScale to 0 or 1, Restart reloads the current scene, and Menu loads scene 0; each of
 * them resets the shared kill count. Start shows the help button until HelpButt stores the
 * FirstTime1 key, and that key must be 1 before the KillCounter clock runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GUIButtons : MonoBehaviour
{


    public GameObject HUDPanel;
    public GameObject PausePanel;
    public GameObject HelpButton;

    public static bool paused;
	// Use this for initialization
	void Start ()
	{
	    menuPressed = false;
        MoodyGoogleAdmobScript.newMenu = false;
	    paused = false;
        if (!PlayerPrefs.HasKey("FirstTime1"))
        {
            HelpButton.SetActive(true);
        }
	}

    public static bool menuPressed = true;
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.F2))
        {
             PlayerPrefs.DeleteAll();
            Debug.Log("Prefs cleared");
        }
	}

    public void HelpButt()
    {
        HelpButton.SetActive(false);
        PlayerPrefs.SetInt("FirstTime1", 1);
        KillCounter.finalButtonpressed = true;
    }

    public void Restart()
    {
        paused = false;
        // After a completed game, GameOver also sends play back to wave 1 and is then cleared.
        // Otherwise LevelButtons.waveNum is kept, so the reloaded scene starts at the wave already
        // reached. The statics set after LoadLevel still apply, because the load completes after
        // the current frame.
        if (KillCounter.GameOver)
        {
            Time.timeScale = 1;
            LevelButtons.waveNum = 1;
            Application.LoadLevel(Application.loadedLevel);
            KillCounter.killCounter = 0;
            KillCounter.GameOver = false;
        }
        else
        {
            Application.LoadLevel(Application.loadedLevel);
            Time.timeScale = 1;
            KillCounter.killCounter = 0;
        }

    }

    public void Pause()
    {
        paused = true;
        HUDPanel.SetActive(false);
        PausePanel.SetActive(true);
        Time.timeScale = 0;
    }

    public void Resume()
    {
        paused = false;
        Time.timeScale = 1;
        PausePanel.SetActive(false);
        HUDPanel.SetActive(true);
    }

    public void Menu()
    {
        if (paused)
        {
            menuPressed = true;
            MoodyGoogleAdmobScript.newMenu = true;
        }
        KillCounter.killCounter = 0;
        Time.timeScale = 1;
        Application.LoadLevel(0);
    }
}
