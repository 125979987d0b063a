/*
 * Runs a timed milkshake-making scene: coroutines slide props in and animate each pour with iTween
 * tweens, particles and sounds. Each step ends by adding Drag and ScaleBtnEffect to the next prop,
 * or by enabling the next button, so the steps run in order: lid open, milk, selected bowl, sugar,
 * lid close, off button, shaking, duster, next button. Objects are looked up by name on every use.
 * Several names are built from GameManager.Instance.flavour and selected_bowl, so the scene needs
 * objects named to match the chosen flavour and bowl. The lid handler keeps one counter to tell
 * its opening press from its closing press.
 */
using UnityEngine;
using System.Collections;

public class script_4 : MonoBehaviour {

	public GameObject bowl1;

	/// <summary>
	/// Set only in lid_button, to 0 or 1: 0 means the next lid press opens the lid and unlocks the
	/// milk, 1 means it closes the lid and unlocks the off button.
	/// </summary>
	private int lid_count;

	// Use this for initialization
	void Start () {
	
		// Sets the tk2d camera to zoom 1 and stretches the view to fill the screen whatever its
		// aspect ratio.
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1;
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

		// The next and off buttons do nothing until later steps enable them: next_btn in
		// duster_action, off_button in lid_action2.
		GameObject.Find ("next_btn").GetComponent<tk2dButton>().enabled = false;

		// The mixing sprite is made visible but fully transparent, so shaking can fade it in by
		// raising its alpha alone.
		GameObject.Find(GameManager.Instance.flavour+"_mixing").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find(GameManager.Instance.flavour+"_mixing").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		// Parenting the flavour object to the chosen bowl makes it follow the bowl's moves and
		// tilts in main and flavours_action.
		GameObject.Find(GameManager.Instance.flavour).transform.parent = GameObject.Find(GameManager.Instance.selected_bowl).transform;

		GameObject.Find ("off_button").GetComponent<tk2dButton>().enabled = false;

		StartCoroutine(main());
	}

	/// <summary>
	/// Brings the blender, bowl, sugar bowl and milk bottle on screen one at a time, each with a
	/// swish and a 0.7 s bounce, and waits out each tween before the next. Only after the hint hand
	/// appears is the lid button enabled, so the first thing the player can do is open the lid.
	/// </summary>
	IEnumerator main() {
		yield return new WaitForSeconds(0.1f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("blander"), iTween.Hash("x", 1.702f, "y", -1.2f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.7f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find(GameManager.Instance.selected_bowl), iTween.Hash("x", -0.641f, "y", -2.161f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.7f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("sugar_bowl"), iTween.Hash("x", -2.163f, "y", -3.376f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.7f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("milk_bottle"), iTween.Hash("x", -2.4f, "y", -1.28f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);

		GameObject.Find ("fairy_tale").GetComponent<AudioSource> ().Play ();

		GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("blander_lid").GetComponent<tk2dButton>().enabled = true;
	}


	/// <summary>
	/// Not called within this class. Hides the hint and disables the lid at once, so a press cannot
	/// start a second lid animation over the first. The branches alternate because each one flips
	/// lid_count. The lid is enabled again only at the end of sugar_action.
	/// </summary>
	void lid_button() {
		GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("blander_lid").GetComponent<tk2dButton>().enabled = false;

		if (lid_count == 0) {
			GameObject.Find ("Sparkles1").GetComponent<ParticleSystem>().Play();
			StartCoroutine(lid_action());
			lid_count = 1;
		} else {
			StartCoroutine(lid_action2());
			lid_count = 0;
		}
	}

	/// <summary>
	/// Lifts the lid up, across, then down beside the blender in local coordinates. The tweens take
	/// 0.2, 0.2 and 0.5 s and are waited as 0.2, 0.2 and 0.6 s. The milk bottle then becomes the
	/// next draggable prop.
	/// </summary>
	IEnumerator lid_action() {
		yield return new WaitForSeconds(1f);

		GameObject.Find ("lid_open").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo(GameObject.Find("blander_lid"), iTween.Hash("x",-0.166f, "y", 2.6f, "time", 0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("blander_lid"), iTween.Hash("x",-1.86f, "y", 2.6f, "time", 0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("blander_lid"), iTween.Hash("x",-1.86f, "y", -2.14f, "time", 0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.6f);

		GameObject.Find ("milk_bottle").AddComponent<ScaleBtnEffect>();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("milk_bottle").AddComponent<Drag>();

	}

	IEnumerator lid_action2() {
		yield return new WaitForSeconds(0.1f);

		// Stops the lid's running tweens and removes the ScaleBtnEffect added at the end of
		// sugar_action, before the lid is moved back.
		iTween.Pause(GameObject.Find("blander_lid"));
		Destroy(GameObject.Find("blander_lid").GetComponent<ScaleBtnEffect>());

		// Retraces lid_action's path in reverse but at y 2.295 instead of 2.6, so the lid ends
		// 0.305 lower than the height it was lifted to.
		iTween.MoveTo(GameObject.Find("blander_lid"), iTween.Hash("x",-1.86f, "y", 2.295f, "time", 0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("blander_lid"), iTween.Hash("x",-0.166f, "y", 2.295f, "time", 0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);

		GameObject.Find ("bell_sound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds(0.2f);
		// Makes the off button the next step; shake_making later disables it again and destroys
		// this effect.
		GameObject.Find ("off_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("off_button").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Public entry point. Because the coroutine first waits 0.1 s, nothing moves in the frame of
	/// the call.
	/// </summary>
	public void pour_milk() {
		StartCoroutine(milk_action());
	}

	/// <summary>
	/// Carries the bottle over the blender and tilts it, then swaps the full bottle for
	/// empty_bottle. While milk particles play, the milk sprite grows from zero to full size over 1
	/// s. Both bottles are turned and moved back together so both sit at the start spot; then the
	/// full bottle is shown again and the selected bowl is unlocked.
	/// </summary>
	IEnumerator milk_action() {
		yield return new WaitForSeconds(0.1f);

		iTween.MoveTo(GameObject.Find("milk_bottle"), iTween.Hash("x",-0.414f, "y", 2.284f, "time", 0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		iTween.RotateTo(GameObject.Find("milk_bottle"), iTween.Hash("z", -85.82f,"speed",70f));
		yield return new WaitForSeconds(0.8f);

		GameObject.Find ("milk_sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find("milk_bottle").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("empty_bottle").GetComponent<MeshRenderer>().enabled = true;
		
		GameObject.Find ("milk_particles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("milk").GetComponent<MeshRenderer>().enabled = true;
		// Scale is set to zero first, so ScaleTo grows the milk from nothing. The Vector2 converts
		// to a Vector3 with z 0.
		GameObject.Find("milk").transform.localScale = new Vector2(0,0);
		iTween.ScaleTo(GameObject.Find("milk"), iTween.Hash("x",1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("milk_particles").GetComponent<ParticleSystem>().Stop();
		
		yield return new WaitForSeconds(0.7f);
		GameObject.Find ("milk_sound").GetComponent<AudioSource> ().Stop ();
		
		yield return new WaitForSeconds(0.7f);
		GameObject.Find ("amazing").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("task_particles").GetComponent<ParticleSystem>().Play();
		iTween.RotateTo(GameObject.Find("milk_bottle"), iTween.Hash("z", 0f,"speed",70f));
		iTween.RotateTo(GameObject.Find("empty_bottle"), iTween.Hash("z", 425.63f,"speed",70f));
		
		yield return new WaitForSeconds(0.5f);
		// Both bottles are sent to the same local spot, so swapping their renderers back below
		// leaves the full bottle where the empty one was.
		iTween.MoveTo(GameObject.Find("milk_bottle"), iTween.Hash("x",-2.268f, "y", -1.365f, "time", 0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("empty_bottle"), iTween.Hash("x",-2.268f, "y", -1.365f, "time", 0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find("milk_bottle").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("empty_bottle").GetComponent<MeshRenderer>().enabled = false;
		
		GameObject.Find (GameManager.Instance.selected_bowl).AddComponent<Drag>();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find (GameManager.Instance.selected_bowl).AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Public entry point for the sugar pour.
	/// </summary>
	public void pour_sugar() {
		StartCoroutine(sugar_action());
	}

	/// <summary>
	/// Follows the same move, tilt and pour pattern as milk_action. Over 1 s, sugar2 shrinks from 1
	/// to 0 while sugar1 grows from 0 to 1. The sequence ends by re-enabling the lid; lid_count is
	/// 1 by then, so the next lid press closes it.
	/// </summary>
	IEnumerator sugar_action() {
		yield return new WaitForSeconds(0.1f);

		iTween.MoveTo(GameObject.Find("sugar_bowl"), iTween.Hash("x",0.305f, "y",2.621f, "time", 0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		iTween.RotateTo(GameObject.Find("sugar_bowl"), iTween.Hash("z", -60.5399f,"speed",70f));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find ("sugar_sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("sugar_particles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.4f);

		GameObject.Find("sugar2").transform.localScale = new Vector2(1,1);
		iTween.ScaleTo(GameObject.Find("sugar2"), iTween.Hash("x",0f,"y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));

		GameObject.Find("sugar1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("sugar1").transform.localScale = new Vector2(0,0);
		iTween.ScaleTo(GameObject.Find("sugar1"), iTween.Hash("x",1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("sugar_particles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("sugar_sound").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds(1f);
		GameObject.Find ("great1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task_particles").GetComponent<ParticleSystem>().Play();

		iTween.RotateTo(GameObject.Find("sugar_bowl"), iTween.Hash("z", 0f,"speed",70f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("sugar_bowl"), iTween.Hash("x",-2.163f, "y", -3.376f, "time", 0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("blander_lid").AddComponent<ScaleBtnEffect>();
		
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("blander_lid").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Public entry point for pouring the chosen flavour.
	/// </summary>
	public void pour_flavours() {
		StartCoroutine(flavours_action());
	}

	/// <summary>
	/// Unlike the bottle and sugar moves, the bowl's moves have no islocal flag and use world
	/// coordinates. For a flavour named X it plays X_particles, grows X1 over 1.3 s and shrinks X,
	/// the object parented to the bowl in Start, over 1 s. The bowl then returns to the spot main
	/// gave it, and the sugar bowl is unlocked.
	/// </summary>
	IEnumerator flavours_action() {
		yield return new WaitForSeconds(0.1f);

		iTween.MoveTo(GameObject.Find(GameManager.Instance.selected_bowl), iTween.Hash("x",0.169f, "y",2.503f, "time", 0.5f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		iTween.RotateTo(GameObject.Find(GameManager.Instance.selected_bowl), iTween.Hash("z", -59.575f,"speed",70f));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find ("pour_flavour").GetComponent<AudioSource> ().Play ();
		GameObject.Find (GameManager.Instance.flavour+"_particles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.1f);

		GameObject.Find(GameManager.Instance.flavour+"1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find(GameManager.Instance.flavour+"1").transform.localScale = new Vector2(0,0);
		GameObject.Find(GameManager.Instance.flavour).transform.localScale = new Vector2(1,1);
		iTween.ScaleTo(GameObject.Find(GameManager.Instance.flavour+"1"), iTween.Hash("x",1f,"y", 1f, "time", 1.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find(GameManager.Instance.flavour), iTween.Hash("x",0f,"y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(1f);
		GameObject.Find (GameManager.Instance.flavour+"_particles").GetComponent<ParticleSystem>().Stop();

		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("pour_flavour").GetComponent<AudioSource> ().Stop ();
		iTween.RotateTo(GameObject.Find(GameManager.Instance.selected_bowl), iTween.Hash("z", 0f,"speed",70f));

		yield return new WaitForSeconds(1f);
		GameObject.Find ("wow").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task_particles").GetComponent<ParticleSystem>().Play();

		iTween.MoveTo(GameObject.Find(GameManager.Instance.selected_bowl), iTween.Hash("x",-0.641f, "y", -2.161f, "time", 0.5f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find ("sugar_bowl").AddComponent<Drag>();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("sugar_bowl").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Starts three coroutines that run side by side. shaking fades the layers over 7.5 s (25 ×
	/// 0.3). fliping mirrors the sprites for about 5 s (25 × 0.2) and then swaps in the finished
	/// mix. showing_drops shows five sprites, one per second. The off button's iTween and
	/// ScaleBtnEffect components are destroyed as it is hidden.
	/// </summary>
	void shake_making() {
		GameObject.Find ("Sparkles2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("off_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("off_button").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("on_button").GetComponent<MeshRenderer>().enabled = true;
		Destroy(GameObject.Find("off_button").GetComponent<iTween>());
		Destroy(GameObject.Find("off_button").GetComponent<ScaleBtnEffect>());
		StartCoroutine(shaking());
		StartCoroutine(fliping());
		StartCoroutine(showing_drops());
	}

	IEnumerator shaking() {
		// On pass k (0 to 24), counter is 0.01 + 0.06k. Milk alpha is 0.99 − 0.06k and passes zero
		// near k 17. The flavour layer starts at 0.59 and passes zero near k 10. The mixing layer
		// starts at 0.31 and passes 1 near k 12. sugar1 is reset to full size once, then a 3 s
		// shrink to zero is started again on every pass.
		float counter = 0.01f;
		GameObject.Find("sugar1").transform.localScale = new Vector2(1,1);
		for(int i = 0; i < 25; i++) {
			yield return new WaitForSeconds(0.3f);
			GameObject.Find("milk").GetComponent<tk2dSprite>().color = new Color(1,1,1, 1-counter);
			iTween.ScaleTo(GameObject.Find("sugar1"), iTween.Hash("x",0f,"y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
			GameObject.Find(GameManager.Instance.flavour+"1").GetComponent<tk2dSprite>().color = new Color(1,1,1, (1-counter)-0.4f);
			GameObject.Find(GameManager.Instance.flavour+"_mixing").GetComponent<tk2dSprite>().color = new Color(1,1,1, 0+counter+0.3f);
			counter = counter+0.06f;
		}
	}

	IEnumerator fliping() {
		GameObject.Find ("mixing_sound").GetComponent<AudioSource> ().Play ();
		// Each loop sets both layers' x scale to −1 for 0.1 s and back to 1 for 0.1 s; 25 loops
		// take 5 s, while shaking is still running.
		for(int i =0; i < 25; i++) {
			yield return new WaitForSeconds(0.1f);
			GameObject.Find(GameManager.Instance.flavour+"_mixing").transform.localScale = new Vector2(-1,1);
			GameObject.Find(GameManager.Instance.flavour+"1").transform.localScale = new Vector2(-1,1);
			yield return new WaitForSeconds(0.1f);
			GameObject.Find(GameManager.Instance.flavour+"1").transform.localScale = new Vector2(1,1);
			GameObject.Find(GameManager.Instance.flavour+"_mixing").transform.localScale = new Vector2(1,1);
		}
		GameObject.Find ("mixing_sound").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds(0.1f);

		// After the wobble, the mixing sprite is replaced by the X_mix sprite, and the on and off
		// button visuals swap back.
		GameObject.Find(GameManager.Instance.flavour+"_mixing").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find(GameManager.Instance.flavour+"_mix").GetComponent<MeshRenderer>().enabled = true;

		GameObject.Find("on_button").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("off_button").GetComponent<MeshRenderer>().enabled = true;

		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		// The duster slides on screen here; move_duster sends it off again.
		iTween.MoveTo(GameObject.Find("duster"), iTween.Hash("x",-2.06f, "y", 3f, "time", 0.7, "easetype", iTween.EaseType.easeOutBounce));
	}

	/// <summary>
	/// Runs alongside the other two coroutines and shows X_melt, X_drops and X_splash1 to X_splash3
	/// one per second, ending 5 s after shake_making.
	/// </summary>
	IEnumerator showing_drops() {
		yield return new WaitForSeconds(1f);
		GameObject.Find(GameManager.Instance.flavour+"_melt").GetComponent<MeshRenderer>().enabled = true;

		yield return new WaitForSeconds(1f);
		GameObject.Find(GameManager.Instance.flavour+"_drops").GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(1f);
		GameObject.Find(GameManager.Instance.flavour+"_splash1").GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(1f);
		GameObject.Find(GameManager.Instance.flavour+"_splash2").GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(1f);
		GameObject.Find(GameManager.Instance.flavour+"_splash3").GetComponent<MeshRenderer>().enabled = true;
	}

	/// <summary>
	/// Public entry point for the last step. It hides the hand2 to hand6 hint renderers and starts
	/// the closing sequence.
	/// </summary>
	public void move_duster() {
		GameObject.Find ("youdidit").GetComponent<AudioSource> ().Play ();

		GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("hand3").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("hand4").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("hand5").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("hand6").GetComponent<MeshRenderer>().enabled = false;

		StartCoroutine(duster_action());
	}

	/// <summary>
	/// Only x is tweened, so the duster leaves to x −5 at its current height. The finale particles
	/// then play for 3 s. After that, the next button flies in, spins to z −1445 at speed 1240, and
	/// only then is shown and enabled, so it cannot be pressed while it is still animating.
	/// </summary>
	IEnumerator duster_action() {
		yield return new WaitForSeconds(0.1f);

		GameObject.Find ("swish").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("duster"), iTween.Hash("x",-5f, "time", 0.7, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.8f);

		GameObject.Find ("welldone").GetComponent<AudioSource> ().Play ();
		GameObject.Find("final_sound").GetComponent<AudioSource>().Play();
		GameObject.Find ("final_particles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);

		GameObject.Find ("final_particles").GetComponent<ParticleSystem>().Stop();

		yield return new WaitForSeconds(1f);
		GameObject.Find ("arrow").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo(GameObject.Find("next_btn"), iTween.Hash("x",2.2f, "y", 4f, "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.6f);
		iTween.RotateTo(GameObject.Find("next_btn"), iTween.Hash("z", -1445f, "speed", 1240f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);

		GameObject.Find("next_btn").AddComponent<LeftArrowEffect>();

		yield return new WaitForSeconds(0.5f);

		GameObject.Find("next_btn").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = true;

	}

	/// <summary>
	/// Not called within this class. Each call starts its own delayed load.
	/// </summary>
	void next_button() {
		StartCoroutine(button_action());
	}

	/// <summary>
	/// Loads the scene at build index 4 after a 0.7 s delay.
	/// </summary>
	IEnumerator button_action() {
		yield return new WaitForSeconds(0.7f);
		Application.LoadLevel (4);
	}

		
	// Update is called once per frame
	void Update () {

	}
}
