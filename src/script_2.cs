/*
 * Plays a shake-pouring loading sequence. It requests an interstitial at start, grows two pour
 * sprites, fills the shake and fills a loading bar. It then prepares the next interstitial and
 * loads scene 2 about 11.6 seconds in (0.1 + 4 + 2 + 5.5). Meanwhile flip swaps the two pour
 * sprites to animate the pour, and dots blinks three loading dots.
 */
using UnityEngine;
using System.Collections;

public class script_2 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		ShowAds.Instance.ShowAdmobInterstitial ();

		StartCoroutine( main());

		StartCoroutine (flip ());
		
		StartCoroutine (dots ());

	}
	IEnumerator main(){


		yield return new WaitForSeconds(0.1f);
				
		GameObject.Find ("shake_pour").GetComponent<MeshRenderer>().enabled=true;
		
		GameObject.Find ("shake_pour1").GetComponent<MeshRenderer>().enabled=true;
		
		// Both pour sprites start at y scale 0, so the tweens grow them to full height over 4
		// seconds.
		GameObject.Find ("shake_pour").transform.localScale = new Vector2(1,0);
		
		GameObject.Find ("shake_pour1").transform.localScale=new Vector2(1,0);
		
		iTween.ScaleTo (GameObject.Find ("shake_pour"), iTween.Hash ("x",1f,"y",1f,"time",4f,"easetype",iTween.EaseType.linear));
		
		iTween.ScaleTo (GameObject.Find ("shake_pour1"), iTween.Hash ("x",1f,"y",1f,"time",4f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4f);
		
		GameObject.Find ("shake_fill").GetComponent<MeshRenderer>().enabled=true;
		
		// The fill starts at zero size in both axes and waits until the pour tweens have finished.
		GameObject.Find ("shake_fill").transform.localScale=new Vector2(0,0);
		
		iTween.ScaleTo (GameObject.Find ("shake_fill"), iTween.Hash ("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (2f);


		GameObject.Find ("loading_bar_fill").GetComponent<MeshRenderer>().enabled=true;
		
		GameObject.Find ("loading_bar_fill").transform.localScale = new Vector2(0,1);
		
		iTween.ScaleTo (GameObject.Find ("loading_bar_fill"), iTween.Hash ("x",1f,"y",1f,"time",5f,"easetype",iTween.EaseType.linear));
		
		// Waiting 5.5 s, half a second longer than the 5 s bar tween, leaves the full bar visible
		// before the scene loads.
		yield return new WaitForSeconds (5.5f);

		// The next interstitial is prepared here, just before the scene changes.
		ShowAds.Instance.InitializeAdmobInterstitial ();
		
		Application.LoadLevel(2);

	}


	IEnumerator dots(){
		
		yield return new WaitForSeconds (0.1f);

		int i = 1;
		while (i<4) {
			
			GameObject.Find ("dot"+i).GetComponent<MeshRenderer>().enabled=true;

			yield return new WaitForSeconds(0.6f);
			i++;
			
		}
		
		GameObject.Find ("dot1").GetComponent<MeshRenderer>().enabled=false;
		
		GameObject.Find ("dot2").GetComponent<MeshRenderer>().enabled=false;
		
		GameObject.Find ("dot3").GetComponent<MeshRenderer>().enabled=false;
		
		// Each dots cycle lights dot1 to dot3 0.6 s apart, then hides them and restarts itself.
		StartCoroutine (dots());
		
	}

	/// <summary>
	/// Swaps the two pour frames every 0.1 s; 52 loops last about 10.4 s, a little less than the
	/// 11.6 s before the next scene loads.
	/// </summary>
	IEnumerator flip(){
		
		// One loop shows shake_pour1 for 0.1 s, then shake_pour for 0.1 s.
		int i = 0;
		while (i < 52) {	
			yield return new WaitForSeconds (0.1f);		
			GameObject.Find ("shake_pour").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find ("shake_pour1").GetComponent<MeshRenderer>().enabled=true;
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("shake_pour1").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find ("shake_pour").GetComponent<MeshRenderer>().enabled=true;
			i++;
		}		
		
	}


// Update is called once per frame
void Update () {
	
	}
}
