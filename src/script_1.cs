	/*
	 * Animates a title screen with three coroutines that run at the same time. main bounces the
	 * title, the rate button and the play button into place 0.7 seconds apart, with a swish each,
	 * then starts music. rotate spins the rate button in a loop, and rotate2 rocks the title back
	 * and forth forever. start_button plays sparkles and loads scene 1 after half a second, and
	 * rateus_button opens a store page.
	 */
	using UnityEngine;
	using System.Collections;

	public class script_1 : MonoBehaviour {

		// Use this for initialization
		void Start () {

		StartCoroutine( main ());

		StartCoroutine (rotate());
		
		StartCoroutine (rotate2());

	
	}
		IEnumerator main(){

		yield return new WaitForSeconds(0.1f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		
		iTween.MoveTo ( GameObject.Find ("title"), iTween.Hash ("x", 0f,"y", 2.93f,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds(0.7f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		
		iTween.MoveTo ( GameObject.Find ("rate_us"), iTween.Hash ("x", -2.2f,"y", -2.28f,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds(0.7f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		
		iTween.MoveTo ( GameObject.Find ("play_btn"), iTween.Hash ("x", 0f,"y", -2.94f,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds(0.7f);

		GameObject.Find ("fairy_tale").GetComponent<AudioSource> ().Play ();

	}

// Update is called once per frame
void Update () {
	



}

	IEnumerator rotate(){

		yield return new WaitForSeconds(2);

		// A 725 degree z turn at 80 degrees per second takes about 9 seconds per pass, and loop
		// type loop repeats it from the start.
		iTween.RotateTo ( GameObject.Find ("rate_us"), iTween.Hash ("z", 725f,"speed",80f,"looptype",iTween.LoopType.loop));
		
	}

	IEnumerator rotate2(){
		
		yield return new WaitForSeconds(1);
		
		// At 10 degrees per second a 25 degree turn needs 2.5 s, but each wait is only 1 s, so
		// every new RotateTo starts before the previous turn reaches its angle.
		iTween.RotateTo (GameObject.Find ("title"), iTween.Hash ("z", 25f,"speed",10f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds(1);
		
		iTween.RotateTo (GameObject.Find ("title"), iTween.Hash ("z", 0f,"speed",10f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1);
		
		iTween.RotateTo (GameObject.Find ("title"), iTween.Hash ("z", -25f,"speed",10f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1);

		iTween.RotateTo (GameObject.Find ("title"), iTween.Hash ("z", 0f,"speed",10f,"easetype",iTween.EaseType.linear));

		// The coroutine restarts itself by name, so the sway repeats for as long as the object
		// runs coroutines.
		StartCoroutine("rotate2");
		
	}

	void start_button(){
		
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		
		StartCoroutine (start_button_action());
	}
	IEnumerator start_button_action(){
		
		// The half-second delay lets the sparkles play before the scene changes.
		yield return new WaitForSeconds(0.5f);
		
		Application.LoadLevel(1);
	}

	void rateus_button(){
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.milkshake.cooking.factory");
	}





}
