/*
 * Handles a tap on one of the eight background tiles. It first removes the colliders from bg_1 to
 * bg_8 and plays a select sound. It then runs a timed sequence that slides slider3 away, shows the
 * chosen background in place of bg, plays sound and particle feedback, shows the dialog and
 * finally gives the current glass a collider.
 */
using UnityEngine;
using System.Collections;

public class backgroundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown(){

		// Every tile loses its collider before the coroutine starts, so no further OnMouseDown can
		// start a second sequence.
		for(int i=1;i<9;i++)
		Destroy (GameObject.Find ("bg_"+i).GetComponent<BoxCollider2D> ());
	
		GameObject.Find("select").GetComponent<AudioSource> ().Play();
	
		StartCoroutine (select_background ());
	
	}
	IEnumerator select_background(){
		
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		
		iTween.MoveTo (GameObject.Find ("slider3"), iTween.Hash ("x",-7.5f,"time",0.6f,"easetype",iTween.EaseType.easeInBack));

		yield return new WaitForSeconds (0.6f);
		
		// The background shown is found by this object's name plus ".1", so tile bg_3 reveals
		// bg_3.1.
		GameObject.Find (this.name+".1").GetComponent<MeshRenderer> ().enabled=true;
		
		GameObject.Find ("bg").GetComponent<MeshRenderer> ().enabled=false;
		
		GameObject.Find("exciting").GetComponent<AudioSource> ().Play();
		
		GameObject.Find ("task_particles").GetComponent<ParticleSystem> ().Play ();
		
		yield return new WaitForSeconds(1);
		
		yield return new WaitForSeconds (1f);	
		
		GameObject.Find ("dialog").GetComponent<MeshRenderer> ().enabled=true;
		
		// Half a second after the dialog appears, only the glass that matches glass_counter (1 to
		// 4) gets a new collider so it can be tapped; any other value adds none.
		yield return new WaitForSeconds(0.5f);
		
		//        glass adjustments
		
		if(GameManager.Instance.glass_counter==1)
			GameObject.Find ("glass1").AddComponent<BoxCollider2D>();
		
		
		if(GameManager.Instance.glass_counter==2)
			GameObject.Find ("glass2").AddComponent<BoxCollider2D>();
		
		
		if(GameManager.Instance.glass_counter==3)
			GameObject.Find ("glass3").AddComponent<BoxCollider2D>();
		
		
		if(GameManager.Instance.glass_counter==4)
			GameObject.Find ("glass4").AddComponent<BoxCollider2D>();

	}

	// Update is called once per frame
	void Update () {
	
	}
}
