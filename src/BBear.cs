/*
 * Moves a bear through a repeating idle, roar, walk and run cycle, playing a clip for each and
 * moving forward at 1 unit per second while walking and 5 while running. All of it stops while the
 * static BBearDyingScript.bBearIsDead is set, and because that flag is shared, every bear using
 * this script halts together.
 */
using UnityEngine;

public class BBear : MonoBehaviour {


	public float idleLength;
	public float walkLength;
	public float runLength;
	public float roarLength;
	
	public float roarTimer;
	public float idleTimer;
	public float walkTimer;
	public float runTimer;

	public enum BearStates{
		
		idle,
		roar,
		walk,
		run,
		eat
	};

	public BearStates state;

	Animation anim;

	void Start () {

		anim=gameObject.GetComponent<Animation>();
		state = BearStates.idle;

		// Whole-number bounds give idle 5 to 7 s and walk and run 4 to 7 s. roarLength is fixed at
		// 3.17 s.
		idleLength=Random.Range(5,8);
		walkLength=Random.Range(4,8);
		runLength=Random.Range(4,8);
		roarLength = 3.17f;
	
	}

	void Update () 
	{
		if(!BBearDyingScript.bBearIsDead)
		{
				if(state==BearStates.idle)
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
			// As with idle, each later block runs on the same frame its predecessor finishes, so
			// idle, roar, walk and run chain without a gap. Run back to idle waits one frame.
			if(state==BearStates.roar)
			{
				roarTimer+=Time.deltaTime;

				if(roarTimer < roarLength)
				{
					OnRoar ();	
				}
				if(roarTimer > roarLength)
				{
					OnRoarFinished ();
				}
			}
			if(state==BearStates.walk)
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
			if(state==BearStates.run)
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


		anim.CrossFade ("idleSmell");

	}
	
	public void OnIdleFinished()
	{
		idleTimer=0;
		state = BearStates.roar;
	}
	public void OnRoar()
	{
		anim.CrossFade("fightIdle");

	}

	public void OnRoarFinished()
	{
		roarTimer=0;
		state = BearStates.walk;
	}
	public void OnWalk()
	{
		anim.CrossFade("walk");
		transform.position+=transform.forward*1*Time.deltaTime;
	}
	
	public void OnWalkFinished()
	{
		walkTimer=0;
		state = BearStates.run;
		
	}
	public void OnRun()
	{
		anim.CrossFade("run");
		transform.position+=transform.forward*5*Time.deltaTime;
	}
	
	public void OnRunFinished()
	{
		runTimer=0;
		state = BearStates.idle;
		
	}
	
	
}
