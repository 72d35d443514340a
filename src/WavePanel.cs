using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fills in the star icons on wave selection buttons once each time the panel is opened and Reload
/// has been called.
/// </summary>
public class WavePanel : MonoBehaviour {
    public Button[] buttons;
    bool reload = true;
    void Start() {
    
    }
    void Update() {
        if (this.gameObject.activeSelf && this.reload == true)
        {
            // Iterates up to and including WaveNo, so buttons must hold at least WaveNo + 1
            // entries or indexing throws.
            for (int i = 0; i <= PlayerPrefs.GetInt("WaveNo"); i++)
            {
                Button button = buttons[i];
                button.transform.FindChild("Star1").gameObject.SetActive(true);
                button.transform.FindChild("Star2").gameObject.SetActive(true);
                button.transform.FindChild("Star3").gameObject.SetActive(true);
				
				// Every button reads wave 1's keys, so all unlocked buttons show the same star
				// count.
				int Wave3Star=PlayerPrefs.GetInt("1Wave3Star");
				int Wave2Star=PlayerPrefs.GetInt("1Wave2Star");
				int Wave1Star=PlayerPrefs.GetInt("1Wave1Star");
				// Each key is 0 or 1, so TriggerStar is at most 1 and only the first star entry is
				// switched on here.
				int TriggerStar=Mathf.Max(Mathf.Max(Wave3Star,Wave2Star),Wave1Star);
				if(TriggerStar>0)
				{
				for(int j = 0; j < TriggerStar; j++)
					{
					button.GetComponent<StarList>().stars[j].SetActive(true);
					}
				}
            }
            // Cleared so the work runs once per Reload rather than every frame.
            this.reload = false;
        }
    }
    public void Reload() {
        this.reload = true;
    }
}
