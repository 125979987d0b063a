/*
 * Exercises level 3, where milk, the fruit bowl from level 2 and sugar are poured into the
 * blender, the mix is blended, and five stains are wiped off with a duster. StartMilkshake writes
 * the flavour and bowl names into GameManager.Instance before loading. PourAll and Blend replay
 * the earlier steps so each test can start at its own stage. A stain counts as wiped once its
 * alpha is at most 0.08.
 */
using UnityEngine;
using Xunit;
using static Game;

public class MilkshakeTests
{
	/// <summary>
	/// Suffixes of the five stain sprites; the flavour collection name goes in front, as in
	/// slices_collection_melt.
	/// </summary>
	static readonly string[] stains = { "_melt", "_drops", "_splash1", "_splash2", "_splash3" };

	[Fact]
	public void Lid_milk_fruit_and_sugar_pour_in_turn_and_the_lid_closes()
	{
		StartMilkshake("mango_collection1", "filled_bowl2");
		// The bowl and its collection start at the same point, (-0.641, -2.161), and the bowl is
		// back there after pouring.
		AssertAt("filled_bowl2", -0.641f, -2.161f);
		AssertAt("mango_collection1", -0.641f, -2.161f);
		Player.Tap("blander_lid");
		Player.Wait(2.5f);
		AssertAt("blander_lid", -1.86f, -2.14f);
		Assert.NotNull(GameObject.Find("milk_bottle").GetComponent<Drag>());

		Player.Drag("milk_bottle", "rect", 0);
		Player.Wait(5.7f);
		Assert.True(Shown("milk") && Shown("milk_bottle") && !Shown("empty_bottle"));
		Assert.Equal(1, At("milk").localScale.x, 3);

		// Dragging the bowl shows the poured copy, named with a trailing 1, and shrinks the
		// collection in the bowl to width 0.
		Player.Drag("filled_bowl2", "rect", 0);
		Player.Wait(4.6f);
		Assert.True(Shown("mango_collection11"));
		Assert.Equal(0, At("mango_collection1").localScale.x, 3);
		AssertAt("filled_bowl2", -0.641f, -2.161f);

		Player.Drag("sugar_bowl", "rect", 0);
		Player.Wait(4.5f);
		Assert.True(Shown("sugar1"));
		Assert.Equal(0, At("sugar2").localScale.x, 3);
		AssertAt("sugar_bowl", -2.163f, -3.376f);
		Assert.True(On("blander_lid"));

		Player.Tap("blander_lid");
		Player.Wait(1);
		AssertAt("blander_lid", -0.166f, 2.295f);
		Assert.True(On("off_button"));
		// Each of the five pouring and closing sounds is heard exactly once.
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { Heard("sound lid_open"), Heard("sound milk_sound"), Heard("sound pour_flavour"), Heard("sound sugar_sound"), Heard("sound bell_sound") });
	}

	[Fact]
	public void Blending_mixes_shows_the_stains_and_brings_the_duster()
	{
		StartMilkshake("slices_collection", "filled_bowl1");
		PourAll();
		Player.Tap("off_button");
		// Pressing the off button swaps it for the on button and keeps it off until blending ends
		// 6.5 seconds later.
		Assert.True(Shown("on_button") && !Shown("off_button") && !On("off_button"));
		Assert.Equal(1, Heard("sound mixing_sound"));
		Player.Wait(6.5f);
		Assert.True(Shown("slices_collection_mix") && !Shown("slices_collection_mixing"));
		foreach (string stain in stains) Assert.True(Shown("slices_collection" + stain));
		Assert.True(Shown("off_button") && !Shown("on_button"));
		AssertAt("duster", -2.06f, 3);
	}

	[Fact]
	public void Wiping_the_five_stains_brings_the_next_button_and_next_loads_the_blend()
	{
		StartMilkshake("slices_collection", "filled_bowl1");
		PourAll();
		Blend();
		// One drag goes to each of rect1 to rect5, and after all five every stain's alpha is at
		// most 0.08.
		for (int i = 1; i <= 5; i++) Player.Drag("duster", "rect" + i, 3);
		foreach (string stain in stains) Assert.True(Alpha("slices_collection" + stain) <= 0.08f);
		Assert.Equal(1, Heard("sound youdidit"));
		Player.Wait(1);
		// One second after the youdidit sound the duster has moved away to x = -5.
		Assert.Equal(-5, At("duster").position.x, 3);
		Player.Wait(6.5f);
		NextLoads(4);
	}

	[Fact]
	public void The_duster_finishes_only_when_all_five_stains_are_faded()
	{
		StartMilkshake("strawberry_collection1", "filled_bowl3");
		PourAll();
		Blend();
		// With four drags done, splash2 is still at alpha 1, the duster is back at its start with
		// Drag, and no youdidit sound has played.
		for (int i = 1; i <= 4; i++) Player.Drag("duster", "rect" + i, 3);
		Assert.Equal(1, Alpha("strawberry_collection1_splash2"), 3);
		Assert.Equal(0, Heard("sound youdidit"));
		AssertAt("duster", -2.06f, 3);
		Assert.NotNull(GameObject.Find("duster").GetComponent<Drag>());
		// A fifth drag with last argument 1 leaves splash2 above 0.08; only a further drag with 2
		// finishes the wiping.
		Player.Drag("duster", "rect5", 1);
		Assert.Equal(0, Heard("sound youdidit"));
		Assert.True(Alpha("strawberry_collection1_splash2") > 0.08f);
		Player.Drag("duster", "rect5", 2);
		Assert.Equal(1, Heard("sound youdidit"));
	}
}
