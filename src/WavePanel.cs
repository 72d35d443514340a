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
				
				// Button i reads the keys of wave i + 1.
				int Wave3Star=PlayerPrefs.GetInt((i+1)+"Wave3Star");
				int Wave2Star=PlayerPrefs.GetInt((i+1)+"Wave2Star");
				int Wave1Star=PlayerPrefs.GetInt((i+1)+"Wave1Star");
				// Each key is 0 or 1, so it is weighted by its star count before the highest is
				// taken.
				int starCount=Mathf.Max(Mathf.Max(Wave3Star*3,Wave2Star*2),Wave1Star);
				if(starCount>0)
				{
				for(int j = 0; j < starCount; j++)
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
