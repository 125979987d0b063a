// Drives the game the way play/ does (load, tap, drag, hold, wait) and reads what the player sees.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static void Load(int level)
	{
		Player.log.Clear();
		Player.Load(level);
	}

	public static Transform At(string name) { return GameObject.Find(name).transform; }

	public static bool Shown(string name) { return GameObject.Find(name).GetComponent<Renderer>().enabled; }

	public static bool On(string name) { return GameObject.Find(name).GetComponent<tk2dButton>().enabled; }

	public static float Alpha(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>().color.a; }

	public static int Heard(string what) { return Player.log.Count(line => line.EndsWith("] " + what)); }

	public static void AssertAt(string name, float x, float y)
	{
		Vector3 p = At(name).position;
		Assert.Equal(x, p.x, 3);
		Assert.Equal(y, p.y, 3);
	}

	// The next button that ends a level is shown and on, and leads to the level after.
	public static void NextLoads(int level)
	{
		Assert.True(Shown("next_btn") && On("next_btn"));
		Player.Tap("next_btn");
		Player.Wait(0.8f);
		Assert.Equal(level, Application.loadedLevel);
	}

	// Level 2 up to where the chosen knife can be dragged onto the board.
	public static void ChooseFruitAndKnife(int flavour, int knife)
	{
		GameManager.Instance.selected_bowl = null;
		Load(2);
		Player.Wait(2.6f);
		Player.Tap("flavour_" + flavour);
		Player.Wait(6.5f);
		Player.Tap("knife_" + knife);
		Player.Wait(2);
	}

	public static void Cut(int knife, int times)
	{
		for (int i = 0; i < times; i++)
		{
			Player.Drag("knife_" + knife, "rect", 0);
			Player.Wait(4);
		}
	}

	// Level 3 with the fruit and bowl of level 2, up to where the lid can be opened.
	public static void StartMilkshake(string flavour, string bowl)
	{
		GameManager.Instance.flavour = flavour;
		GameManager.Instance.selected_bowl = bowl;
		Load(3);
		Player.Wait(3.5f);
	}

	public static void PourAll()
	{
		Player.Tap("blander_lid");
		Player.Wait(2.5f);
		Player.Drag("milk_bottle", "rect", 0);
		Player.Wait(5.7f);
		Player.Drag(GameManager.Instance.selected_bowl, "rect", 0);
		Player.Wait(4.6f);
		Player.Drag("sugar_bowl", "rect", 0);
		Player.Wait(4.5f);
		Player.Tap("blander_lid");
		Player.Wait(1);
	}

	public static void Blend()
	{
		Player.Tap("off_button");
		Player.Wait(6.5f);
	}

	// Level 4 with the blueberry blend, up to where the glass slider can be opened.
	public static void PourIntoMachine()
	{
		GameManager.Instance.flavour = "slices_collection";
		Load(4);
		Player.Wait(4);
		Player.Drag("blander", "rect", 0);
		Player.Wait(13);
	}

	public static void ChooseGlass(int glass)
	{
		GameManager.Instance.flavour2 = null;
		GameManager.Instance.glass_counter = 0;
		Player.Tap("glass_selection_btn");
		Player.Wait(1.5f);
		Player.Tap("glass_btn" + glass);
		Player.Wait(1);
	}

	// Level 5 with a blueberry glass, through the four pickers: straw 3, emoji 4, topping 5, background 2.
	public static void Decorate(int glass)
	{
		GameManager.Instance.glass_counter = glass;
		GameManager.Instance.flavour2 = "flavour_1." + glass;
		GameManager.Instance.topping_name = null;
		Load(5);
		foreach (var (button, pick) in new[] { ("straw_btn", "straw_3"), ("emoji_btn", "emoji4"), ("topping_btn", "topping_5"), ("background_btn", "bg_2") })
		{
			Player.Tap(button);
			Player.Wait(1);
			Player.Tap(pick);
			Player.Wait(2);
		}
		Player.Wait(1.5f);
	}

	// The topping goes with the first long sip, the flavour with the second; the end follows.
	public static void DrinkAll(int glass)
	{
		Player.Hold("glass" + glass, 3);
		Player.Hold("glass" + glass, 6);
		Player.Wait(6);
	}
}
