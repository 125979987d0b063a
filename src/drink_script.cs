/*
 * Lets the player drink by holding a press on this object. A press resumes or starts shrink tweens
 * on the topping and flavour objects named in GameManager, and a release plays the stop sound and
 * pauses both tweens, so drinking only advances while held. The topping empties first over 2
 * seconds, then the flavour over 5. If the flavour's x scale reads zero on release,
 * show_home_button removes the glass collider and hides the dialog. It then plays celebration
 * sounds and particles, calls for an ad and shows the end buttons.
 */
using UnityEngine;
using System.Collections;

public class drink_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){

		GameObject.Find ("drinking").GetComponent<AudioSource> ().Play ();

		// Resume continues a tween that OnMouseUp paused. If either object still holds an iTween
		// component, a started tween is unfinished and is now running again, so the method returns
		// instead of resetting the scale.
		iTween.Resume(GameObject.Find(GameManager.Instance.flavour2));
		iTween.Resume(GameObject.Find(GameManager.Instance.topping_name));
		if (GameObject.Find(GameManager.Instance.flavour2).GetComponent<iTween>() != null || GameObject.Find(GameManager.Instance.topping_name).GetComponent<iTween>() != null)
			return;


		// A zero-height topping means it is already gone, so only the flavour shrinks, to zero
		// over 5 seconds. It starts from scale 1 on the first press after the topping has gone.
		if (GameObject.Find(GameManager.Instance.topping_name).transform.localScale.y==0)
		{
			GameObject.Find (GameManager.Instance.flavour2).transform.localScale=new Vector2(1,1);			
			iTween.ScaleTo (GameObject.Find(GameManager.Instance.flavour2), iTween.Hash ("x",0f,"y",0f,"time", 5f,"easetype",iTween.EaseType.linear));
		}			

		else if(GameManager.Instance.glass_counter==1)
			{
			
				// Each glass_counter has its own starting topping size and end width, and all of
				// them take y to 0 in 2 s, which sends the next press to the flavour branch. For
				// counter 1 the topping goes from (1.2, 0.65) to (0.5, 0).
				GameObject.Find (GameManager.Instance.topping_name).transform.localScale=new Vector2(1.2f,0.65f);
				iTween.ScaleTo (GameObject.Find(GameManager.Instance.topping_name), iTween.Hash ("x",0.5f,"y",0f,"time", 2f,"easetype",iTween.EaseType.linear));}


		else if(GameManager.Instance.glass_counter==2)
			{
				
				GameObject.Find (GameManager.Instance.topping_name).transform.localScale=new Vector2(0.5f,0.5f);
				iTween.ScaleTo (GameObject.Find(GameManager.Instance.topping_name), iTween.Hash ("x",0.3f,"y",0f,"time", 2f,"easetype",iTween.EaseType.linear));}			

		else			
			{
			
				// Any glass_counter other than 1 or 2, such as 3 or 4, uses this size.
				GameObject.Find (GameManager.Instance.topping_name).transform.localScale=new Vector2(0.83f,0.5f);
				iTween.ScaleTo (GameObject.Find(GameManager.Instance.topping_name), iTween.Hash ("x",0.3f,"y",0f,"time", 2f,"easetype",iTween.EaseType.linear));}
	}

	void OnMouseUp(){
	
		GameObject.Find ("drinking").GetComponent<AudioSource> ().Stop ();


		// The finished check runs only on release and needs the flavour's x scale to be exactly 0,
		// the end value of its 5-second tween.
		if (GameObject.Find (GameManager.Instance.flavour2).transform.localScale.x == 0) {

			GameObject.Find ("re_fill").GetComponent<tk2dButton> ().enabled = true;

			StartCoroutine (show_home_button ());
			
			}

				// Both tweens are paused on every release, whether or not the drink is finished.
				iTween.Pause (GameObject.Find (GameManager.Instance.flavour2));

				iTween.Pause (GameObject.Find (GameManager.Instance.topping_name));
	}



	
	IEnumerator show_home_button(){

		// Only the collider of the glass that matches glass_counter is removed, so the finished
		// glass can't be tapped again.
		if(GameManager.Instance.glass_counter==1)
			Destroy(GameObject.Find ("glass1").GetComponent<BoxCollider2D>());
		if(GameManager.Instance.glass_counter==2)
			Destroy(GameObject.Find ("glass2").GetComponent<BoxCollider2D>());
		if(GameManager.Instance.glass_counter==3)
			Destroy(GameObject.Find ("glass3").GetComponent<BoxCollider2D>());
		
		if(GameManager.Instance.glass_counter==4)
			Destroy(GameObject.Find ("glass4").GetComponent<BoxCollider2D>());
		
		
		GameObject.Find ("dialog").GetComponent<MeshRenderer> ().enabled=false;
		
		yield return new WaitForSeconds (1f);

		GameObject.Find ("welldone").GetComponent<AudioSource> ().Play ();
		
		
		GameObject.Find ("final_sound").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find("final_particles").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds (3f);
		
		GameObject.Find("final_particles").GetComponent<ParticleSystem>().Stop();
				
		yield return new WaitForSeconds (1f);
		
		// The ad call comes 5 seconds after the coroutine starts, and the end buttons appear right
		// after it.
		ShowAds.Instance.ShowChartboost ();

		GameObject.Find ("bell_sound").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("home_btn").GetComponent<MeshRenderer> ().enabled=true;
		
		GameObject.Find ("rate_us").GetComponent<MeshRenderer> ().enabled=true;
		
		GameObject.Find ("rate_us").GetComponent<tk2dButton> ().enabled=true;

		GameObject.Find ("re_play").GetComponent<MeshRenderer> ().enabled=true;

		GameObject.Find ("re_fill").GetComponent<MeshRenderer> ().enabled=true;
		
		GameObject.Find ("re_fill").GetComponent<tk2dButton> ().enabled=true;
		
		GameObject.Find ("re_play").GetComponent<tk2dButton> ().enabled=true;
		
		GameObject.Find ("home_btn").GetComponent<tk2dButton> ().enabled=true;
		
				
		
	}



	// Update is called once per frame
	void Update () {
	
	}
}
