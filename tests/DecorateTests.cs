/*
 * Exercises level 5, where a poured glass is decorated through four pickers and then drunk. Each
 * test drives the shared Player with taps, holds and waits, then reads positions, scales, renderer
 * and button states, and the sound and ad lines in Player.log. Most tests reach the drinking stage
 * through the Decorate and DrinkAll helpers. Those helpers write the glass number, flavour name
 * and topping into GameManager.Instance before loading, so the level starts from that state. Each
 * Wait gives the level time to move on before the next tap or check.
 */
using UnityEngine;
using Xunit;
using static Game;

public class DecorateTests
{
	[Fact]
	public void The_four_pickers_open_in_turn_and_each_shows_its_choice()
	{
		// The glass number and the flavour name share a suffix (glass 2, flavour_1.2), and the
		// test expects glass2 shown and glass1 hidden, so the level picks its glass from these
		// values.
		GameManager.Instance.glass_counter = 2;
		GameManager.Instance.flavour2 = "flavour_1.2";
		GameManager.Instance.topping_name = null;
		Load(5);
		Player.Frame();
		Assert.True(Shown("glass2") && Shown("flavour_1.2") && !Shown("glass1"));
		// The emoji picker stays off until a straw is picked, which keeps the order straw, emoji,
		// topping, background.
		Assert.False(On("emoji_btn"));
		Player.Tap("straw_btn");
		Player.Wait(1);
		// One second after the straw button the slider is at the origin; after the straw pick it
		// has moved to x = -7.5.
		AssertAt("slider", 0, 0);
		Player.Tap("straw_3");
		Player.Wait(2);
		Assert.True(Shown("straw_3.1") && Shown("emoji_btn") && On("emoji_btn"));
		Assert.Equal(-7.5f, At("slider").position.x, 3);
		Player.Tap("emoji_btn");
		Player.Wait(1);
		Player.Tap("emoji4");
		Player.Wait(2);
		Assert.True(Shown("emoji41") && On("topping_btn") && Shown("topping_logo"));
		Player.Tap("topping_btn");
		Player.Wait(1);
		Player.Tap("topping_5");
		Player.Wait(2);
		Assert.Equal("topping_51", GameManager.Instance.topping_name);
		Assert.True(Shown("topping_51"));
		// The chosen topping is shown at half height, 0.5 on y; the drinking tests expect it to
		// reach 0 after the first long hold.
		Assert.Equal(0.5f, At("topping_51").localScale.y, 3);
		Assert.True(On("background_btn"));
		Player.Tap("background_btn");
		Player.Wait(1);
		Player.Tap("bg_2");
		Player.Wait(3.5f);
		// About 3.5 seconds after the background pick, the new background replaces bg, the dialog
		// appears and the glass has gained a BoxCollider2D.
		Assert.True(Shown("bg_2.1") && !Shown("bg") && Shown("dialog"));
		Assert.NotNull(GameObject.Find("glass2").GetComponent<BoxCollider2D>());
	}

	[Fact]
	public void One_tap_ends_each_pickers_choice()
	{
		Decorate(1);
		// Decorate has already made all four picks, so these later taps change nothing and the
		// select sound is heard exactly four times, once per accepted pick.
		foreach (string other in new[] { "straw_5", "emoji7", "topping_9", "bg_6" }) Player.Tap(other);
		Player.Wait(3);
		Assert.False(Shown("straw_5.1") || Shown("emoji71") || Shown("topping_91") || Shown("bg_6.1"));
		Assert.Equal("topping_51", GameManager.Instance.topping_name);
		Assert.Equal(4, Heard("sound select"));
	}

	[Fact]
	public void Drinking_takes_the_topping_then_the_flavour_and_the_end_shows_the_ad_and_the_end_buttons()
	{
		Decorate(3);
		// The first 3-second hold empties the topping while the flavour stays at full width 1; the
		// 6-second hold then takes the flavour to width 0.
		Player.Hold("glass3", 3);
		Assert.Equal(0, At("topping_51").localScale.y);
		Assert.Equal(1, At("flavour_1.3").localScale.x);
		Player.Hold("glass3", 6);
		Assert.Equal(0, At("flavour_1.3").localScale.x);
		// At the end the glass loses its collider and the dialog hides, and the interstitial comes
		// only after a further wait of about 5 seconds.
		Assert.Null(GameObject.Find("glass3").GetComponent<BoxCollider2D>());
		Assert.False(Shown("dialog"));
		Assert.Equal(0, Heard("Chartboost interstitial shown at Default"));
		Player.Wait(5.1f);
		Assert.Equal(1, Heard("Chartboost interstitial shown at Default"));
		foreach (string button in new[] { "home_btn", "rate_us", "re_play", "re_fill" }) Assert.True(Shown(button) && On(button));
	}

	[Fact]
	public void A_released_drink_pauses_and_ends_only_at_zero_width()
	{
		Decorate(4);
		Player.Hold("glass4", 3);
		// Holds of 3 and then 4.8 seconds, 1.2 short of DrinkAll, leave a width between 0.01 and
		// 0.1. Six seconds without holding keep that width and never start the end.
		Player.Hold("glass4", 4.8f);
		float width = At("flavour_1.4").localScale.x;
		Assert.InRange(width, 0.01f, 0.1f);
		Player.Wait(6);
		Assert.Equal(width, At("flavour_1.4").localScale.x);
		Assert.False(On("re_fill"));
		Assert.Equal(0, Heard("sound welldone"));
	}

	[Fact]
	public void Refill_fills_the_glass_again_for_another_drink()
	{
		Decorate(2);
		DrinkAll(2);
		Player.Tap("re_fill");
		Player.Wait(0.5f);
		// Refill restores flavour width 1 and topping height 0.5, shows the dialog, hides refill
		// and turns home off, so a second DrinkAll logs a second interstitial.
		Assert.Equal(1, At("flavour_1.2").localScale.x);
		Assert.Equal(0.5f, At("topping_51").localScale.y, 3);
		Assert.True(Shown("dialog") && !Shown("re_fill") && !On("home_btn"));
		DrinkAll(2);
		Assert.Equal(2, Heard("Chartboost interstitial shown at Default"));
	}

	/// <summary>
	/// Home loads level 0, the title, and replay loads level 1, the loading screen.
	/// </summary>
	[Theory]
	[InlineData("home_btn", 0)]
	[InlineData("re_play", 1)]
	public void Home_and_replay_leave_the_finished_glass(string button, int level)
	{
		Decorate(1);
		DrinkAll(1);
		Player.Tap(button);
		Player.Wait(0.2f);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void Rate_us_at_the_end_opens_the_store_page()
	{
		Decorate(1);
		DrinkAll(1);
		Player.Tap("rate_us");
		// Only the store URL prefix is matched, so the app id after it is not checked.
		Assert.Contains(Player.log, line => line.Contains("open URL https://play.google.com/store/apps/details?id="));
	}
}
