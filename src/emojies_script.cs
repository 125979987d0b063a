/*
 * Handles a tap on one of eleven emoji objects. It removes the colliders from emoji1 to emoji11 so
 * only one pick counts. It then slides slider2 away, reveals the chosen emoji's copy, plays
 * feedback and finally enables the topping button and logo.
 */
using UnityEngine;
using System.Collections;

public class emojies_script : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}


	void OnMouseDown(){

		for(int i=1;i<12;i++)
			Destroy (GameObject.Find ("emoji"+i).GetComponent<BoxCollider2D> ());

		GameObject.Find ("select").GetComponent<AudioSource> ().Play();
		
		StartCoroutine (select_emoji ());

	}
	IEnumerator select_emoji(){
		
		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("slider2"), iTween.Hash ("x",7.5f,"time",0.6f,"easetype",iTween.EaseType.easeInBack));

		yield return new WaitForSeconds (0.6f);
		
		// The copy is found by this object's name plus "1", so emoji4 reveals emoji41.
		GameObject.Find (this.name+"1").GetComponent<MeshRenderer> ().enabled=true;



		yield return new WaitForSeconds(0.2f);
		
		GameObject.Find("great").GetComponent<AudioSource> ().Play();
		
		GameObject.Find ("task_particles").GetComponent<ParticleSystem> ().Play ();
		
		yield return new WaitForSeconds(1);
		
		GameObject.Find ("bell_sound").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("topping_btn").GetComponent<tk2dButton> ().enabled=true;

		GameObject.Find ("topping_btn").GetComponent<MeshRenderer> ().enabled=true;

		GameObject.Find ("topping_logo").GetComponent<MeshRenderer> ().enabled=true;

	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
