/*
 * Runs one scene as a chain of timed coroutines. Start locks the glass selection, wheel and next
 * buttons, shows the mix object named from GameManager.Instance.flavour, and slides the machine
 * and blender in. pour_flavour plays the pour and unlocks glass selection, move_slider opens the
 * glass slider and unlocks the wheel, and a select_glass method stores glass_counter and flavour2
 * in GameManager. wheel_button needs flavour2; it fills the chosen glass and finally unlocks
 * next_btn, and next_button loads scene 5. Every object is looked up by name each time, so each
 * name used must exist in the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;


public class script_5 : MonoBehaviour
	
{


	
	/// <summary>
	/// glass_selection_btn, wheel and next_btn stay disabled until flavour_action, slider_action
	/// and wheel_action enable them in turn.
	/// </summary>
	void Start ()
	
	{
		
		ShowAds.Instance.ShowUnityAd ();
		
		// Sets zoom 1 and stretch-to-fit scaling on the tk2dCamera, the same setup script_6 uses.
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1;
		
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		
		GameObject.Find("glass_selection_btn").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("wheel").GetComponent<tk2dButton>().enabled = false; 
		
		GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = false; 
		
		// Example: flavour "mango_collection1" shows "mango_collection1_mix". If no object has the
		// built name, Find returns null and this line throws, which ends Start before flavour2 is
		// cleared and main starts.
		GameObject.Find(GameManager.Instance.flavour + "_mix").GetComponent<MeshRenderer>().enabled = true;

		// No glass is chosen in this scene yet; a filling left from an earlier round does not count.
		GameManager.Instance.flavour2 = null;

		// main runs over later frames; Start returns at once.
		StartCoroutine (main());	
		
	}
	
	
	/// <summary>
	/// Slides the machine to (0, -0.6) over 2 seconds with its motor sound, then after 1 more
	/// second swings the blender in to (2.541, 3.6421).
	/// </summary>
	IEnumerator main () {
		
		yield return new WaitForSeconds(0.1f);

			GameObject.Find("machine_move").GetComponent<AudioSource>().Play(); 
		
			iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 0f, "y", -0.6f, "time", 2f, "easetype", iTween.EaseType.linear )); 
			
		// The 2-second wait matches the 2-second move, so the sound stops as the machine arrives.
		yield return new WaitForSeconds(2f);
		
			GameObject.Find("machine_move").GetComponent<AudioSource>().Stop(); 
			
		yield return new WaitForSeconds(1f);
		
			GameObject.Find("swish").GetComponent<AudioSource>().Play(); 
		
			iTween.MoveTo(GameObject.Find("blander"), iTween.Hash("x", 2.541f, "y", 3.6421f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBack )); 
		
	}
	
	
	/// <summary>
	/// Nothing in this class calls it; it starts flavour_action and returns at once.
	/// </summary>
	public void pour_flavour()
	
	{
		
		StartCoroutine( flavour_action() );
		
	}
	
	
	
	/// <summary>
	/// Moves the blender over, opens the lid to 45 degrees and tilts the blender to 62.66 degrees.
	/// The mix then shrinks to zero over 2 seconds while the flavour object grows to full size from
	/// 0.3 seconds later, so one seems to pass into the other. After that the blender resets and
	/// the ice effects play. The lid closes, and about 12.3 seconds after the start
	/// glass_selection_btn is shown and enabled.
	/// </summary>
	IEnumerator flavour_action () {
		
		yield return new WaitForSeconds(0.1f);
			
			iTween.MoveTo(GameObject.Find("blander"), iTween.Hash("x", 1.799f, "y", 3.832f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack )); 
		
		yield return new WaitForSeconds(0.5f);
		
			GameObject.Find("machine_move").GetComponent<AudioSource>().Play(); 
		
			iTween.RotateTo(GameObject.Find("machine_lid"), iTween.Hash( "z", 45f, "speed", 25 )); 
		
		yield return new WaitForSeconds(1.3f);
		
			GameObject.Find("machine_move").GetComponent<AudioSource>().Stop(); 
		
		iTween.RotateTo(GameObject.Find("blander"), iTween.Hash( "z", 62.66f, "speed", 70 )); 
		
		yield return new WaitForSeconds(0.5f);

			GameObject.Find("drop_flavour").GetComponent<AudioSource>().Play(); 

			// Names are built from flavour: for "mango_collection1" they are
			// "mango_collection1_flavour", "mango_collection1_mix" and
			// "mango_collection11_particles", since "1_particles" is appended straight after the
			// name.
			GameObject.Find(GameManager.Instance.flavour + "_flavour").GetComponent<MeshRenderer>().enabled = true;
		
			// A Vector2 assigned to localScale becomes (0, 0, 0), so z is zeroed too; the object
			// starts at zero size before ScaleTo grows it.
			GameObject.Find(GameManager.Instance.flavour + "_flavour").transform.localScale = new Vector2 (0,0);
			
			GameObject.Find(GameManager.Instance.flavour + "_mix").transform.localScale = new Vector2 (1,1);
			
			GameObject.Find(GameManager.Instance.flavour + "1_particles").GetComponent<ParticleSystem>().Play();
			
			iTween.ScaleTo(GameObject.Find(GameManager.Instance.flavour + "_mix"), iTween.Hash("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear  ));

		yield return new WaitForSeconds(0.3f);
		
			iTween.ScaleTo(GameObject.Find(GameManager.Instance.flavour + "_flavour"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear  ));
			
		yield return new WaitForSeconds(1.5f);
		
			// Stopped 1.8 seconds after it started, while both scale tweens are still running.
			GameObject.Find(GameManager.Instance.flavour + "1_particles").GetComponent<ParticleSystem>().Stop();
		
		yield return new WaitForSeconds(0.5f);
		
			GameObject.Find("drop_flavour").GetComponent<AudioSource>().Stop(); 
		
			iTween.RotateTo(GameObject.Find("blander"), iTween.Hash( "z", 0f, "speed", 70 )); 
		
			GameObject.Find("nicework").GetComponent<AudioSource>().Play(); 
		
			GameObject.Find("task_particles").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(1f);	
		
			GameObject.Find("swish").GetComponent<AudioSource>().Play(); 
		
			iTween.MoveTo(GameObject.Find("blander"), iTween.Hash("x", 4.5f, "y", 3.832f, "time", 0.7f, "easetype", iTween.EaseType.easeInBounce )); 
		
				
		yield return new WaitForSeconds(1.5f);
		
			GameObject.Find("ice_cube").GetComponent<AudioSource>().Play(); 
			
			GameObject.Find("ice_particles").GetComponent<ParticleSystem>().Play();
			
		yield return new WaitForSeconds(2f);
		
			GameObject.Find("ice_particles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.3f);
		
			GameObject.Find("ice_cube").GetComponent<AudioSource>().Stop(); 
		yield return new WaitForSeconds(1f);
			GameObject.Find("machine_move").GetComponent<AudioSource>().Play(); 
		
			// Closes the lid at the same speed 25 used to open it, and the 1.3-second wait below
			// matches the opening wait.
			iTween.RotateTo(GameObject.Find("machine_lid"), iTween.Hash( "z", 0f, "speed", 25 )); 
			
		yield return new WaitForSeconds(1.3f);
		
			GameObject.Find("machine_move").GetComponent<AudioSource>().Stop();
			
			
			
		yield return new WaitForSeconds(0.5f);
		
			GameObject.Find("bell_sound").GetComponent<AudioSource>().Play(); 
			
		// Showing and enabling glass_selection_btn is the last step of the pour.
		GameObject.Find("glass_selection_btn").GetComponent<MeshRenderer>().enabled = true;
		
		GameObject.Find("glass_selection_btn").GetComponent<tk2dButton>().enabled = true;
		
	}
	
	
	
	/// <summary>
	/// Nothing in this class calls it; it plays sparkles and opens the glass slider.
	/// </summary>
	void move_slider()
	
	{
		
		GameObject.Find("Sparkles1").GetComponent<ParticleSystem>().Play();
		
		StartCoroutine( slider_action() );
		
	}
	
	IEnumerator slider_action () {
		
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		
		// Brings the slider to the origin; glass_action later moves it to y 9.93.
		iTween.MoveTo(GameObject.Find("slider"), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce )); 
		
		yield return new WaitForSeconds(1);


		// The wheel becomes pressable 1 second after the slider starts moving, whether or not a
		// glass has been picked; wheel_button checks flavour2 itself.
		GameObject.Find("wheel").GetComponent<tk2dButton>().enabled = true; 
		
		// The slider can be opened again to change the glass; the wheel keeps its one ScaleBtnEffect.
		if(GameObject.Find("wheel").GetComponent<ScaleBtnEffect>() == null)
			GameObject.Find("wheel").AddComponent<ScaleBtnEffect>(); 

		
	}
	
	
	/// <summary>
	/// Each select_glass method sets glass_counter to its number N and flavour2 to "flavour_F.N",
	/// where F is 1, 2 or 3 for "slices_collection", "strawberry_collection1" and
	/// "mango_collection1". Example: "strawberry_collection1" with select_glass3 gives
	/// glass_counter 3 and flavour2 "flavour_2.3". Any other flavour leaves flavour2 as it was,
	/// null if no glass was chosen before, so wheel_button stays blocked.
	/// </summary>
	void select_glass1()
	
	{
		GameManager.Instance.glass_counter = 1;
		 if(GameManager.Instance.flavour == "slices_collection")
		{
		
		GameManager.Instance.flavour2 = "flavour_1.1";
		
		}
		 if(GameManager.Instance.flavour == "strawberry_collection1")
		{
		
		GameManager.Instance.flavour2 = "flavour_2.1";
		
		}
		
		 if(GameManager.Instance.flavour == "mango_collection1")
		{
		
		GameManager.Instance.flavour2 = "flavour_3.1";
		
		}
		
		
		StartCoroutine( glass_action() );
		
	}
	
	
	/// <summary>
	/// Same pattern as select_glass1 for glass 2, giving names ending ".2".
	/// </summary>
	void select_glass2()
	
	{
		GameManager.Instance.glass_counter = 2;
		if(GameManager.Instance.flavour == "slices_collection")
		{
		
		GameManager.Instance.flavour2 = "flavour_1.2";
		
		}
		
		 if(GameManager.Instance.flavour == "strawberry_collection1")
		{
		
		GameManager.Instance.flavour2 = "flavour_2.2";
		
		}
		
		 if(GameManager.Instance.flavour == "mango_collection1")
		{
		
		GameManager.Instance.flavour2 = "flavour_3.2";
		
		}
		
		
		StartCoroutine( glass_action() );
		
	}
	
	
	/// <summary>
	/// Same pattern for glass 3, giving names ending ".3".
	/// </summary>
	void select_glass3()
	
	{
		GameManager.Instance.glass_counter = 3;
		
		if(GameManager.Instance.flavour == "slices_collection")
		{
		
		GameManager.Instance.flavour2 = "flavour_1.3";
		
		}
		
		 if(GameManager.Instance.flavour == "strawberry_collection1")
		{
		
		GameManager.Instance.flavour2 = "flavour_2.3";
		
		}
		
		 if(GameManager.Instance.flavour == "mango_collection1")
		{
		
		GameManager.Instance.flavour2 = "flavour_3.3";
		
		}
		
		
		StartCoroutine( glass_action() );
		
	}
	
	
	/// <summary>
	/// Same pattern for glass 4, giving names ending ".4".
	/// </summary>
	void select_glass4()
	
	{
		GameManager.Instance.glass_counter = 4;
		
		if(GameManager.Instance.flavour == "slices_collection")
		{
		
		GameManager.Instance.flavour2 = "flavour_1.4";
		
		}
		
		 if(GameManager.Instance.flavour == "strawberry_collection1")
		{
		
		GameManager.Instance.flavour2 = "flavour_2.4";
		
		}
		
		 if(GameManager.Instance.flavour == "mango_collection1")
		{
		
		GameManager.Instance.flavour2 = "flavour_3.4";
		
		}
		
		
		StartCoroutine( glass_action() );
		
	}
	
	
	
	
	/// <summary>
	/// Each glass_counter from 1 to 4 moves the slider to (0, 9.93) and leaves exactly one of
	/// glass_1.1 to glass_1.4 rendered; these four names do not depend on flavour. Any other value
	/// only plays the swish sound.
	/// </summary>
	IEnumerator glass_action () {
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("swish").GetComponent<AudioSource>().Play();
		
		
		if(GameManager.Instance.glass_counter == 1)
		
		{
		
		 iTween.MoveTo(GameObject.Find("slider"), iTween.Hash("x", 0, "y", 9.93, "time", 0.5f, "easetype", iTween.EaseType.linear  ));	
		
		 GameObject.Find("glass_1.1").GetComponent<MeshRenderer>().enabled = true;
		 GameObject.Find("glass_1.2").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.3").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.4").GetComponent<MeshRenderer>().enabled = false;
		
		}
			
		 if(GameManager.Instance.glass_counter == 2)
		{
		
		 iTween.MoveTo(GameObject.Find("slider"), iTween.Hash("x", 0, "y", 9.93, "time", 0.5f, "easetype", iTween.EaseType.linear  ));		
		
		 GameObject.Find("glass_1.1").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.2").GetComponent<MeshRenderer>().enabled = true;
		 GameObject.Find("glass_1.3").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.4").GetComponent<MeshRenderer>().enabled = false;
		
		}
			
		 if(GameManager.Instance.glass_counter == 3)
		{
		
		 iTween.MoveTo(GameObject.Find("slider"), iTween.Hash("x", 0, "y", 9.93, "time", 0.5f, "easetype", iTween.EaseType.linear  ));	
		
		 GameObject.Find("glass_1.1").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.2").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.3").GetComponent<MeshRenderer>().enabled = true;
		 GameObject.Find("glass_1.4").GetComponent<MeshRenderer>().enabled = false;
		
		}
			
		 if(GameManager.Instance.glass_counter == 4)
		{
		
		 iTween.MoveTo(GameObject.Find("slider"), iTween.Hash("x", 0, "y", 9.93, "time", 0.5f, "easetype", iTween.EaseType.linear  ));
			
		 GameObject.Find("glass_1.1").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.2").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.3").GetComponent<MeshRenderer>().enabled = false;
		 GameObject.Find("glass_1.4").GetComponent<MeshRenderer>().enabled = true;
		
		}
		
	}
	
	
	
	/// <summary>
	/// Disabling glass selection and the wheel before wheel_action starts means the glass can't
	/// change mid-fill and the fill can't start twice.
	/// </summary>
	void wheel_button()
	
	{
		
		// The wheel fills the chosen glass, so it does nothing until a glass is chosen.
		if(GameManager.Instance.flavour2 == null) return;
		
		GameObject.Find("Sparkles2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("glass_selection_btn").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("glass_selection_btn").GetComponent<MeshRenderer>().enabled = false;
		
		GameObject.Find("wheel").GetComponent<tk2dButton>().enabled = false;  
		
		StartCoroutine( wheel_action() );
		
	}
	
	/// <summary>
	/// Spins the wheel for 4 seconds, then grows the filling named by flavour2 from zero over 1.5
	/// seconds. After that the ending effects play and next_btn comes in. next_btn is enabled about
	/// 13.7 seconds after the start.
	/// </summary>
	IEnumerator wheel_action () {
		yield return new WaitForSeconds(0.1f);
		
			GameObject.Find("machine_sound").GetComponent<AudioSource>().Play();
			
			// The loop type keeps the wheel turning until iTween.Pause stops it after the 4-second
			// wait.
			iTween.RotateTo(GameObject.Find("wheel"), iTween.Hash( "z", 1500, "speed", 140f, "time", 4f ,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop )); 
			
		yield return new WaitForSeconds(4f);
		
			GameObject.Find("machine_sound").GetComponent<AudioSource>().Stop();
			
			iTween.Pause(GameObject.Find("wheel"));
			
			
			
			GameObject.Find("drop_flavour").GetComponent<AudioSource>().Play(); 
		
			// Here the particle name is flavour + "_particles", e.g.
			// "mango_collection1_particles", not the "1_particles" object flavour_action used.
			GameObject.Find(GameManager.Instance.flavour + "_particles").GetComponent<ParticleSystem>().Play();
			
			
		yield return new WaitForSeconds(0.8f);
		
		// flavour2 is set by the select_glass method of this scene; wheel_button waits for it.
		GameObject.Find(GameManager.Instance.flavour2 ).GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find(GameManager.Instance.flavour2).transform.localScale = new Vector2 (0,0);
			iTween.ScaleTo(GameObject.Find(GameManager.Instance.flavour2), iTween.Hash("x", 1, "y", 1, "time", 1.5f ));
			
		yield return new WaitForSeconds(0.4f);
		
			GameObject.Find(GameManager.Instance.flavour + "_particles").GetComponent<ParticleSystem>().Stop();
			
		yield return new WaitForSeconds(0.6f);
		
			GameObject.Find("drop_flavour").GetComponent<AudioSource>().Stop(); 
			
		yield return new WaitForSeconds(2f);
		
			GameObject.Find("welldone").GetComponent<AudioSource>().Play(); 
			GameObject.Find("final_sound").GetComponent<AudioSource>().Play(); 
			
				GameObject.Find("final_particles").GetComponent<ParticleSystem>().Play();
			
		yield return new WaitForSeconds(3f);
		
			GameObject.Find("final_particles").GetComponent<ParticleSystem>().Stop();
			
		yield return new WaitForSeconds(1f);
			
		
		GameObject.Find("arrow").GetComponent<AudioSource>().Play(); 
		
			// next_btn slides to (2, 4) over 0.6 seconds, then spins to -1445 degrees; it is shown
			// and enabled only after LeftArrowEffect is added.
			iTween.MoveTo(GameObject.Find("next_btn"), iTween.Hash("x", 2f, "y", 4f, "time", 0.6f ,"easetype", iTween.EaseType.linear )); 
			
		yield return new WaitForSeconds(0.6f);
		
			iTween.RotateTo(GameObject.Find("next_btn"), iTween.Hash( "z", -1445f, "speed", 1240f ,"easetype", iTween.EaseType.linear )); 
			
		yield return new WaitForSeconds(1f);
			
			// wheel_button disables the wheel before this runs, so one fill adds one
			// LeftArrowEffect to next_btn.
			GameObject.Find("next_btn").AddComponent<LeftArrowEffect>(); 
			
		yield return new WaitForSeconds(0.2f);	
			
			GameObject.Find("next_btn").GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = true; 
	}

	
	/// <summary>
	/// Nothing in this class calls it.
	/// </summary>
	void next_button()
	
	{
	
		StartCoroutine (button_action());	
		
	}
	
	
	IEnumerator button_action () {
		
		yield return new WaitForSeconds(0.7f);
		
		// Loads the scene with build index 5 after the 0.7-second wait; GameManager.Instance holds
		// the glass_counter and flavour2 set in this scene.
		Application.LoadLevel(5); 
		
		
		
	}
	
	
	/// <summary>
	/// Empty; all timing lives in the coroutines.
	/// </summary>
	void Update ()
	
	{
		
		 
		
		 
	}	
	
}
