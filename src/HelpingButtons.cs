/*
 * On a first game, marked by a missing FirstGame key, shows the help buttons and lets the
 * KillCounter clock run; holding F1 deletes that key so the help returns on the next scene start.
 */
using UnityEngine;

public class HelpingButtons : MonoBehaviour
{

    public GameObject helpButts;
    public GameObject timeHelp;
    public GameObject starsHelp;
    public GameObject toKillHelp;
    public GameObject pauseHelp;
    public GameObject movementHelp;
    public GameObject zoomHelp;
    public GameObject fireHelp;
    // Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("FirstGame"))
        {
            helpButts.SetActive(true);
            KillCounter.finalButtonpressed = true;
        }
	}
	
	// Update is called once per frame
	void Update () {
        if(Input.GetKey(KeyCode.F1))
        {
            PlayerPrefs.DeleteKey("FirstGame");
        }
    }
	
    public void HelpButtonsState()
    {

    }
}
