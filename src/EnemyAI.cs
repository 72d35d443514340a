/*
 * Drives a deer through a timed idle, eat, walk and run loop, with the run speed set by
 * LevelButtons.waveNum. The loop pauses while SniperScript.wasHeadShot is set or after this deer's
 * DieNow, but the SniperScript.hasShot check below still forces the run state in either case.
 * DieNow plays the sound and death clip, clears wasHeadShot so the other deer resume, and destroys
 * the deer once the clip has played.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour 
{

	public float idleLength;
	public float walkLength;
	public float runLength;
	public float eatLength;
	public float eatingLength;
	
	public float eatTimer;
	public float idleTimer;
	public float walkTimer;
	public float runTimer;
	public float eatingTimer;

	public AudioClip deerSound;

	public enum DeerStates
	{
		idle,
		walk,
		run,
		eating,
		eat
	};

	public DeerStates state;

	public bool isDead;

	Animation anim;

	void Start () 
	{

		 anim=gameObject.GetComponent<Animation>();

		// Whole-number bounds exclude the maximum, giving idle 5 to 7 s, walk 1 to 3 s, run 10 to
		// 14 s and eat 3 or 4 s.
		idleLength=Random.Range(5,8);
		walkLength=Random.Range(1,4);
		runLength=Random.Range(10,15);
		eatLength=Random.Range(3,5);
	}

	void Update () 
	{
		if(!SniperScript.wasHeadShot && !isDead)
		{
			// The blocks are separate ifs, so eat, walk and run begin on the same frame their
			// predecessor ends, while run back to idle waits one frame.
			if(state==DeerStates.idle)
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
			if(state==DeerStates.eat)
			{
				eatTimer+=Time.deltaTime;
				
				if(eatTimer < eatLength)
				{
					OnEat ();	
				}
				if(eatTimer > eatLength)
				{
					OnEatFinished ();
				}
			}
			if(state==DeerStates.eating)
			{
				eatTimer+=Time.deltaTime;
				
				if(eatingTimer > eatingLength)
				{
					OnEating ();	
				}
				if(eatingTimer > eatingLength)
				{
					OnEatingFinished ();
				}
			}
			if(state==DeerStates.walk)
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
			if(state==DeerStates.run)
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
		// Every deer switches to run while the shot's flag is up; SniperScript lowers it once
		// all have updated. runTimer is not reset, so the run continues from its current count.
		if(SniperScript.hasShot)
		{
			state=DeerStates.run;
		}

	}

	public void OnIdle()
	{
		anim.CrossFade ("idle");
		
	}
	
	public void OnIdleFinished()
	{
		idleTimer=0;
		state = DeerStates.eat;
	}
	public void OnEat()
	    {
		anim.CrossFade("start eating");
		anim.CrossFade ("eating");
					}

	public void OnEatFinished()
	{
		eatTimer=0;
		state = DeerStates.walk;
	}
	public void OnEating()
	{
		
	}
	public void OnEatingFinished()
	{
		
	}

	/// <summary>
	/// Walking plays the fight idle clip and does not move the deer; only running changes its
	/// position.
	/// </summary>
	public void OnWalk()
	{
		anim.CrossFade("fight idle");
	}

	public void OnWalkFinished()
	{
		walkTimer=0;
		state = DeerStates.run;

	}
	/// <summary>
	/// Run distance is speed times runLength; for example, a 12 s run in wave 6 covers about 14 x
	/// 12 = 168 units.
	/// </summary>
	public void OnRun()
	{
		anim.CrossFade("run");

		// The speed follows the current wave: 10, 13, 14, 17 and 20 for waves 4 to 8, and 5
		// otherwise.
		if (LevelButtons.waveNum==4) 
		{
			transform.position += transform.forward * 10 * Time.deltaTime;
			Debug.Log ("Inside wave 4 check");
		}
		else if (LevelButtons.waveNum==5) 
		{
			transform.position += transform.forward * 13 * Time.deltaTime;
			Debug.Log ("Inside wave 5 check");
		}
		else if (LevelButtons.waveNum==6) 
		{
			transform.position += transform.forward * 14 * Time.deltaTime;
			Debug.Log ("Inside wave 6 check");
		}
		else if (LevelButtons.waveNum==7) 
		{
			transform.position += transform.forward * 17 * Time.deltaTime;
			Debug.Log ("Inside wave 7 check");
		}
		else if (LevelButtons.waveNum==8) 
		{
			transform.position += transform.forward * 20 * Time.deltaTime;
			Debug.Log ("Inside wave 8 check");
		}
		else 
		{
			transform.position += transform.forward * 5 * Time.deltaTime;
			Debug.Log ("Inside others");
		}
	}

	public void OnRunFinished()
	{
		runTimer=0;
		state = DeerStates.idle;
	}
	public void DieNow()
	{
		// Needs an AudioSource on this object and a clip named death in its Animation. Destroy
		// waits for that clip's length so the animation can finish.
		gameObject.GetComponent<AudioSource>().PlayOneShot(deerSound);
		isDead=true;
		SniperScript.wasHeadShot = false;
		anim.Play("death");

		Destroy (gameObject, anim.GetClip("death").length);

	}
	
}
