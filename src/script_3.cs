/*
 * Runs one scene of a fruit-cutting sequence in fixed stages: pick one of three flavours, pick one
 * of three knives, cut the fruit five times, pick one of three bowls, then a public move_* call
 * plays the ending and shows a next button that loads build scene 3. Each handler turns off the
 * current stage's tk2dButtons and starts a coroutine that tweens objects found by name with
 * iTween. Only at the end of that coroutine are the next stage's buttons enabled, so each stage
 * waits for the previous animation to finish. The blueberry, strawberry and mango flags, cut_count
 * and knife carry state between coroutines. GameManager.Instance receives the chosen collection
 * and bowl names as strings.
 */
using UnityEngine;
using System.Collections;

public class script_3 : MonoBehaviour
{
	/// <summary>
	/// Number of slices calls since Start or since the last fifth cut. make_slices compares it with
	/// 5 and sets it back to 0 once the bowls are ready.
	/// </summary>
	int cut_count;
	/// <summary>
	/// Set by slices and animated by make_slices, which reads it again after every wait, so the
	/// object must stay alive for the whole cut sequence.
	/// </summary>
	GameObject knife;
	/// <summary>
	/// Each flag is set to true by its select_flavour method and set back to false at the end of
	/// the matching block in a bowl sequence. make_slices and the bowl sequences run the block of
	/// every flag that is true, checked in the order blueberry, strawberry, mango.
	/// </summary>
	bool blueberry;
	bool strawberry;
	bool mango;
			
	int select_bowl;


		
	/// <summary>
	/// Puts the scene into its opening state: camera scaling, cleared bowl flags, hidden hands and
	/// slice meshes, and every selection button disabled. Nothing can be pressed until main has
	/// finished bringing in the flavours.
	/// </summary>
	void Start ()
	{	
		// Every object named in this class must exist and be active when it is looked up.
		// GameObject.Find returns only active objects, and the chained GetComponent call throws on
		// a null result.
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1f;
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		
		// The three bowl flags on the shared GameManager are cleared whenever Start runs, so
		// values set before this scene loaded do not carry into it.
		GameManager.Instance.bowl1 = false;
		GameManager.Instance.bowl2 = false;
		GameManager.Instance.bowl3 = false;
		
		
		// Only the renderers are switched off. The objects stay active, so later GameObject.Find
		// calls can still reach them.
		GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = false;		
		
		// The slice meshes stay hidden until make_slices swaps one in for the chosen fruit at the
		// moment of the cut.
		GameObject.Find("slices").GetComponent<MeshRenderer>().enabled= false;
		GameObject.Find("strawberry_slices").GetComponent<MeshRenderer>().enabled= false;
		GameObject.Find("mango_slices").GetComponent<MeshRenderer>().enabled= false;
		
		// Runs for i = 1, 2, 3 and builds the names from the index. For example, i = 2 gives
		// "filled_bowl2", "filled_bowl2_layer", "empty_bowl2", "knife_2" and "flavour_2". The
		// buttons are disabled rather than destroyed, because later coroutines enable them again.
		for(int i = 1;i < 4;i++)
		{
			GameObject.Find("filled_bowl"+i).GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl"+i+"_layer").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("empty_bowl"+i).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("knife_"+i).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("flavour_"+i).GetComponent<tk2dButton>().enabled = false;
		}

		// next_btn's button stays off until one of the move_* sequences enables it at its very
		// end.
		GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = false;
		// main starts only after every button has been disabled, so its final step is the first
		// thing that makes a flavour pressable.
		StartCoroutine(main());
	}
	
	
	/// <summary>
	/// Slides the flavour buttons in one at a time (left, right, then centre), each with a swish,
	/// and enables all three only after the last has landed. From the start of main to enabled
	/// buttons: 0.1 + 0.7 + 0.7 + 1 = 2.5 s.
	/// </summary>
	IEnumerator main()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		// iTween.MoveTo with a Hash of x, y, time and easetype tweens the object's position to
		// that point over the given seconds. Each following wait matches the tween time, so the
		// next swish starts as this slide ends.
		iTween.MoveTo(GameObject.Find("flavour_1"), iTween.Hash("x", -2.02f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeOutCirc));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_3"), iTween.Hash("x", 2.08f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		// This slide takes 0.5 s but the wait is 1 s, so the buttons are enabled about 0.5 s after
		// flavour_2 comes to rest.
		iTween.MoveTo(GameObject.Find("flavour_2"), iTween.Hash("x", 0.08f, "y", 3.16f,"time",0.5f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(1f);
		GameObject.Find("flavour_1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("flavour_2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("flavour_3").GetComponent<tk2dButton>().enabled = true;		
	}
	
	
	/// <summary>
	/// Chooses blueberry. The string stored in GameManager.flavour is the name of the object that a
	/// bowl sequence later shows and moves into the bowl. All three flavour buttons are turned off
	/// before the animation starts, so no second flavour can be chosen while it runs.
	/// </summary>
	void select_flavour1()
	{
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		
		blueberry = true;
		
		GameManager.Instance.flavour = "slices_collection";
		
		GameObject.Find("flavour_1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("flavour_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("flavour_3").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine(flavour1_action());
	}
	
	
	/// <summary>
	/// Sends the flavour buttons off screen: flavour_3 right to x 4.76, flavour_2 up to y 6.18,
	/// flavour_1 left to x -5.5. Then it brings the blueberry to the cutting spot and slides the
	/// three knives in at y 3.46. The knife buttons are enabled last, 0.2 + 0.7 + 0.7 + 0.7 + 1.5 +
	/// 0.7 + 0.7 + 1 = 6.2 s after the call.
	/// </summary>
	IEnumerator flavour1_action()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_3"), iTween.Hash("x", 4.76f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_2"), iTween.Hash("x", 0.08f, "y", 6.18f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_1"), iTween.Hash("x", -5.5f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		// Between cuts, make_slices sends the fruit from here to x -4.33 while it is hidden, then
		// slides it back to (0, -1.83).
		iTween.MoveTo(GameObject.Find("blueberry"), iTween.Hash("x", 0f, "y", -1.832f,"time",0.7f, "easetype",iTween.EaseType.easeOutCirc));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_1"), iTween.Hash("x", -2.1f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_2"), iTween.Hash("x", -0.18f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("knife_3"), iTween.Hash("x", 2.1f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		// The 1 s wait covers knife_3's 0.7 s slide plus 0.3 s before any knife becomes pressable.
		yield return new WaitForSeconds(1f);
		GameObject.Find("knife_1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("knife_2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("knife_3").GetComponent<tk2dButton>().enabled = true;		
	}
	
	
	/// <summary>
	/// Chooses strawberry in the same way as select_flavour1. "strawberry_collection1" is the
	/// object that the bowl sequences and strawberry_action move.
	/// </summary>
	void select_flavour2()
	{
		GameObject.Find("Sparkles2").GetComponent<ParticleSystem>().Play();
		
		strawberry = true;
		
		GameManager.Instance.flavour = "strawberry_collection1";
		
		GameObject.Find("flavour_1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("flavour_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("flavour_3").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine(flavour2_action());
	}
	
	
	/// <summary>
	/// Follows the same steps and timing as flavour1_action, enabling the knife buttons after 6.2
	/// s. Here the buttons leave in the order flavour_1, flavour_3, flavour_2, and the strawberry
	/// takes the cutting spot.
	/// </summary>
	IEnumerator flavour2_action()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_1"), iTween.Hash("x", -5.5f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_3"), iTween.Hash("x", 4.76f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_2"), iTween.Hash("x", 0.08f, "y", 6.18f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("strawberry"), iTween.Hash("x", 0f, "y", -1.832f,"time",0.7f, "easetype",iTween.EaseType.easeOutCirc));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_1"), iTween.Hash("x", -2.1f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_2"), iTween.Hash("x", -0.18f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("knife_3"), iTween.Hash("x", 2.1f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(1f);
		GameObject.Find("knife_1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("knife_2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("knife_3").GetComponent<tk2dButton>().enabled = true;		
	}
	
	
	/// <summary>
	/// Chooses mango in the same way as select_flavour1. "mango_collection1" is the object that the
	/// bowl sequences and mango_action move.
	/// </summary>
	void select_flavour3()
	{
		GameObject.Find("Sparkles3").GetComponent<ParticleSystem>().Play();
		
		mango = true;
		
		GameManager.Instance.flavour = "mango_collection1";
		
		GameObject.Find("flavour_1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("flavour_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("flavour_3").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine(flavour3_action());
	}
	
	
	/// <summary>
	/// Same steps and 6.2 s timing as flavour1_action, with the buttons leaving in the order
	/// flavour_1, flavour_2, flavour_3.
	/// </summary>
	IEnumerator flavour3_action()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_1"), iTween.Hash("x", -5.5f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_2"), iTween.Hash("x", 0.08f, "y", 6.18f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("flavour_3"), iTween.Hash("x", 4.76f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		// The mango lands at (0.1, -2), a little right of and below the other fruits. Between
		// cuts, make_slices returns it to (0.1, -1.83) instead.
		iTween.MoveTo(GameObject.Find("mango"), iTween.Hash("x", 0.1f, "y", -2f,"time",0.7f, "easetype",iTween.EaseType.easeOutCirc));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_1"), iTween.Hash("x", -2.1f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_2"), iTween.Hash("x", -0.18f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();	
		iTween.MoveTo(GameObject.Find("knife_3"), iTween.Hash("x", 2.1f, "y", 3.46f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(1f);
		GameObject.Find("knife_1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("knife_2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("knife_3").GetComponent<tk2dButton>().enabled = true;		
	}


	/// <summary>
	/// Disables all three knife buttons, then destroys the chosen knife's tk2dButton and
	/// BoxCollider. The other two knives keep their buttons, disabled. Destroy takes effect at the
	/// end of the current frame, so the Find and GetComponent calls in this method still see the
	/// components.
	/// </summary>
	void select_knife1()
	{
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("knife_1").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("knife_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("knife_3").GetComponent<tk2dButton>().enabled = false;		
		
		Destroy(GameObject.Find("knife_1").GetComponent<tk2dButton>());
		Destroy(GameObject.Find("knife_1").GetComponent<BoxCollider>());
		
		StartCoroutine(knife1_action());
	}

	/// <summary>
	/// Swishes knife_3 and knife_2 off to the right, then bounces knife_1 down to the rest point
	/// (1.69, 1.5), which make_slices also returns the knife to after each cut. Drag is attached
	/// after 0.1 + 0.7 + 0.7 + 0.2 = 1.7 s, which is 0.2 s into the 0.5 s bounce, so the knife
	/// receives it while still moving.
	/// </summary>
	IEnumerator knife1_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_3"), iTween.Hash("x", 8.65f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("knife_2"), iTween.Hash("x", 7.37f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);		
		// This landing plays no swish, unlike the two exits before it.
		iTween.MoveTo(GameObject.Find("knife_1"), iTween.Hash("x", 1.69f, "y", 1.5f,"time",0.5f, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("knife_1").AddComponent<Drag>();		
	}


	/// <summary>
	/// Same as select_knife1, but the chosen knife is knife_2.
	/// </summary>
	void select_knife2()
	{
		GameObject.Find("Sparkles2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("knife_2").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("knife_1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("knife_3").GetComponent<tk2dButton>().enabled = false;		
		
		Destroy(GameObject.Find("knife_2").GetComponent<tk2dButton>());
		Destroy(GameObject.Find("knife_2").GetComponent<BoxCollider>());	

		StartCoroutine(knife2_action());
	}

	/// <summary>
	/// knife_1 leaves to the left at x -6.65 and knife_3 to the right at x 7.37. knife_2 then
	/// bounces to the rest point and receives Drag at the same 1.7 s mark as in knife1_action.
	/// </summary>
	IEnumerator knife2_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_1"), iTween.Hash("x", -6.65f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();	
		iTween.MoveTo(GameObject.Find("knife_3"), iTween.Hash("x", 7.37f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);		
		iTween.MoveTo(GameObject.Find("knife_2"), iTween.Hash("x", 1.69f, "y", 1.5f,"time",0.5f, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("knife_2").AddComponent<Drag>();	
	}

	/// <summary>
	/// Same as select_knife1, but the chosen knife is knife_3.
	/// </summary>
	void select_knife3()
	{
		GameObject.Find("Sparkles3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("knife_3").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("knife_1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("knife_2").GetComponent<tk2dButton>().enabled = false;		
		
		Destroy(GameObject.Find("knife_3").GetComponent<tk2dButton>());
		Destroy(GameObject.Find("knife_3").GetComponent<BoxCollider>());
		
		StartCoroutine(knife3_action());
	}
	
	/// <summary>
	/// knife_1 leaves to the left and knife_2 upward to y 6.5. knife_3 lands at (1.693, 1.5), a
	/// hair right of the 1.69 used for the other knives, and receives Drag after 1.7 s.
	/// </summary>
	IEnumerator knife3_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("knife_1"), iTween.Hash("x", -6.73f, "y", 3.16f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("knife_2"), iTween.Hash("x", 0.08f, "y", 6.5f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);		
		iTween.MoveTo(GameObject.Find("knife_3"), iTween.Hash("x", 1.693f, "y", 1.5f,"time",0.5f, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("knife_3").AddComponent<Drag>();	
	}

	
	/// <summary>
	/// Public entry called with the knife object when a cut is made. Each call counts one cut and
	/// starts a full cut animation. Calls that overlap would share the same knife and cut_count.
	/// </summary>
	public void slices(GameObject dropped_knife)
	{
		// The knife goes into a field rather than an argument because make_slices takes no
		// parameter and reads the field after each of its waits.
		knife = dropped_knife;
		
		// cut_count is raised before the animation runs. That way the check against 5 inside
		// make_slices sees this cut already counted.
		cut_count+=1;
		
		// slices returns at once. The whole cut plays over the following frames inside the
		// coroutine.
		StartCoroutine(make_slices());		
	}

	/// <summary>
	/// Plays one cut on every fruit whose flag is set. The knife moves above the fruit, tilts,
	/// strokes down and out, the fruit mesh is swapped for its slice mesh, and both are cleared
	/// away. Only then is cut_count checked. Below 5, the fruit and slices are reset for another
	/// cut. At 5, the bowls come in. Time before the check: 0.1 + 0.2 + 0.2 + 0.5 + 0.5 + 0.1 + 0.1
	/// + 0.7 + 1 = 3.4 s.
	/// </summary>
	IEnumerator make_slices()
	{
		if(blueberry == true)
		{
		
			yield return new WaitForSeconds(0.1f);			
			iTween.MoveTo(knife, iTween.Hash("x", 0.2f, "y", -0.55f, "time", 0.2f));
			yield return new WaitForSeconds(0.2f);
			// z -26.27 tilts the blade. With "speed" in place of "time", iTween sets the length of
			// the turn from how far the knife has to rotate.
			iTween.RotateTo(knife, iTween.Hash("z", -26.27f, "speed", 70f));
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("knife").GetComponent<AudioSource>().Play();
			// The cutting stroke goes straight down from y -0.55 to -2.1 over 0.5 s while the
			// knife sound plays, then sweeps sideways to x 2 in 0.1 s.
			iTween.MoveTo(knife, iTween.Hash("x", 0.32f, "y", -2.1f, "time", 0.5f));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(knife, iTween.Hash("x", 2f, "y", -2.1f, "time", 0.1f));
		
			// The fruit is hidden and the slices are shown in the same frame, so the fruit looks
			// cut at once. The fruit object stays active and is moved away while invisible.
			GameObject.Find("blueberry").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("slices").GetComponent<MeshRenderer>().enabled= true;
			
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("great").GetComponent<AudioSource>().Play ();
			GameObject.Find("task_particles").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(0.1f);		
			// The hidden fruit is parked at x -4.33, and the reset branch slides it back in from
			// there.
			iTween.MoveTo(GameObject.Find("blueberry"), iTween.Hash("x", -4.33f, "y", -1.83f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad));
			// The knife turns back upright at the same speed it tilted.
			iTween.RotateTo(knife, iTween.Hash("z", 0f, "speed", 70f));			
			yield return new WaitForSeconds(0.1f);		
		
			
			// The knife returns to the rest point (1.69, 1.5) that knife1_action dropped it on.
			iTween.MoveTo(knife, iTween.Hash("x", 1.69f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			// The slices slide off to the right at x 5, where they stay if this was the fifth cut.
			iTween.MoveTo(GameObject.Find("slices"), iTween.Hash("x", 5f, "y", -1.87f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(1f);
			
			// Start leaves cut_count at 0. Calls one to four raise it to 1 through 4 and take the
			// reset branch. The fifth raises it to 5 and enters here. The value is read 3.4 s
			// after slices raised it, and it is set back to 0 only after this branch's 0.7 + 0.7 +
			// 0.7 + 1 = 3.1 s of animation.
			if(cut_count == 5)
			{
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				
				// The knife leaves the scene to the right, at x 6.31.
				iTween.MoveTo(knife, iTween.Hash("x", 6.31f, "y", 1.5f,"time",0.5f, "easetype",iTween.EaseType.easeInBack));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				// The three empty bowls slide in at y 3.29 (x -2.05, 0 and 2.05). Their buttons
				// are enabled only after the last one has landed.
				iTween.MoveTo(GameObject.Find("empty_bowl1"), iTween.Hash("x", -2.05f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("empty_bowl2"), iTween.Hash("x", 0f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("empty_bowl3"), iTween.Hash("x", 2.05f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
				yield return new WaitForSeconds(1f);
				GameObject.Find("empty_bowl1").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("empty_bowl2").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("empty_bowl3").GetComponent<tk2dButton>().enabled = true;							
				// The counter is cleared after the bowl buttons are already enabled, so a fresh
				// run of five cuts would start from 0.
				cut_count = 0;
			}
			
			else
			{
				// iTween.Resume restarts any paused iTween animation on the knife object.
				iTween.Resume(knife);				
			
				// The fruit is shown again and slides back from x -4.33 to the cutting spot for
				// the next cut.
				GameObject.Find("blueberry").GetComponent<MeshRenderer>().enabled= true;
				GameObject.Find("swish").GetComponent<AudioSource>().Play ();
				iTween.MoveTo(GameObject.Find("blueberry"), iTween.Hash("x", 0f, "y", -1.83f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad));
				
				// The slices are hidden first and then bounced back to the centre while invisible,
				// so they are in place when the next cut shows them.
				GameObject.Find("slices").GetComponent<MeshRenderer>().enabled= false;
				iTween.MoveTo(GameObject.Find("slices"), iTween.Hash("x", 0f, "y", -1.85f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));				
				yield return new WaitForSeconds(0.1f);								
				// Each cut that is not the fifth ends by adding a new Drag component to the knife
				// 0.1 s after the reset begins.
				knife.AddComponent<Drag>();	
			}
		}
		
		
		// Same steps and 3.4 s timing as the blueberry block, using the strawberry objects. The
		// knife comes in at x 0.47, cuts straight down at that x and stops at x 1.5. On the fifth
		// cut it leaves over 0.7 s with easeOutQuad, and the slices take 0.7 s to slide away.
		if(strawberry == true)
		{	
			yield return new WaitForSeconds(0.1f);			
			iTween.MoveTo(knife, iTween.Hash("x", 0.47f, "y", -0.539f, "time", 0.2f));
			yield return new WaitForSeconds(0.2f);
			iTween.RotateTo(knife, iTween.Hash("z", -26.27f, "speed", 70f));
			yield return new WaitForSeconds(0.2f);			
			GameObject.Find("knife").GetComponent<AudioSource>().Play();
			iTween.MoveTo(knife, iTween.Hash("x", 0.47f, "y", -2.1f, "time", 0.5f));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(knife, iTween.Hash("x", 1.5f, "y", -2.1f, "time", 0.1f));
		
			GameObject.Find("strawberry").GetComponent<MeshRenderer>().enabled = false;			
			GameObject.Find("strawberry_slices").GetComponent<MeshRenderer>().enabled= true;
			
			yield return new WaitForSeconds(0.5f);			
			GameObject.Find("great").GetComponent<AudioSource>().Play ();
			GameObject.Find("task_particles").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(0.1f);
			iTween.MoveTo(GameObject.Find("strawberry"), iTween.Hash("x", -4.33f, "y", -1.83f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad));
			iTween.RotateTo(knife, iTween.Hash("z", 0f, "speed", 70f));			
			yield return new WaitForSeconds(0.1f);
			
			iTween.MoveTo(knife, iTween.Hash("x", 1.693f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("strawberry_slices"), iTween.Hash("x", 5f, "y", -1.87f, "time", 0.7f, "easetype", iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(1f);
			
			if(cut_count == 5)
			{
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				
				iTween.MoveTo(knife, iTween.Hash("x", 6.31f, "y", 1.5f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("empty_bowl1"), iTween.Hash("x", -2.05f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("empty_bowl2"), iTween.Hash("x", 0f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("empty_bowl3"), iTween.Hash("x", 2.05f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutQuad));
				yield return new WaitForSeconds(1f);
				GameObject.Find("empty_bowl1").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("empty_bowl2").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("empty_bowl3").GetComponent<tk2dButton>().enabled = true;						
				cut_count = 0;
			}
			
			else
			{
				iTween.Resume(knife);				
			
				GameObject.Find("strawberry").GetComponent<MeshRenderer>().enabled= true;
				GameObject.Find("swish").GetComponent<AudioSource>().Play ();
				iTween.MoveTo(GameObject.Find("strawberry"), iTween.Hash("x", 0f, "y", -1.83f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad));
				
				GameObject.Find("strawberry_slices").GetComponent<MeshRenderer>().enabled= false;
				iTween.MoveTo(GameObject.Find("strawberry_slices"), iTween.Hash("x", 0f, "y", -1.85f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));								
				yield return new WaitForSeconds(0.1f);								
				knife.AddComponent<Drag>();	
			}
		}
		
		// Same steps as the strawberry block, using the mango objects. The mango resets to x 0.1
		// between cuts, and on the fifth cut the bowls arrive with easeOutCirc.
		if(mango == true)
		{
			yield return new WaitForSeconds(0.1f);			
			iTween.MoveTo(knife, iTween.Hash("x", 0.47f, "y", -0.539f, "time", 0.2f));
			yield return new WaitForSeconds(0.2f);
			iTween.RotateTo(knife, iTween.Hash("z", -26.27f, "speed", 70f));
			yield return new WaitForSeconds(0.2f);
			
			GameObject.Find("knife").GetComponent<AudioSource>().Play();
			iTween.MoveTo(knife, iTween.Hash("x", 0.47f, "y", -2.1f, "time", 0.5f));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(knife, iTween.Hash("x", 1.5f, "y", -2.1f, "time", 0.1f));
		
			GameObject.Find("mango").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("mango_slices").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("great").GetComponent<AudioSource>().Play ();
			GameObject.Find("task_particles").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(0.1f);			
			iTween.MoveTo(GameObject.Find("mango"), iTween.Hash("x", -4.33f, "y", -1.83f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad));
			iTween.RotateTo(knife, iTween.Hash("z", 0f, "speed", 70f));			
			yield return new WaitForSeconds(0.1f);
			
			iTween.MoveTo(knife, iTween.Hash("x", 1.69f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("mango_slices"), iTween.Hash("x", 5f, "y", -1.87f, "time", 0.7f, "easetype", iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(1f);
			
			if(cut_count == 5)
			{
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				
				iTween.MoveTo(knife, iTween.Hash("x", 6.31f, "y", 1.5f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("empty_bowl1"), iTween.Hash("x", -2.05f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutCirc));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("empty_bowl2"), iTween.Hash("x", 0f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutCirc));
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("swish").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("empty_bowl3"), iTween.Hash("x", 2.05f, "y", 3.29f,"time",0.7f, "easetype",iTween.EaseType.easeOutCirc));
				yield return new WaitForSeconds(1f);
				GameObject.Find("empty_bowl1").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("empty_bowl2").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("empty_bowl3").GetComponent<tk2dButton>().enabled = true;							
				cut_count = 0;
			}
			
			else
			{
				iTween.Resume(knife);				
			
				GameObject.Find("mango").GetComponent<MeshRenderer>().enabled= true;
				GameObject.Find("swish").GetComponent<AudioSource>().Play ();
				iTween.MoveTo(GameObject.Find("mango"), iTween.Hash("x", 0.1f, "y", -1.83f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad));
				
				GameObject.Find("mango_slices").GetComponent<MeshRenderer>().enabled= false;
				iTween.MoveTo(GameObject.Find("mango_slices"), iTween.Hash("x", 0f, "y", -1.85f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));								
				yield return new WaitForSeconds(0.1f);								
				knife.AddComponent<Drag>();	
			}
		}	
	}


	/// <summary>
	/// Records "filled_bowl1" in GameManager.selected_bowl, the name of the object that
	/// bowl1_action shows and parents the fruit collection under. All three bowl buttons are turned
	/// off before the animation.
	/// </summary>
	void select_bowl1()
	{
		GameManager.Instance.selected_bowl="filled_bowl1";
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("empty_bowl1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("empty_bowl2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("empty_bowl3").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine(bowl1_action());
	}

	/// <summary>
	/// Sends the other two bowls off to the upper right. It then drops bowl 1 to (1.66, -1.5) while
	/// scaling it to 1.5 in x and y, and for the flag that is set, swaps in the filled bowl and
	/// slides the fruit's collection into it. Time until the flag is cleared: 0.1 + 0.7 + 0.7 + 0.5
	/// + 0.6 + 0.5 = 3.1 s.
	/// </summary>
	IEnumerator bowl1_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("empty_bowl3"), iTween.Hash("x", 8.82f, "y", 4.71f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("empty_bowl2"), iTween.Hash("x", 6.85f, "y", 4.71f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);		
		iTween.MoveTo(GameObject.Find("empty_bowl1"), iTween.Hash("x", 1.66f, "y", -1.5f,"time",0.5f, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("empty_bowl1"), iTween.Hash("x", 1.5, "y", 1.5,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		
		if(blueberry == true)
		{
			// The empty bowl is hidden only through its renderer. filled_bowl1, its layer and the
			// collection appear in the same frame, at the bowl's landing point.
			GameObject.Find("empty_bowl1").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl1").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl1_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("slices_collection").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			// The collection slides to (-1.69, -1.98). The strawberry and mango collections use
			// slightly different end points.
			iTween.MoveTo(GameObject.Find("slices_collection"), iTween.Hash("x", -1.69f, "y", -1.98f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			// Setting transform.parent keeps the collection's world position, so it stays where it
			// is and from then on moves with filled_bowl1. This happens 0.5 s into the 0.7 s
			// slide.
			GameObject.Find("slices_collection").transform.parent = GameObject.Find("filled_bowl1").transform;
			// Clearing the flag here means a later bowl sequence or make_slices run skips the
			// blueberry block.
			blueberry = false;

		}
		
		if(strawberry == true)
		{
			GameObject.Find("empty_bowl1").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl1").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl1_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("strawberry_collection1").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("strawberry_collection1"), iTween.Hash("x", -1.63f, "y", -2.04f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("strawberry_collection1").transform.parent = GameObject.Find("filled_bowl1").transform;
			strawberry = false;
		}
		
		if(mango == true)
		{
			GameObject.Find("mango_collection1").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("empty_bowl1").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl1").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl1_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("mango_collection1").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("mango_collection1"), iTween.Hash("x", -1.63f, "y", -2.16f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("mango_collection1").transform.parent = GameObject.Find("filled_bowl1").transform;
			mango = false;
		}
	}	


	/// <summary>
	/// Same as select_bowl1, but it records "filled_bowl2" for bowl2_action.
	/// </summary>
	void select_bowl2()
	{
		GameManager.Instance.selected_bowl="filled_bowl2";
		GameObject.Find("Sparkles2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("empty_bowl1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("empty_bowl2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("empty_bowl3").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine(bowl2_action());
	}
	
	
	/// <summary>
	/// Same as bowl1_action with bowl 2 as the chosen bowl. Bowl 3 leaves to the right and bowl 1
	/// to the left at x -4.8, then a 1 s wait precedes the drop. The flag is cleared after 0.1 +
	/// 0.7 + 1 + 0.5 + 0.6 + 0.5 = 3.4 s, with the collection parented under filled_bowl2.
	/// </summary>
	IEnumerator bowl2_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();		
		iTween.MoveTo(GameObject.Find("empty_bowl3"), iTween.Hash("x", 8.82f, "y", 4.71f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("empty_bowl1"), iTween.Hash("x", -4.8f, "y", 4.71f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(1f);				
		iTween.MoveTo(GameObject.Find("empty_bowl2"), iTween.Hash("x", 1.66f, "y", -1.5f,"time",0.5f, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("empty_bowl2"), iTween.Hash("x", 1.5, "y", 1.5,"time",0.5f));
		yield return new WaitForSeconds(0.5f);

		if(blueberry == true)
		{
			GameObject.Find("empty_bowl2").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl2").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl2_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("slices_collection").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("slices_collection"), iTween.Hash("x", -1.69f, "y", -1.98f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("slices_collection").transform.parent = GameObject.Find("filled_bowl2").transform;
			blueberry = false;

		}
		if(strawberry == true)
		{
			GameObject.Find("empty_bowl2").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl2").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl2_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("strawberry_collection1").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("strawberry_collection1"), iTween.Hash("x", -1.63f, "y", -2.04f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("strawberry_collection1").transform.parent = GameObject.Find("filled_bowl2").transform;
			strawberry = false;
		}
		if(mango == true)
		{
			GameObject.Find("empty_bowl2").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl2").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl2_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("mango_collection1").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("mango_collection1"), iTween.Hash("x", -1.63f, "y", -2.16f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("mango_collection1").transform.parent = GameObject.Find("filled_bowl2").transform;
			mango = false;
		}
	}


	/// <summary>
	/// Same as select_bowl1, but it records "filled_bowl3" for bowl3_action.
	/// </summary>
	void select_bowl3()
	{
		GameObject.Find("Sparkles3").GetComponent<ParticleSystem>().Play();
		GameManager.Instance.selected_bowl="filled_bowl3";
		
		GameObject.Find("empty_bowl1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("empty_bowl2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("empty_bowl3").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine(bowl3_action());	
	}

	/// <summary>
	/// Same as bowl1_action with bowl 3 as the chosen bowl. Bowl 1 leaves to (-4.8, 4) and bowl 2
	/// upward to (0, 6.3). Each flavour block waits an extra 0.2 s after parenting before clearing
	/// its flag.
	/// </summary>
	IEnumerator bowl3_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("empty_bowl1"), iTween.Hash("x", -4.8f, "y", 4f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("empty_bowl2"), iTween.Hash("x", 0f, "y", 6.3f,"time",0.7f, "easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("empty_bowl3"), iTween.Hash("x", 1.66f, "y", -1.5f,"time",0.5f, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("empty_bowl3"), iTween.Hash("x", 1.5, "y", 1.5,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
	
		if(blueberry == true)
		{
			GameObject.Find("empty_bowl3").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl3").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl3_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("slices_collection").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("slices_collection"), iTween.Hash("x", -1.69f, "y", -1.98f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("slices_collection").transform.parent = GameObject.Find("filled_bowl3").transform;
			yield return new WaitForSeconds(0.2f);
			blueberry = false;

		}
		if(strawberry == true)
		{
			GameObject.Find("empty_bowl3").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl3").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl3_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("strawberry_collection1").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("strawberry_collection1"), iTween.Hash("x", -1.63f, "y", -2.04f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("strawberry_collection1").transform.parent = GameObject.Find("filled_bowl3").transform;
			yield return new WaitForSeconds(0.2f);
			strawberry = false;
		}
		if(mango == true)
		{
			GameObject.Find("empty_bowl3").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("filled_bowl3").GetComponent<MeshRenderer>().enabled= true;
			GameObject.Find("filled_bowl3_layer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("mango_collection1").GetComponent<MeshRenderer>().enabled= true;
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("swish").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("mango_collection1"), iTween.Hash("x", -1.63f, "y", -2.16f, "time", 0.7f, "easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("mango_collection1").transform.parent = GameObject.Find("filled_bowl3").transform;	
			mango = false;
		}

	}


	/// <summary>
	/// Starts blueberry_action and returns at once. It reads no flag, so it runs whatever state
	/// slices_collection is in.
	/// </summary>
	public void move_blueberry()
	{
		StartCoroutine(blueberry_action());
	}


	/// <summary>
	/// Bounces slices_collection to (1.65, -0.87), just above where the chosen bowl was dropped at
	/// (1.66, -1.5). It then plays the success sounds and particles and brings in next_btn. The
	/// button is shown and enabled last, 0.1 + 0.5 + 0.5 + 3 + 1 + 0.6 + 1 + 0.5 = 7.2 s after the
	/// call.
	/// </summary>
	IEnumerator blueberry_action()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("slices_collection"), iTween.Hash("x", 1.65f, "y", -0.87f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("youdidit").GetComponent<AudioSource>().Play ();
		GameObject.Find("task_particles2").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("welldone").GetComponent<AudioSource>().Play ();
		GameObject.Find("final_sound").GetComponent<AudioSource>().Play();
		GameObject.Find("final_particles").GetComponent<ParticleSystem>().Play();
		// final_particles runs for 3 s and is then stopped explicitly, one second before the arrow
		// sound.
		yield return new WaitForSeconds(3f);
		GameObject.Find("final_particles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(1f);
		GameObject.Find("arrow").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(GameObject.Find("next_btn"), iTween.Hash("x", 1.9f, "y", 3.787f,"time",0.6f, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.6f);
		// The z target of -1445 is four full turns (1440) plus 5 degrees. "speed" replaces "time",
		// so iTween derives how long the spin takes.
		iTween.RotateTo(GameObject.Find("next_btn"), iTween.Hash("z", -1445f, "speed", 1240f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		GameObject.Find("next_btn").AddComponent<LeftArrowEffect>();
		yield return new WaitForSeconds(0.5f);		
		// The renderer and the button are switched on in the same frame, at the end, so next_btn
		// cannot be pressed before it is visible.
		GameObject.Find("next_btn").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = true;		
	}
	
	
	/// <summary>
	/// Starts strawberry_action and returns at once, without reading any flag.
	/// </summary>
	public void move_strawberry()
	{
		StartCoroutine(strawberry_action());
	}
	
	/// <summary>
	/// Same sequence and 7.2 s timing as blueberry_action, dropping strawberry_collection1 to
	/// (1.662, -0.89).
	/// </summary>
	IEnumerator strawberry_action()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("strawberry_collection1"), iTween.Hash("x", 1.662f, "y", -0.89f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("youdidit").GetComponent<AudioSource>().Play();
		GameObject.Find("task_particles2").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("welldone").GetComponent<AudioSource>().Play();
		GameObject.Find("final_sound").GetComponent<AudioSource>().Play();
		GameObject.Find("final_particles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		GameObject.Find("final_particles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(1f);
		GameObject.Find("arrow").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("next_btn"), iTween.Hash("x", 1.9f, "y", 3.787f,"time",0.6f, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.6f);
		iTween.RotateTo(GameObject.Find("next_btn"), iTween.Hash("z", -1445f, "speed", 1240f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		GameObject.Find("next_btn").AddComponent<LeftArrowEffect>();
		yield return new WaitForSeconds(0.5f);		
		GameObject.Find("next_btn").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = true;		
	}
	
	
	/// <summary>
	/// Starts mango_action and returns at once, without reading any flag.
	/// </summary>
	public void move_mango()
	{
		StartCoroutine(mango_action());
	}
	
	/// <summary>
	/// Same sequence and 7.2 s timing as blueberry_action, dropping mango_collection1 to (1.651,
	/// -0.97).
	/// </summary>
	IEnumerator mango_action()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("mango_collection1"), iTween.Hash("x", 1.651f, "y", -0.97f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("youdidit").GetComponent<AudioSource>().Play ();
		GameObject.Find("task_particles2").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("welldone").GetComponent<AudioSource>().Play();
		GameObject.Find("final_sound").GetComponent<AudioSource>().Play();
		GameObject.Find("final_particles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		GameObject.Find("final_particles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(1f);
		GameObject.Find("arrow").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(GameObject.Find("next_btn"), iTween.Hash("x", 1.9f, "y", 3.787f,"time",0.6f, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.6f);
		iTween.RotateTo(GameObject.Find("next_btn"), iTween.Hash("z", -1445f, "speed", 1240f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		GameObject.Find("next_btn").AddComponent<LeftArrowEffect>();
		yield return new WaitForSeconds(0.5f);		
		GameObject.Find("next_btn").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = true;
	}
	
	
	/// <summary>
	/// Starts button_action, which leaves the scene after a short delay.
	/// </summary>
	void next_button()
	{
		StartCoroutine(button_action());
	}

	/// <summary>
	/// After 0.7 s, Application.LoadLevel(3) loads the scene at build index 3 in place of this one,
	/// which ends the coroutines running on this object.
	/// </summary>
	IEnumerator button_action()
	{
		yield return new WaitForSeconds(0.7f);

		Application.LoadLevel(3);
	}


	void Update()
	{
		
	}
	
}
