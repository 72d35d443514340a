using UnityEngine;

/// <summary>
/// Shows the help screen with the HUD hidden on the very first play only, then stores "Help" so it
/// never appears again.
/// </summary>
public class HelpScreenCode : MonoBehaviour
{
    public GameObject helpScreen;
    public GameObject HUDPanel;
	// Use this for initialization
	void Start () {
	    if (!PlayerPrefs.HasKey("Help"))
	    {
	        HUDPanel.SetActive(false);
            helpScreen.SetActive(true);
            PlayerPrefs.SetInt("Help",1);
	    }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
