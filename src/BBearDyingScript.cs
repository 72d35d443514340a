/*
 * Cross-fades to the death clip every frame while the static bBearIsDead is set; BBear also stops
 * on that flag.
 */
using UnityEngine;

public class BBearDyingScript : MonoBehaviour {


	public static bool bBearIsDead = false;
	
	Animation anim;
	
	
	void Start () 
	{
		anim=gameObject.GetComponent<Animation>();
		
	}
	
	void Update () {
		
		if (bBearIsDead)
		{
			
			anim.CrossFade("death");
			
			
			
		}
		
	}
}
