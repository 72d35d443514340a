using UnityEngine;
using UnityEngine.UI;

public class ChangeSoundImage : MonoBehaviour {

	public Button soundButton;
	public Sprite soundOffImage;
	public Sprite soundOnImage;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// The sprite is reassigned every frame so the icon follows MenuGUI.soundOff wherever it
		// changes.
		if (MenuGUI.soundOff == true) 
		{
			soundButton.GetComponent<Image>().sprite = soundOffImage;
		}
		else
		{
			soundButton.GetComponent<Image>().sprite = soundOnImage;
		}
			
	}
}
