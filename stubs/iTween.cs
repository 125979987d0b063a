// Stand-in for iTween, the tweening library: MoveTo, ScaleTo, RotateTo, Pause, Resume, Stop and Hash
// as the game's scripts call them, written from those calls. A tween is an iTween component on its
// object, advanced each frame by game time; a finished one lands exactly on its target and goes.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeOutCirc, easeOutExpo, easeOutSine, easeOutElastic, easeInBack, easeInOutBack, easeInBounce, easeOutBounce, easeInOutBounce }

	public enum LoopType { none, loop, pingPong }

	enum Kind { move, scale, rotate }

	Kind kind;
	bool local;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;
	LoopType loop;

	// The keys are case-blind: easetype and easeType are one.
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.move); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.scale); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.rotate); }

	public static void Pause(GameObject target) { foreach (var tween in Tweens(target)) tween.enabled = false; }

	public static void Resume(GameObject target) { foreach (var tween in Tweens(target)) tween.enabled = true; }

	public static void Stop(GameObject target) { foreach (var tween in Tweens(target)) Player.Remove(tween); }

	static iTween[] Tweens(GameObject target) { return target.components.OfType<iTween>().ToArray(); }

	// An axis left out keeps its value; speed, where given, sets the duration from the distance.
	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		// Only islocal, position, x, y, z, speed, time, easetype and looptype are read; other
		// iTween keys such as delay or oncomplete are ignored here, unlike iTween.
		foreach (var old in Tweens(target).Where(t => t.kind == kind)) Player.Remove(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = args["islocal"] is true;
		tween.from = tween.Current();
		Vector3 to = args["position"] is Vector3 position ? position : tween.from;
		if (args.Contains("x")) to.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) to.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) to.z = Convert.ToSingle(args["z"]);
		tween.to = to;
		tween.duration = args.Contains("speed") ? (to - tween.from).magnitude / Convert.ToSingle(args["speed"])
			: args.Contains("time") ? Convert.ToSingle(args["time"]) : 1;
		// Only an EaseType value is taken; the name given as a string, which iTween also accepts,
		// falls back to easeOutExpo here, and the same holds for looptype below.
		tween.ease = args["easetype"] is EaseType ease ? ease : EaseType.easeOutExpo;
		tween.loop = args["looptype"] is LoopType loop ? loop : LoopType.none;
	}

	Vector3 Current()
	{
		if (kind == Kind.scale) return transform.localScale;
		if (kind == Kind.rotate) return transform.eulerAngles;
		return local ? transform.localPosition : transform.position;
	}

	void Set(Vector3 value)
	{
		if (kind == Kind.scale) transform.localScale = value;
		else if (kind == Kind.rotate) transform.eulerAngles = value;
		else if (local) transform.localPosition = value;
		else transform.position = value;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < duration)
		{
			Set(from + (to - from) * Eased(ease, elapsed / duration));
			return;
		}
		Set(to);
		if (loop == LoopType.none) { Destroy(this); return; }
		elapsed = 0;
		if (loop == LoopType.loop) return;
		Vector3 back = from;
		from = to;
		to = back;
	}

	// Each ease by its usual formula, from 0 at t = 0 to 1 at t = 1.
	static float Eased(EaseType ease, float t)
	{
		const float back = 1.70158f;
		switch (ease)
		{
			case EaseType.easeOutQuad: return 1 - (1 - t) * (1 - t);
			case EaseType.easeOutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
			case EaseType.easeOutExpo: return 1 - (float)Math.Pow(2, -10 * t);
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutElastic: return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3)) + 1;
			case EaseType.easeInBack: return t * t * ((back + 1) * t - back);
			case EaseType.easeInOutBack:
				const float s = back * 1.525f;
				return t < 0.5f ? 2 * t * t * ((s + 1) * 2 * t - s) : 1 + 2 * (t - 1) * (t - 1) * ((s + 1) * 2 * (t - 1) + s);
			case EaseType.easeInBounce: return 1 - Bounce(1 - t);
			case EaseType.easeOutBounce: return Bounce(t);
			case EaseType.easeInOutBounce: return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
			default: return t;
		}
	}

	static float Bounce(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
