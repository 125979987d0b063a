// Stand-in for the game's Unity scene files, which are not in the repository: for each level, plain
// lists of the objects that its scripts Find, built into blank placeholder objects. A line is a kind
// and names; {a,b} and {1..3} expand, @ stands for each of the three fruit collections.
//   sprite / hidden     MeshRenderer + tk2dSprite, shown or hidden
//   button / locked / off   sprite + BoxCollider + tk2dButton aimed at the controller, NAME>MESSAGE:
//                       on; shown but off; hidden and off
//   pick TYPE           sprite + BoxCollider2D + the script TYPE
//   with TYPE           adds the script TYPE to each object (made if missing)
//   sound, particles    AudioSource, ParticleSystem
//   at NAME X Y [W H]   position, and scale
// Each level also has its controller (the first line) and tk2dCamera (Camera + tk2dCamera).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Levels
{
	const string Fruit = "{slices_collection,strawberry_collection1,mango_collection1}";

	static readonly string[][] levels =
	{
		new[] {
			"with script_1 scene_1",
			"button play_btn>start_button rate_us>rateus_button",
			"sprite title",
			"sound swish fairy_tale",
			"particles Sparkles1",
		},
		new[] {
			"with script_2 scene_2",
			"hidden shake_pour shake_pour1 shake_fill loading_bar_fill dot{1..3}",
		},
		new[] {
			"with script_3 scene_3",
			"button flavour_1>select_flavour1 flavour_2>select_flavour2 flavour_3>select_flavour3",
			"button knife_1>select_knife1 knife_2>select_knife2 knife_3>select_knife3",
			"button empty_bowl1>select_bowl1 empty_bowl2>select_bowl2 empty_bowl3>select_bowl3",
			"off next_btn>next_button",
			"sprite blueberry strawberry mango slices strawberry_slices mango_slices filled_bowl{1..3} filled_bowl{1..3}_layer hand hand2",
			"hidden @ rect rect2",
			"with Drag @",
			"sound swish knife great youdidit welldone final_sound arrow mouse_down mouse_up",
			"particles Sparkles{1..3} task_particles task_particles2 final_particles",
			"at rect 0 -1.8 1.6 1.4",
			"at rect2 1.66 -1.2 1.4 1.4",
		},
		new[] {
			"with script_4 scene_4",
			"locked blander_lid>lid_button",
			"button off_button>shake_making",
			"off next_btn>next_button",
			"sprite blander milk_bottle sugar_bowl sugar_bowl_layer sugar2 filled_bowl{1..3} filled_bowl{1..3}_layer @ duster",
			"hidden empty_bottle milk sugar1 on_button @{1,_mixing,_mix,_melt,_drops,_splash1,_splash2,_splash3} hand{1..6} rect rect{1..5}",
			"with Drag duster",
			"sound swish fairy_tale lid_open bell_sound milk_sound amazing sugar_sound great1 pour_flavour wow mixing_sound",
			"sound youdidit welldone final_sound arrow mouse_down mouse_up duster_sound",
			"particles Sparkles1 Sparkles2 milk_particles sugar_particles task_particles final_particles @_particles",
			"at rect 1.7 1 1.6 1.2",
			"at rect1 -3 -3.5",
			"at rect2 -1.5 -3.5",
			"at rect3 0 -3.5",
			"at rect4 1.5 -3.5",
			"at rect5 3 -3.5",
		},
		new[] {
			"with script_5 scene_5",
			"button glass_btn1>select_glass1 glass_btn2>select_glass2 glass_btn3>select_glass3 glass_btn4>select_glass4 wheel>wheel_button",
			"off glass_selection_btn>move_slider next_btn>next_button",
			"sprite machine machine_lid slider blander",
			"hidden glass_1.{1..4} @_mix @_flavour flavour_{1..3}.{1..4} hand1 rect",
			"with Drag blander",
			"sound machine_move swish drop_flavour nicework ice_cube bell_sound machine_sound welldone final_sound arrow mouse_down mouse_up",
			"particles Sparkles1 Sparkles2 task_particles ice_particles final_particles @_particles @1_particles",
			"at rect 0 1 2 1.5",
		},
		new[] {
			"with script_6 scene_6",
			"button straw_btn>straw_button",
			"off emoji_btn>emoji_button topping_btn>topping_button background_btn>background_button",
			"off re_fill>refill_button home_btn>home_button re_play>replay_button rate_us>rateus_button",
			"pick straw_script straw_{1..7}",
			"pick emojies_script emoji{1..10}",
			"pick topping_script topping_{2..11}",
			"pick backgroundScript bg_{1..8}",
			"hidden glass{1..4} flavour_{1..3}.{1..4} straw_{1..7}.1 emoji{1..10}1 topping_{2..11}1 bg_{1..8}.1 dialog topping_logo",
			"with drink_script glass{1..4}",
			"sprite bg slider slider{2..4}",
			"sound bell_sound swish select nicejob great wow exciting drinking welldone final_sound",
			"particles Sparkles1 task_particles final_particles",
		},
		new[] {
			"with loading_scene loading_scene",
			"sprite loading_inner_layer dot{1..3}",
		},
	};

	public static void Build(int level)
	{
		var camera = new GameObject("tk2dCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<tk2dCamera>();
		GameObject controller = null;
		foreach (string line in levels[level])
		{
			string[] word = line.Split(' ');
			if (word[0] == "at")
			{
				var t = GameObject.Find(word[1]).transform;
				float[] n = word.Skip(2).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
				t.position = new Vector3(n[0], n[1], 0);
				if (n.Length > 2) t.localScale = new Vector3(n[2], n[3], 1);
				continue;
			}
			bool typed = word[0] == "pick" || word[0] == "with";
			foreach (string name in word.Skip(typed ? 2 : 1).SelectMany(w => Expand(w.Replace("@", Fruit))))
			{
				string[] part = name.Split('>');
				var o = word[0] == "with" ? GameObject.Find(name) ?? new GameObject(name) : new GameObject(part[0]);
				controller = controller ?? o;
				if (word[0] == "sound") { o.AddComponent<AudioSource>(); continue; }
				if (word[0] == "particles") { o.AddComponent<ParticleSystem>(); continue; }
				if (typed) o.AddComponent(typeof(Player).Assembly.GetType(word[1]));
				if (word[0] == "with") continue;
				o.AddComponent<MeshRenderer>().shown = word[0] != "hidden" && word[0] != "off";
				o.AddComponent<tk2dSprite>();
				if (word[0] == "pick") o.AddComponent<BoxCollider2D>();
				if (part.Length < 2) continue;
				o.AddComponent<BoxCollider>();
				var button = o.AddComponent<tk2dButton>();
				button.targetObject = controller;
				button.messageName = part[1];
				button.enabled = word[0] == "button";
			}
		}
	}

	// Expands the first {...} of a name and then the rest: a{1..3}b or a{x,y}b.
	static IEnumerable<string> Expand(string name)
	{
		int open = name.IndexOf('{');
		if (open < 0) return new[] { name };
		int close = name.IndexOf('}', open);
		string inside = name.Substring(open + 1, close - open - 1);
		string[] range = inside.Split("..");
		var choices = range.Length == 2
			? Enumerable.Range(int.Parse(range[0]), int.Parse(range[1]) - int.Parse(range[0]) + 1).Select(i => i.ToString())
			: inside.Split(',');
		return choices.SelectMany(c => Expand(name.Substring(0, open) + c + name.Substring(close + 1)));
	}
}
