// Stand-in for 2D Toolkit (tk2d): the camera, button and sprite members that the game's scripts use.
// It draws nothing; a button sends its message to its target object when tapped while it is on.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
	public float ZoomFactor = 1;
	public tk2dCameraResolutionOverride CurrentResolutionOverride = new tk2dCameraResolutionOverride();
}

public class tk2dCameraResolutionOverride
{
	public enum AutoScaleMode { None, StretchToFit }

	public AutoScaleMode autoScaleMode;
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled) targetObject.SendMessage(messageName);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dSpriteCollectionData : MonoBehaviour { }
