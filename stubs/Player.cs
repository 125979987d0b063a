// Stand-in for what the Unity player does around the scripts: the frame loop (fixed 1/60 s frames),
// coroutines, level loading, touch input and the log of what a player would see or hear. play/ and the
// tests drive the game through Load, Tap, Drag, Hold, Wait and Look.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator body;
		public int resumeAt;
	}

	public const float frameTime = 1f / 60;
	internal static readonly List<GameObject> objects = new List<GameObject>();
	internal static readonly List<Component> doomed = new List<Component>();
	internal static int? pendingLevel;
	static readonly List<Routine> routines = new List<Routine>();
	static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
	static int frame;
	static GameObject pressed;

	public static readonly List<string> log = new List<string>();
	public static Action<string> output = line => { };

	public static void Log(string what)
	{
		string line = string.Format(CultureInfo.InvariantCulture, "[{0:0.00}] {1}", frame * frameTime, what);
		log.Add(line);
		output(line);
	}

	// Every object of the level before goes, with its coroutines; GameManager and ShowAds are no objects.
	public static void Load(int level)
	{
		objects.Clear();
		routines.Clear();
		doomed.Clear();
		pressed = null;
		Application.loadedLevel = level;
		Levels.Build(level);
		Log("level " + level + " loaded");
	}

	public static void Frame()
	{
		var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
		foreach (var script in scripts)
			if (!script.started && Alive(script)) { script.started = true; Call(script, "Start"); }
		if (pressed != null) Send(pressed, "OnMouseDrag");
		foreach (var script in scripts)
			if (script.started && script.enabled && Alive(script)) Call(script, "Update");
		foreach (var routine in routines.ToArray())
			if (routine.resumeAt <= frame && routines.Contains(routine)) Step(routine);
		foreach (var component in doomed) Remove(component);
		doomed.Clear();
		frame++;
		if (pendingLevel != null) { int level = pendingLevel.Value; pendingLevel = null; Load(level); }
	}

	public static void Wait(float seconds)
	{
		for (int n = Frames(seconds); n > 0; n--) Frame();
	}

	public static void Tap(string name)
	{
		Press(name);
		Frame();
		Release();
	}

	public static void Hold(string name, float seconds)
	{
		Press(name);
		Wait(seconds);
		Release();
	}

	// Carries the pressed object onto the target's position in 20 frames, stays there, then lets go;
	// a target that the level lacks is logged and nothing is pressed.
	public static void Drag(string name, string target, float seconds)
	{
		var goal = GameObject.Find(target);
		if (goal == null) { Log("no " + target + " in this level"); return; }
		Press(name);
		Vector3 from = Input.mousePosition, to = goal.transform.position;
		for (int i = 1; i <= 20; i++)
		{
			Input.mousePosition = from + (to - from) * (i / 20f);
			Frame();
		}
		Wait(seconds);
		Release();
	}

	public static string Look(string name)
	{
		var found = GameObject.Find(name);
		if (found == null) return name + ": not in this level";
		var t = found.transform;
		var renderer = found.GetComponent<Renderer>();
		var sprite = found.GetComponent<tk2dSprite>();
		var button = found.GetComponent<tk2dButton>();
		return string.Format(CultureInfo.InvariantCulture, "{0}: position ({1:0.###}, {2:0.###}) scale ({3:0.###}, {4:0.###}) rotation {5:0.###}{6}{7}{8}",
			name, t.position.x, t.position.y, t.localScale.x, t.localScale.y, t.eulerAngles.z,
			renderer == null ? "" : (renderer.enabled ? " shown" : " hidden") + " order " + renderer.sortingOrder,
			sprite == null ? "" : string.Format(CultureInfo.InvariantCulture, " alpha {0:0.###}", sprite.color.a),
			button == null ? "" : button.enabled ? " button on" : " button off");
	}

	// A press reaches the object's scripts only through a collider, as a touch does in Unity.
	static void Press(string name)
	{
		var found = GameObject.Find(name);
		if (found == null) { Log("no " + name + " in this level"); return; }
		Input.mousePosition = found.transform.position;
		if (found.GetComponent<BoxCollider>() == null && found.GetComponent<BoxCollider2D>() == null) return;
		pressed = found;
		Send(found, "OnMouseDown");
	}

	static void Release()
	{
		var released = pressed;
		pressed = null;
		if (released != null) Send(released, "OnMouseUp");
		Frame();
	}

	internal static void Send(GameObject target, string method)
	{
		foreach (var component in target.components.ToArray()) Call(component, method);
	}

	// Script messages are found by name, private ones too; an exception in one is logged and play goes on.
	internal static object Call(Component component, string method)
	{
		var key = (component.GetType(), method);
		if (!methods.TryGetValue(key, out var found))
			methods[key] = found = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		if (found == null) return null;
		try { return found.Invoke(component, null); }
		catch (TargetInvocationException e) { Log("exception in " + key.Item1.Name + "." + method + ": " + e.InnerException.Message); return null; }
	}

	internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
	{
		var routine = new Routine { owner = owner, body = body };
		routines.Add(routine);
		Step(routine);
	}

	static void Step(Routine routine)
	{
		try
		{
			if (routine.body.MoveNext())
			{
				var wait = routine.body.Current as WaitForSeconds;
				routine.resumeAt = frame + Math.Max(1, wait == null ? 1 : Frames(wait.seconds));
				return;
			}
		}
		catch (Exception e) { Log("exception in " + routine.owner.GetType().Name + ": " + e.Message); }
		routines.Remove(routine);
	}

	// Takes a component off its object at once, with its coroutines.
	internal static void Remove(Component component)
	{
		component.gameObject.components.Remove(component);
		routines.RemoveAll(r => r.owner == component);
	}

	static bool Alive(Component component) { return component.gameObject.components.Contains(component); }

	static int Frames(float seconds) { return (int)Math.Round(seconds / frameTime); }
}
