/*
 * Pulses this object's scale 0.1 larger and back again, forever, using an elastic ping-pong tween
 * that starts when the object loads.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.ScaleTo (gameObject, iTween.Hash("x",gameObject.transform.localScale.x+0.1f,"y",gameObject.transform.localScale.y+0.1f,"time", 0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));

	
	}

}
