using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Put on each straw_1 to straw_7 object; tapping one picks that straw and opens the emoji step.
/// </summary>
public class straw_script : MonoBehaviour
	
{

	// Use this for initialization
	void Start ()
	
	{
		
	}
	
	//Make action when player touch the straw
	void OnMouseDown()
	
	{
		
		// Removes the colliders from straw_1 to straw_7, so one tap ends all straw choices. Each
		// of those objects must exist and still have a collider, or this throws.
		for(int k = 1; k < 8; k++)
		{
		
		Destroy(GameObject.Find("straw_" + k).GetComponent<BoxCollider2D>());
		
		}
		
		GameObject.Find("select").GetComponent<AudioSource>().Play();
		
		
		StartCoroutine( select_straw() );
	
	}
	

	IEnumerator select_straw () {
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		
			//move the box to the left when the user select a straw 
		
			iTween.MoveTo(GameObject.Find("slider"), iTween.Hash("x", -7.5f, "time", 0.6f, "easetype", iTween.EaseType.easeInBack ));
		
		yield return new WaitForSeconds(0.6f);
		
		//show the selected straw
		
			GameObject.Find(name + ".1" ).GetComponent<MeshRenderer>().enabled = true;  
			
		yield return new WaitForSeconds(0.2f);
		
		//play sound after action
		
			GameObject.Find("nicejob").GetComponent<AudioSource>().Play();
			
			 GameObject.Find("task_particles").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(1f);

		GameObject.Find("bell_sound").GetComponent<AudioSource>().Play();
			
		//show the next topping button 
		
				GameObject.Find("emoji_btn").GetComponent<tk2dButton>().enabled = true;
				
				GameObject.Find("emoji_btn").GetComponent<MeshRenderer>().enabled = true;
		
	}
	
	// Update is called once per frame
	void Update ()

	{
		 
	}	
	
}
