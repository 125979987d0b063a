/*
 * Clicking a topping removes the BoxCollider2D of topping_2 to topping_11 and topping_111, then
 * runs a timed sequence: sounds, slider4 eased off, and the object named after this one plus "1"
 * revealed, scaled by glass_counter and stored as GameManager's topping_name, ending with the
 * background button enabled.
 */
using UnityEngine;
using System.Collections;

public class topping_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown(){
	// Removing the colliders stops OnMouseDown on these toppings, so no second selection can
	// start.
	for (int i = 2; i < 12; i++)
		{                
			Destroy(GameObject.Find("topping_" + i).GetComponent<BoxCollider2D>());
        }
		Destroy(GameObject.Find("topping_111").GetComponent<BoxCollider2D>());

		GameObject.Find ("select").GetComponent<AudioSource> ().Play();
		StartCoroutine(select_topping());
	}
	
	/// <summary>
	/// Waits add up to 0.1 + 0.6 + 0.2 + 1.0 = 1.9 seconds before the button appears.
	/// </summary>
	IEnumerator select_topping(){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("swish").GetComponent<AudioSource> ().Play();
		iTween.MoveTo(GameObject.Find("slider4"), iTween.Hash("y",-10.0f,"time",0.6f,"easetype", iTween.EaseType.easeInBack));
        yield return new WaitForSeconds(0.6f);
		if(GameManager.Instance.glass_counter == 1)
		{
		// name + 1 appends the digit, so topping_5 targets topping_51.
		GameObject.Find(name+1).transform.localScale= new Vector2(1,1);
	iTween.ScaleTo (GameObject.Find(name+1), iTween.Hash("x",1.2f,"y",0.65f,"time",0.0001f,"easetype", iTween.EaseType.linear));
		}
		else if(GameManager.Instance.glass_counter == 2)
		{
		GameObject.Find(name+1).transform.localScale= new Vector2(1,1);
	iTween.ScaleTo (GameObject.Find(name+1), iTween.Hash("x",0.5f,"y",0.5f,"time",0.0001f,"easetype", iTween.EaseType.linear));
		}
		
		else
		{
		// Any glass_counter other than 1 or 2 takes this scale.
		GameObject.Find(name+1).transform.localScale= new Vector2(1,1);
	iTween.ScaleTo (GameObject.Find(name+1), iTween.Hash("x",0.86f,"y",0.5f,"time",0.0001f,"easetype", iTween.EaseType.linear));
		}
		GameManager.Instance.topping_name= name+1;
		GameObject.Find(name+1).GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("wow").GetComponent<AudioSource> ().Play();
		GameObject.Find("task_particles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1.0f);
		GameObject.Find ("bell_sound").GetComponent<AudioSource> ().Play();
		GameObject.Find("background_btn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("background_btn").GetComponent<MeshRenderer>().enabled = true;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
