/*
 * Exercises level 2, where a flavour choice picks the fruit, a chosen knife cuts it on a board,
 * and a bowl takes the slices before they are served. The ChooseFruitAndKnife and Cut helpers load
 * the level and replay the taps and drags with fixed waits. Each test then checks positions, which
 * buttons are on, whether a knife holds a Drag or a tk2dButton component, and the logged sounds.
 * The last test subscribes to a Drag component's down, move and up events directly.
 */
using UnityEngine;
using Xunit;
using static Game;

public class FruitTests
{
	[Fact]
	public void Flavour_choice_keeps_the_fruit_drops_it_on_the_board_and_brings_the_knives()
	{
		GameManager.Instance.flavour = null;
		Load(2);
		Player.Wait(2.6f);
		// The second flavour stores strawberry_collection1 in GameManager.Instance.flavour, the
		// same name the milkshake tests pass to StartMilkshake.
		Player.Tap("flavour_2");
		Assert.Equal("strawberry_collection1", GameManager.Instance.flavour);
		// All three flavour buttons turn off at once, so a second choice cannot be made.
		Assert.False(On("flavour_1") || On("flavour_2") || On("flavour_3"));
		Player.Wait(6.5f);
		// After 6.5 seconds the fruit rests on the board at y = -1.832, and knives 1 and 3 sit at
		// x = -2.1 and 2.1, y = 3.46.
		AssertAt("strawberry", 0, -1.832f);
		AssertAt("knife_1", -2.1f, 3.46f);
		AssertAt("knife_3", 2.1f, 3.46f);
		Assert.True(On("knife_1") && On("knife_2") && On("knife_3"));
	}

	[Fact]
	public void A_button_that_is_off_ignores_a_tap()
	{
		GameManager.Instance.flavour = null;
		Load(2);
		// At 0.5 seconds the flavour buttons are still off, while the 2.6 seconds used elsewhere
		// is enough. The tap stores no flavour and plays no sparkles.
		Player.Wait(0.5f);
		Player.Tap("flavour_1");
		Assert.Null(GameManager.Instance.flavour);
		Assert.Equal(0, Heard("particles Sparkles1"));
	}

	[Fact]
	public void Knife_choice_sends_the_others_away_and_makes_the_chosen_one_draggable()
	{
		ChooseFruitAndKnife(1, 2);
		AssertAt("knife_2", 1.69f, 1.5f);
		AssertAt("knife_1", -6.65f, 3.16f);
		AssertAt("knife_3", 7.37f, 3.16f);
		// The chosen knife swaps its tk2dButton for a Drag component, so from here on it is
		// dragged, not tapped.
		Assert.NotNull(GameObject.Find("knife_2").GetComponent<Drag>());
		Assert.Null(GameObject.Find("knife_2").GetComponent<tk2dButton>());
		Assert.False(On("knife_1") || On("knife_3"));
	}

	[Fact]
	public void Five_cuts_bring_the_three_bowls()
	{
		ChooseFruitAndKnife(1, 1);
		// Each Cut drag plays the knife sound once. After five, the bowls line up at x = -2.05, 0
		// and 2.05, and the knife loses Drag.
		Cut(1, 5);
		Player.Wait(2.5f);
		Assert.Equal(5, Heard("sound knife"));
		AssertAt("empty_bowl1", -2.05f, 3.29f);
		AssertAt("empty_bowl2", 0, 3.29f);
		AssertAt("empty_bowl3", 2.05f, 3.29f);
		Assert.True(On("empty_bowl1") && On("empty_bowl2") && On("empty_bowl3"));
		Assert.Null(GameObject.Find("knife_1").GetComponent<Drag>());
	}

	[Fact]
	public void Only_the_fifth_cut_brings_the_bowls()
	{
		ChooseFruitAndKnife(1, 1);
		// After four cuts the bowls stay at the origin and off, and the knife is back at its board
		// position with Drag for another cut.
		Cut(1, 4);
		Player.Wait(3);
		AssertAt("empty_bowl1", 0, 0);
		Assert.False(On("empty_bowl1"));
		AssertAt("knife_1", 1.69f, 1.5f);
		Assert.NotNull(GameObject.Find("knife_1").GetComponent<Drag>());
		Assert.True(Shown("blueberry"));
	}

	[Fact]
	public void A_knife_dropped_off_the_board_goes_back_where_it_was_picked_up()
	{
		ChooseFruitAndKnife(1, 3);
		// Dropping on flavour_2 instead of rect counts as off the board. The knife returns to
		// (1.693, 1.5) with sorting order 2, the hand hides and no cut sound follows.
		Player.Drag("knife_3", "flavour_2", 0);
		AssertAt("knife_3", 1.693f, 1.5f);
		Assert.Equal(2, GameObject.Find("knife_3").GetComponent<Renderer>().sortingOrder);
		Assert.False(Shown("hand"));
		Assert.Equal(1, Heard("sound mouse_up"));
		Player.Wait(2);
		Assert.Equal(0, Heard("sound knife"));
		Assert.NotNull(GameObject.Find("knife_3").GetComponent<Drag>());
	}

	[Fact]
	public void Bowl_choice_keeps_the_bowl_and_fills_it_with_the_fruit()
	{
		ChooseFruitAndKnife(1, 1);
		Cut(1, 5);
		Player.Wait(3);
		// The bowl tap stores filled_bowl3. Later empty_bowl3 is hidden but kept, scaled to 1.5,
		// and the slices are reparented under the filled bowl.
		Player.Tap("empty_bowl3");
		Assert.Equal("filled_bowl3", GameManager.Instance.selected_bowl);
		Assert.False(On("empty_bowl1") || On("empty_bowl2"));
		Player.Wait(3.5f);
		Assert.False(Shown("empty_bowl3"));
		Assert.True(Shown("filled_bowl3") && Shown("slices_collection"));
		Assert.Equal(1.5f, At("empty_bowl3").localScale.x, 3);
		Assert.Equal("filled_bowl3", At("slices_collection").parent.name);
	}

	[Theory]
	[InlineData(1, "blueberry", "slices", "slices_collection")]
	[InlineData(2, "strawberry", "strawberry_slices", "strawberry_collection1")]
	[InlineData(3, "mango", "mango_slices", "mango_collection1")]
	public void Each_flavour_cuts_its_own_fruit_and_serves_its_own_collection(int flavour, string fruit, string slices, string collection)
	{
		ChooseFruitAndKnife(flavour, 1);
		// This first drag briefly swaps the whole fruit for its slices; with the four cuts after
		// it there are five, so the bowls still come.
		Player.Drag("knife_1", "rect", 0);
		Player.Wait(1.5f);
		Assert.False(Shown(fruit));
		Assert.True(Shown(slices));
		Player.Wait(2.5f);
		Assert.True(Shown(fruit));
		Assert.False(Shown(slices));
		Cut(1, 4);
		Player.Wait(3);
		Player.Tap("empty_bowl1");
		Player.Wait(3.5f);
		Assert.True(Shown(collection));
		Assert.Equal("filled_bowl1", At(collection).parent.name);
	}

	[Fact]
	public void Serving_the_fruit_brings_the_next_button_and_next_loads_the_milkshake()
	{
		ChooseFruitAndKnife(2, 1);
		Cut(1, 5);
		Player.Wait(3);
		Player.Tap("empty_bowl2");
		Player.Wait(3.5f);
		// Dropping the collection on rect2 serves it at (1.662, -0.89) and plays youdidit once;
		// 6.5 seconds later the next button leads to level 3.
		Player.Drag("strawberry_collection1", "rect2", 0);
		Player.Wait(1);
		AssertAt("strawberry_collection1", 1.662f, -0.89f);
		Assert.Equal(1, Heard("sound youdidit"));
		Player.Wait(6.5f);
		NextLoads(3);
	}

	[Fact]
	public void Drags_events_reach_a_subscriber()
	{
		Load(2);
		Player.Frame();
		var drag = GameObject.Find("slices_collection").GetComponent<Drag>();
		int down = 0, move = 0, up = 0;
		drag.ActionDownEvent += () => down++;
		drag.ActionMoveEvent += () => move++;
		drag.ActionUpEvent += () => up++;
		// A single Player.Drag gives one down event, 20 move events and one up event.
		Player.Drag("slices_collection", "rect", 0);
		Assert.Equal(1, down);
		Assert.Equal(20, move);
		Assert.Equal(1, up);
	}
}
