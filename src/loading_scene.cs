/*
 * Drives a loading screen. It sets the tk2d camera's zoom and stretch mode, then grows a progress
 * bar from zero to full width over six seconds while three dots blink in turn. After that it loads
 * scene index 2.
 */
using UnityEngine;
using System.Collections;

public class loading_scene : MonoBehaviour {

	// Use this for initialization
	void Start () {

		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().ZoomFactor = 1f;

		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

		GameObject.Find ("dot1").GetComponent<MeshRenderer>().enabled=false;

		GameObject.Find ("dot2").GetComponent<MeshRenderer>().enabled=false;

		GameObject.Find ("dot3").GetComponent<MeshRenderer>().enabled=false;

		StartCoroutine (main());

		StartCoroutine (dots ());
	}

	IEnumerator main(){

		yield return new WaitForSeconds(0.1f);

		// Setting x to 0 first means the linear tween grows the bar from nothing to full width.
		GameObject.Find ("loading_inner_layer").transform.localScale=new Vector2(0,1);

		iTween.ScaleTo (GameObject.Find ("loading_inner_layer"), iTween.Hash ("x",1f,"y",1f,"time",6f,"easetype",iTween.EaseType.linear));

		// Waiting the tween's full 6 seconds makes next run as the bar reaches full width.
		yield return new WaitForSeconds(6f);

		StartCoroutine (next());

	}

	IEnumerator dots(){
		
		yield return new WaitForSeconds (0.1f);

		for(int i=1;i<4;i++){
			
			GameObject.Find ("dot"+i).GetComponent<MeshRenderer>().enabled=true;

			yield return new WaitForSeconds(0.5f);
			
		}
		
		GameObject.Find ("dot1").GetComponent<MeshRenderer>().enabled=false;
		
		GameObject.Find ("dot2").GetComponent<MeshRenderer>().enabled=false;
		
		GameObject.Find ("dot3").GetComponent<MeshRenderer>().enabled=false;
	
		// The coroutine restarts itself, so the dots loop: each cycle lights dot1 to dot3 half a
		// second apart, then hides all three.
		StartCoroutine (dots());
		
	}

	IEnumerator next(){
		
		yield return new WaitForSeconds(0.1f);

		Application.LoadLevel(2);
		
	}	


	// Update is called once per frame
	void Update () {
	
	}
}
