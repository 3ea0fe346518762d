/*
 * Boots scene 0 or 1 through play and checks both what was printed and host.state's list of active
 * objects. Buttons are pressed by name, which host.command sends to whichever of menucontroler or
 * prelevel is active, with one frame after each. Sounds are counted from the printed sound lines.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu and the story, through the example's scenes 0 and 1.
/// </summary>
public class menutests {
	
	[Fact]
	public void the_menu_opens_with_its_ads_and_only_the_menu_panel ()
	{
		Assert.Equal ("ad banner shown\nad 0\n", play.boot (0));
		Assert.Equal ("menucontroler menubox soundon | paused False", host.state ());
	}
	
	[Fact]
	public void back_or_one_escape_leaves_the_settings_for_the_menu ()
	{
		play.boot (0);
		// said gathers the output of all three runs.
		string said = play.run ("settings", "wait 1");
		Assert.StartsWith ("menucontroler settingbox soundon |", host.state ());
		said += play.run ("back", "wait 1");
		Assert.StartsWith ("menucontroler menubox soundon |", host.state ());
		said += play.run ("settings", "key Escape", "wait 1");
		Assert.StartsWith ("menucontroler menubox soundon |", host.state ());
		// Four crash1 sounds: one each for settings, back, settings and Escape.
		Assert.Equal (4, Regex.Matches (said, "sound crash1").Count);
	}
	
	[Fact]
	public void escape_or_exit_asks_no_returns_and_yes_quits ()
	{
		play.boot (0);
		play.run ("key Escape", "wait 1");
		Assert.StartsWith ("menucontroler exitbox soundon |", host.state ());
		play.run ("no", "wait 1");
		Assert.StartsWith ("menucontroler menubox soundon |", host.state ());
		// exit alone only opens the exit box; Engine.quit is set by yes.
		play.run ("exit");
		Assert.False (Engine.quit);
		play.run ("yes");
		Assert.True (Engine.quit);
	}
	
	[Fact]
	public void sound_off_mutes_until_on_and_holds_in_the_next_scene ()
	{
		play.boot (0);
		string said = play.run ("audioff", "settings", "wait 1");
		Assert.StartsWith ("menucontroler settingbox soundoff | paused True", host.state ());
		said += play.run ("audioon", "wait 1");
		Assert.StartsWith ("menucontroler settingbox soundon | paused False", host.state ());
		Assert.Single (Regex.Matches (said, "sound"));
		play.run ("audioff", "play");
		// The pause carries into scene 1 because AudioListener.pause is static and only
		// Engine.reset clears it, not load.
		Assert.EndsWith ("prelevel story1 | paused True", host.state ());
	}
	
	[Fact]
	public void play_loads_the_story_and_shows_ad_1 ()
	{
		play.boot (0);
		Assert.Equal ("sound crash1\nload level 1\nad banner hidden\nad 1\n", play.run ("play"));
		Assert.EndsWith (" prelevel story1 | paused False", host.state ());
	}
	
	[Fact]
	public void the_links_open_the_store_the_developer_and_the_privacy_pages ()
	{
		play.boot (0);
		Assert.Equal ("sound crash1\nopen https://play.google.com/store/apps/details?id=com.samplestudio.pizzadelivery.city.husband.boy.guy\n"
			+ "open https://play.google.com/store/apps/developer?id=Sample+Studio\nopen http://www.sampleapps.example/privacy-policy.php\n",
			play.run ("rate", "more", "PrivacyPolicy"));
	}
	
	[Fact]
	public void the_story_shows_one_panel_at_a_time_then_loads_the_game ()
	{
		play.boot (1);
		Assert.StartsWith ("prelevel story1 |", host.state ());
		play.run ("next1");
		Assert.StartsWith ("prelevel story2 |", host.state ());
		play.run ("next2");
		Assert.StartsWith ("prelevel story3 |", host.state ());
		// next3 asks for level 2, which loads at the end of that same frame, so the player is
		// there at once.
		Assert.Equal ("load level 2\n", play.run ("next3"));
		Assert.StartsWith ("player ", host.state ());
	}
}
