/*
 * Runs the scene that shows the finished glass and the decorating steps. Start shows glass1 to
 * glass4 by GameManager.Instance.glass_counter and the filling named by flavour2, both set by
 * script_5's select_glass methods. The straw, emoji, background and topping buttons each hide
 * themselves and slide their own panel to the origin; straw_script later moves the same "slider"
 * away and enables emoji_btn. refill_button swaps the end buttons for a dialog and regrows the
 * filling and topping. The home, replay and rate buttons leave the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;


public class script_6 : MonoBehaviour
	
{

	// Use this for initialization
	void Start ()
	
	{
		
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1;
		
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		
		GameObject.Find("topping_21").GetComponent<MeshRenderer>().enabled = false;
		
		GameObject.Find("bell_sound").GetComponent<AudioSource>().Play(); 
		
		// Only glass_counter 1 to 4 shows anything; for any other value neither a glass nor the
		// filling appears. flavour2 must name an object here, or Find returns null and Start
		// throws.
		if (GameManager.Instance.glass_counter == 1){
		
			GameObject.Find("glass1").GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find(GameManager.Instance.flavour2).GetComponent<MeshRenderer>().enabled = true;
			
		}
		
		if (GameManager.Instance.glass_counter == 2){
		
			GameObject.Find("glass2").GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find(GameManager.Instance.flavour2).GetComponent<MeshRenderer>().enabled = true;
		}
		
		if (GameManager.Instance.glass_counter == 3){
		
			GameObject.Find("glass3").GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find(GameManager.Instance.flavour2).GetComponent<MeshRenderer>().enabled = true;
			
		}
		
		if (GameManager.Instance.glass_counter == 4){
			
			GameObject.Find("glass4").GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find(GameManager.Instance.flavour2).GetComponent<MeshRenderer>().enabled = true;
		}
		
	}
	
	
	
	/// <summary>
	/// Each decorating button works the same way: sparkles play, then the button is disabled and
	/// hidden so it can't run twice, then a coroutine slides its panel in after 0.1 seconds.
	/// </summary>
	void straw_button()
	
	{
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("straw_btn").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("straw_btn").GetComponent<MeshRenderer>().enabled = false;
		
		StartCoroutine( move_slider () );
		
	}
	
	IEnumerator move_slider () {
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		
			// straw_script moves this same "slider" to x -7.5 once a straw is picked.
			iTween.MoveTo(GameObject.Find("slider"), iTween.Hash("x", 0f, "y", 0f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBounce )); 
		
	}
	
	
	void emoji_button()
	
	{
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("emoji_btn").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("emoji_btn").GetComponent<MeshRenderer>().enabled = false;
		
		StartCoroutine( move_slider2 () );
		
	}
	
	IEnumerator move_slider2 () {
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		
			iTween.MoveTo(GameObject.Find("slider2"), iTween.Hash("x", 0f, "y", 0f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBounce )); 
		
	}
	
	void background_button()
	
	{
		
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("background_btn").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("background_btn").GetComponent<MeshRenderer>().enabled = false;
		
		StartCoroutine( move_slider3 () );
		
	}
	
	IEnumerator move_slider3 () {
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		
			iTween.MoveTo(GameObject.Find("slider3"), iTween.Hash("x", 0f, "y", 0f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce )); 
		
	}
	
	void topping_button()
	
	{
	
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("topping_btn").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("topping_btn").GetComponent<MeshRenderer>().enabled = false;
		
		// Unlike the other three buttons, this one also hides topping_logo.
		GameObject.Find("topping_logo").GetComponent<MeshRenderer>().enabled = false;
		
		StartCoroutine( move_slider4 () );
	}
	
	IEnumerator move_slider4 () {
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("slider4"), iTween.Hash("x", 0f, "y", 0f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce )); 
		
	}
	
	
	
	/// <summary>
	/// Hides and disables rate_us, re_fill, home_btn and re_play and shows dialog, so none of the
	/// end buttons work while the refill runs.
	/// </summary>
	void refill_button ()
	
	{
		
		GameObject.Find("rate_us").GetComponent<MeshRenderer>().enabled = false;
		
		GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("re_fill").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("re_fill").GetComponent<MeshRenderer>().enabled = false; 
	
		GameObject.Find("dialog").GetComponent<MeshRenderer>().enabled = true; 
	
		GameObject.Find("home_btn").GetComponent<MeshRenderer>().enabled = false;
		
		GameObject.Find("re_play").GetComponent<MeshRenderer>().enabled = false; 
			
		GameObject.Find("re_play").GetComponent<tk2dButton>().enabled = false;
	
		GameObject.Find("home_btn").GetComponent<tk2dButton>().enabled = false;
		
		// Only the glass matching glass_counter gets a BoxCollider2D; Unity sends OnMouseDown,
		// which straw_script uses, only to objects with a collider.
		if (GameManager.Instance.glass_counter == 1){
		
			GameObject.Find("glass1").AddComponent<BoxCollider2D>();
			
		}
		
		if (GameManager.Instance.glass_counter == 2){
		
			GameObject.Find("glass2").AddComponent<BoxCollider2D>();
			
		}
		
		if (GameManager.Instance.glass_counter == 3){
		
			GameObject.Find("glass3").AddComponent<BoxCollider2D>();
			
		}
		
		if (GameManager.Instance.glass_counter == 4){
		
			GameObject.Find("glass4").AddComponent<BoxCollider2D>();
			
		}

		StartCoroutine (refill_action() );
	
	}
	
	
	/// <summary>
	/// Shrinks the filling to zero and grows it back in 0.1 seconds. Then it resets the object
	/// named by GameManager.Instance.topping_name to scale (1, 1) and tweens it to a size chosen by
	/// glass_counter.
	/// </summary>
	IEnumerator refill_action () {
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find(GameManager.Instance.flavour2).transform.localScale = new Vector2 (0,0);
		
		iTween.ScaleTo(GameObject.Find(GameManager.Instance.flavour2), iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear  ));
		
		yield return new WaitForSeconds(0.1f);
		
		// Logs glass_counter, the value that picks the topping size below.
		Debug.Log("nameeeeeee" + GameManager.Instance.glass_counter);
		
		// glass_counter 1 gives (1.2, 0.65) and 2 gives (0.5, 0.5). Every other value, including 3
		// and 4, gives (0.83, 0.5).
		if (GameManager.Instance.glass_counter == 1){
		
			GameObject.Find(GameManager.Instance.topping_name).transform.localScale = new Vector2 (1,1);
			
			iTween.ScaleTo(GameObject.Find(GameManager.Instance.topping_name), iTween.Hash("x", 1.2f, "y", 0.65f, "time", 0.1f, "easetype", iTween.EaseType.linear  ));
			
			
			
		}
		
		else if (GameManager.Instance.glass_counter == 2){
		
			GameObject.Find(GameManager.Instance.topping_name).transform.localScale = new Vector2 (1,1);
			
			iTween.ScaleTo(GameObject.Find(GameManager.Instance.topping_name), iTween.Hash("x", 0.5f, "y", 0.5f, "time", 0.1f, "easetype", iTween.EaseType.linear  ));
			
			
			
		}
		
		else {
			
			GameObject.Find(GameManager.Instance.topping_name).transform.localScale = new Vector2 (1,1);
			
			iTween.ScaleTo(GameObject.Find(GameManager.Instance.topping_name), iTween.Hash("x", 0.83f, "y", 0.5f, "time", 0.1f, "easetype", iTween.EaseType.linear  ));
			
			
			
		}
		
		
		
		
	}
	
	
	
	void home_button ()
	
	{
		
		StartCoroutine (home_action() );
		
	}
		
	/// <summary>
	/// Loads build index 0 after 0.1 seconds; replay_action does the same for build index 1.
	/// </summary>
	IEnumerator home_action () {
		
		yield return new WaitForSeconds(0.1f);
		
		Application.LoadLevel(0); 
		
	}
	
	
	void replay_button ()
	
	{
	
		StartCoroutine (replay_action() );
		
	}
		
	IEnumerator replay_action () {
		
		yield return new WaitForSeconds(0.1f);
		
		Application.LoadLevel(1); 
		
	}
	
	
	
	void rateus_button ()
	
	{
	
		// Opens a fixed web address through Application.OpenURL; the scene itself stays as it is.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.milkshake.cooking.factory"); 
		
	}
	
	
	// Update is called once per frame
	void Update ()

	{
		
		 
		
		 
	}	
	
}
