/*
 * Runs an animal through a timed idle, walk and run loop until DieNow kills it, then drives the
 * mission-failed sequence. DieNow plays the death clip and sound and schedules Failed. Failed
 * swaps the HUD for the failed panel and raises missionFailed, so Update shows the interstitial
 * once it is loaded. ShowButtons then reveals the buttons and pauses the game.
 */
using UnityEngine;


public class Aurochs : MonoBehaviour {

	public float idleLength;
	public float walkLength;
	public float runLength;
	
	public float idleTimer;
	public float walkTimer;
	public float runTimer;

	public enum AurochsStates{
	
		idle,
		walk,
		run,
		eat
	};
	
	public AurochsStates state;

	public bool isDead;
	public AudioClip Cow;

	Animation anim;


	public bool missionFailed;
		

	public GameObject HUDPanel;
	public GameObject failedPanel;
	public GameObject menuButton;
	public GameObject RestartButton;
	void Start () {

		// Loads into the static interstitialGP, which only
		// MoodyGoogleAdmobScript.RequestInterstitial creates.
		MoodyGoogleAdmobScript.loadInterstitialGP();
		missionFailed = false;
		// Time.timeScale is global, so the 0 set by ShowButtons would otherwise carry into this
		// scene.
		Time.timeScale = 1;
	
		anim=gameObject.GetComponent<Animation>();
	
		// With integer bounds Random.Range returns whole seconds and excludes the upper bound, so
		// idle lasts 5, 6 or 7 s and walk and run last 4 to 7 s.
		idleLength=Random.Range(5,8);
		walkLength=Random.Range(4,8);
		runLength=Random.Range(4,8);
	}

	void Update () 
	{
		if (missionFailed && MoodyGoogleAdmobScript.interstitialGP.IsLoaded ())
		{
			MoodyGoogleAdmobScript.interstitialGP.Show();
			
		}

		if(!isDead)
		{
				// The state checks are separate ifs, so a state set by OnIdleFinished or
				// OnWalkFinished starts on the same frame. The switch from run back to idle waits
				// one frame, and a timer exactly equal to its length also waits a frame.
				if(state==AurochsStates.idle)
				{
						idleTimer+=Time.deltaTime;
				
						if(idleTimer < idleLength)
						{
										
										OnIdle ();	
						}
						if(idleTimer > idleLength)
						{
										OnIdleFinished ();
						}
				
				}
			if(state==AurochsStates.walk)
			{
				walkTimer+=Time.deltaTime;
				
				if(walkTimer < walkLength)
				{
					OnWalk ();	
				}
				if(walkTimer > walkLength)
				{
					OnWalkFinished ();
				}
			}
			if(state==AurochsStates.run)
			{
				runTimer+=Time.deltaTime;

				
				if(runTimer < runLength)
				{
					OnRun ();	
				}
				if(runTimer > runLength)
				{
					OnRunFinished ();
				}
			}
			

			
		}

	}

	public void OnIdle()
	{
		anim.CrossFade ("idle");
		
	}
	
	public void OnIdleFinished()
	{
		idleTimer=0;
		state = AurochsStates.walk;
	}
	public void OnWalk()
	{
		anim.CrossFade("walk");
		transform.position+=transform.forward*1*Time.deltaTime;
	}
	
	public void OnWalkFinished()
	{
		walkTimer=0;
		state = AurochsStates.run;
	
	}
	public void OnRun()
	{
		anim.CrossFade("run");
		transform.position+=transform.forward*5*Time.deltaTime;
	}
	
	public void OnRunFinished()
	{
		runTimer=0;
		state = AurochsStates.idle;
		
	}
	public void DieNow()
	{
		isDead=true;
		anim.CrossFade("death");
		gameObject.GetComponent<AudioSource>().PlayOneShot(Cow);
		Destroy(gameObject,4);
		// Failed runs 2 s after the kill and ShowButtons 1 s later. The object is destroyed 4 s
		// after the kill, so the destroy cannot cancel ShowButtons.
		Invoke("Failed",2f);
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
