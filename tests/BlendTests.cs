/*
 * Tests that play level 4 through Player and the helpers imported from Game, checking log entries,
 * shown objects, positions and scales, buttons, and the choices left in GameManager. GameManager
 * outlives each load, so every test sets the fields it depends on before loading.
 */
using UnityEngine;
using Xunit;
using static Game;

public class BlendTests
{
	[Fact]
	public void Blend_level_shows_its_ad_and_the_blender_pours_into_the_machine()
	{
		GameManager.Instance.flavour = "mango_collection1";
		Load(4);
		// Start runs only inside a frame, so one frame must pass before anything the scripts do on
		// starting can be checked.
		Player.Frame();
		Assert.Equal(1, Heard("Unity ad shown"));
		Assert.True(Shown("mango_collection1_mix"));
		Player.Wait(4);
		AssertAt("machine", 0, -0.6f);
		AssertAt("blander", 2.541f, 3.6421f);
		Player.Drag("blander", "rect", 0);
		Player.Wait(5);
		Assert.True(Shown("mango_collection1_flavour"));
		Assert.Equal(0, At("mango_collection1_mix").localScale.x, 3);
		Assert.Equal(1, At("mango_collection1_flavour").localScale.x, 3);
		Assert.False(On("glass_selection_btn"));
		Player.Wait(8);
		Assert.True(Shown("glass_selection_btn") && On("glass_selection_btn"));
		AssertAt("blander", 4.5f, 3.832f);
	}

	[Fact]
	public void Glass_choice_keeps_the_glass_and_its_filling()
	{
		PourIntoMachine();
		ChooseGlass(3);
		Assert.Equal(3, GameManager.Instance.glass_counter);
		Assert.Equal("flavour_1.3", GameManager.Instance.flavour2);
		AssertAt("slider", 0, 9.93f);
		Assert.True(Shown("glass_1.3"));
		Assert.False(Shown("glass_1.1") || Shown("glass_1.2") || Shown("glass_1.4"));
		Assert.True(On("wheel"));
	}

	[Theory]
	[InlineData("slices_collection", 4, "flavour_1.4")]
	[InlineData("strawberry_collection1", 1, "flavour_2.1")]
	[InlineData("mango_collection1", 2, "flavour_3.2")]
	public void The_flavour_and_the_glass_name_the_filling(string flavour, int glass, string filling)
	{
		GameManager.Instance.flavour = flavour;
		// Cleared because the GameManager instance outlives each load and each test, so an earlier
		// test's filling could otherwise pass the check.
		GameManager.Instance.flavour2 = null;
		Load(4);
		Player.Frame();
		Player.Tap("glass_btn" + glass);
		Assert.Equal(filling, GameManager.Instance.flavour2);
		Assert.Equal(glass, GameManager.Instance.glass_counter);
	}

	[Fact]
	public void The_wheel_spins_until_it_is_paused_fills_the_glass_and_next_loads_decorating()
	{
		GameManager.Instance.flavour2 = "flavour_1.1";
		PourIntoMachine();
		Player.Tap("glass_selection_btn");
		Player.Wait(1.5f);
		Player.Tap("wheel");
		Player.Wait(6);
		Assert.False(Shown("flavour_1.1"));
		ChooseGlass(2);
		Player.Tap("wheel");
		Player.Wait(2);
		// The stub keeps eulerAngles unwrapped, so an angle past 360 still compares as larger than
		// an earlier one.
		float turned = At("wheel").eulerAngles.z;
		Assert.True(turned > 200);
		Player.Wait(2.5f);
		float stopped = At("wheel").eulerAngles.z;
		Assert.True(stopped > turned);
		Player.Wait(2);
		Assert.Equal(stopped, At("wheel").eulerAngles.z);
		Assert.True(Shown("flavour_1.2"));
		Assert.Equal(1, At("flavour_1.2").localScale.x, 3);
		Assert.False(On("next_btn"));
		Player.Wait(8);
		NextLoads(5);
	}

	// Over one second, each effect goes out to its far end and back to where it started.
	[Fact]
	public void Idle_effects_pulse_and_slide_back_and_forth()
	{
		PourIntoMachine();
		ChooseGlass(1);
		var (smallest, largest) = Range(() => At("wheel").localScale.x);
		// The small margin above 1 allows for the sampled frames missing the exact start of the
		// pulse.
		Assert.True(largest >= 1.1f && smallest <= 1.001f);
		Player.Tap("wheel");
		Player.Wait(13.4f);
		var (left, right) = Range(() => At("next_btn").position.x);
		Assert.Equal(0.2f, right - left, 3);
	}

	/// <summary>
	/// Samples the value after each of 60 frames, one second at 1/60 s a frame, and returns the
	/// smallest and largest seen.
	/// </summary>
	static (float, float) Range(System.Func<float> value)
	{
		float smallest = float.MaxValue, largest = float.MinValue;
		for (int i = 0; i < 60; i++)
		{
			Player.Frame();
			smallest = System.Math.Min(smallest, value());
			largest = System.Math.Max(largest, value());
		}
		return (smallest, largest);
	}
}
