/*
 * At start, tests whether each of a set of star-rating keys exists in PlayerPrefs. While F2 is
 * held, Update deletes every PlayerPrefs key and logs a message.
 */
using UnityEngine;

public class StarPrefs : MonoBehaviour {
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	void Start () {
		
		// A HasKey test only reads; it creates no key, so these checks leave PlayerPrefs as they
		// found it.
		if (!PlayerPrefs.HasKey("1Wave3Star")) {
			
		}
		
		if (!PlayerPrefs.HasKey("2star1")) {
			
		}
		
		if (!PlayerPrefs.HasKey("2star2")) {
			
		}
		
		if (!PlayerPrefs.HasKey("2star3")) {
			
		}
		
		if (!PlayerPrefs.HasKey("3star1")) {
			
		}
		
		if (!PlayerPrefs.HasKey("3star2")) {
			
		}
		
		if (!PlayerPrefs.HasKey("3star3")) {
			
		}
		
		if (!PlayerPrefs.HasKey("4star1")) {
			
		}
		
		if (!PlayerPrefs.HasKey("4star2")) {
			
		}
		
		if (!PlayerPrefs.HasKey("4star3")) {
			
		}
		
		if (!PlayerPrefs.HasKey("5star1")) {
			
		}
		
		if (!PlayerPrefs.HasKey("5star2")) {
			
		}
		
		if (!PlayerPrefs.HasKey("5star3")) {
			
		}
		
		if (!PlayerPrefs.HasKey("6star1")) {
			
		}
		
		if (!PlayerPrefs.HasKey("6star2")) {
			
		}
		
		if (!PlayerPrefs.HasKey("6star3")) {
			
		}
		
		if (!PlayerPrefs.HasKey("7star1")) {
			
		}
		
		if (!PlayerPrefs.HasKey("7star2")) {
			
		}
		
		if (!PlayerPrefs.HasKey("7star3")) {
			
		}
		
		if (!PlayerPrefs.HasKey("8star1")) {
			
		}
		
		if (!PlayerPrefs.HasKey("8star2")) {
			
		}
		
		if (!PlayerPrefs.HasKey("8star3")) {
			
		}
	}
	
	void Update () {
		// GetKey is true on every frame the key is held, unlike the GetKeyUp used in SetLevels, so
		// holding F2 repeats DeleteAll and the log each frame. This also clears the WaveNo
		// progress.
		if (Input.GetKey(KeyCode.F2)) {
			PlayerPrefs.DeleteAll ();
			Debug.Log ("Sitaray");
		}
	}
}
