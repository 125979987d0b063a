/*
 * Exercises the title (level 0) and the two loading screens (levels 1 and 6), which animate in,
 * fill a bar and then load the next level. The tests also count the ad request and show lines the
 * loading screen writes to Player.log.
 */
using UnityEngine;
using Xunit;
using static Game;

public class TitleAndLoadingTests
{
	[Fact]
	public void Title_flies_in_its_pieces_and_play_loads_the_loading_screen()
	{
		Load(0);
		Player.Wait(3);
		AssertAt("title", 0, 2.93f);
		AssertAt("rate_us", -2.2f, -2.28f);
		AssertAt("play_btn", 0, -2.94f);
		// Three swish sounds and one fairy_tale sound are heard while the pieces fly in.
		Assert.Equal(3, Heard("sound swish"));
		Assert.Equal(1, Heard("sound fairy_tale"));

		Player.Tap("play_btn");
		Player.Wait(0.6f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Rate_us_on_the_title_opens_the_store_page()
	{
		Load(0);
		Player.Wait(3);
		Player.Tap("rate_us");
		Assert.Contains(Player.log, line => line.Contains("open URL https://play.google.com/store/apps/details?id="));
		// Rate us opens the store URL and the game stays on level 0.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Loading_screen_shows_an_interstitial_pours_fills_the_bar_and_asks_for_the_next()
	{
		Load(1);
		Player.Wait(11.5f);
		Assert.True(Shown("shake_fill"));
		Assert.Equal(1, At("loading_bar_fill").localScale.x, 3);
		Assert.Equal(1, Application.loadedLevel);
		// Earlier requests are counted first, because the test checks only that the switch to
		// level 2 adds exactly one more.
		int requests = Heard("AdMob interstitial requested for ca-app-pub-3940256099942544/1033173712");
		Player.Wait(0.3f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(requests + 1, Heard("AdMob interstitial requested for ca-app-pub-3940256099942544/1033173712"));

		// Loading level 1 again after that request shows the interstitial once.
		Load(1);
		Player.Frame();
		Assert.Equal(1, Heard("AdMob interstitial shown"));
	}

	[Fact]
	public void An_interstitial_is_shown_once_for_each_request()
	{
		Load(1);
		Player.Frame();
		Load(1);
		Player.Frame();
		// Two loads with no request show nothing; only after InitializeAdmobInterstitial is called
		// does the next load show one.
		Assert.Equal(0, Heard("AdMob interstitial shown"));
		ShowAds.Instance.InitializeAdmobInterstitial();
		Load(1);
		Player.Frame();
		Assert.Equal(1, Heard("AdMob interstitial shown"));
	}

	[Fact]
	public void Other_loading_screen_fills_its_bar_and_loads_the_fruit_level()
	{
		// Level 6 shows its three dots by 1.2 seconds, fills its inner layer by about 6.2, and
		// loads level 2 within a further 0.2.
		Load(6);
		Player.Wait(1.2f);
		Assert.True(Shown("dot1") && Shown("dot2") && Shown("dot3"));
		Player.Wait(5);
		Assert.Equal(1, At("loading_inner_layer").localScale.x, 3);
		Assert.Equal(6, Application.loadedLevel);
		Player.Wait(0.2f);
		Assert.Equal(2, Application.loadedLevel);
	}
}
