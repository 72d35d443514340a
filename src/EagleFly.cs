/*
 * Flies an eagle straight ahead at 3 units per second until DieNow. DieNow plays the death clip
 * and sound, disables the collider and schedules Failed 1 s later. Failed shows the failed panel,
 * and ShowButtons pauses the game a second after that.
 */
using UnityEngine;

public class EagleFly : MonoBehaviour {


	bool isDead;

	Animation anim;
	
	Rigidbody rb;


	public AudioClip eagleSound;
	public bool missionFailed;

	public GameObject failedPanel;

	public GameObject HUDPanel;

	public GameObject menuButton;
	public GameObject RestartButton;


	void Start () 
	{

		missionFailed=false;

		MoodyGoogleAdmobScript.loadInterstitialGP ();
		anim= gameObject.GetComponent<Animation>();
		rb = gameObject.GetComponent<Rigidbody> ();

	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (missionFailed && MoodyGoogleAdmobScript.interstitialGP.IsLoaded ())
		{
			MoodyGoogleAdmobScript.interstitialGP.Show();
			
		}

		if (!isDead) 
		{

			transform.position += transform.forward * 3 * Time.deltaTime;
		}

		if (isDead) 
		{
			// After death the Rigidbody stops being kinematic, so physics moves the body instead
			// of the forward step above.
			rb.isKinematic = false;
			
			
		}
	}

	public void DieNow()

	{

		anim.CrossFade ("Death Air");
		GetComponent<Collider>().enabled = false;
		
		gameObject.GetComponent<AudioSource>().PlayOneShot(eagleSound);
		isDead = true;
		Invoke ("Failed",1f);
	
		}

	public void Failed ()
	{
		HUDPanel.SetActive (false);
		failedPanel.SetActive(true);
		missionFailed = true;
		Invoke("ShowButtons",1f);
	}
		
	public void ShowButtons ()
	{
		menuButton.SetActive(true);
		RestartButton.SetActive(true);
		Time.timeScale = 0;
	}
}
