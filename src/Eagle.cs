/*
 * Cycles an eagle through idle, walk and fly phases, moving forward at 1 unit per second when
 * walking and 5 when flying. The loop is halted by AurochsDyingScript.aurochsisDead, not by any
 * eagle state, so it freezes once that static flag is set.
 */
using UnityEngine;

public class Eagle : MonoBehaviour {


	public float idleLength;
	public float walkLength;
	public float runLength;
	
	public float idleTimer;
	public float walkTimer;
	public float runTimer;
	
	public enum EagleStates{
		
		idle,
		walk,
		run,
		eat
	};
	
	public EagleStates state;
	
	
	Animation anim;
	
	// Use this for initialization
	void Start () {

		anim=gameObject.GetComponent<Animation>();
		state = EagleStates.idle;
		
		idleLength=Random.Range(5,8);
		// Random.Range(4,5) with integers excludes 5, so walkLength is always 4.
		walkLength=Random.Range(4,5);
		runLength=Random.Range(4,8);
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!AurochsDyingScript.aurochsisDead)
		{
		// Separate ifs let walk and fly start on the same frame their predecessor ends, while fly
		// back to idle waits one frame.
		if(state==EagleStates.idle)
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

			if(state==EagleStates.walk)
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
			if(state==EagleStates.run)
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
		anim.CrossFade ("Idle");
		
	}
	
	public void OnIdleFinished()
	{
		idleTimer=0;
		state = EagleStates.walk;
	}
	public void OnWalk()
	{
		anim.CrossFade("Walk");
		transform.position+=transform.forward*1*Time.deltaTime;
	}
	
	public void OnWalkFinished()
	{
		walkTimer=0;
		state = EagleStates.run;
		
	}
	public void OnRun()
	{
		anim.CrossFade("Fly");
		transform.position+=transform.forward*5*Time.deltaTime;
		// Height is pinned to 35 on each flying frame, and no other method here changes it, so
		// later idle and walk phases stay at that height.
		gameObject.transform.position = new Vector3 (transform.position.x,35,transform.position.z);
	}
	
	public void OnRunFinished()
	{
		runTimer=0;
		state = EagleStates.idle;
		
	}

}
