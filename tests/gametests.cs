/*
 * Drives the example's game scene through play and host. Each test boots scene 2 and runs
 * commands, then checks the printed output, host.state, or component fields found by name. Timings
 * rest on the 0.02 s frame. A test often waits until one frame before an event and then one frame
 * more to catch it.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The game, through the example's scene 2, then the rules it rests on.
/// </summary>
public class gametests {
	
	[Fact]
	public void a_drag_changes_lane_and_a_drag_up_jumps ()
	{
		play.boot (2);
		Assert.Equal ("sound move\nsound move\n", play.run ("drag 100 100 300 100"));
		Assert.Contains ("| player (1.00, 0.00, 0.00) right |", host.state ());
		// After 0.7 s the right clip has given way to run.
		play.run ("wait 0.7");
		Assert.Contains (" run |", host.state ());
		play.run ("drag 300 100 100 100");
		Assert.Contains ("| player (-1.00, 0.00, 0.00) left |", host.state ());
		play.run ("drag 100 100 100 300", "wait 0.02");
		Assert.Equal (new Vector3 (0, 7, 0), GameObject.Find ("player").GetComponent<Rigidbody> ().velocity);
		Assert.Contains (" up |", host.state ());
		Assert.Equal (0.65f, GameObject.Find ("playermodel").GetComponent<Animation> ()["up"].speed);
		// The jump sound comes between 0.72 and 0.82 s after the drag: none during the next 0.7 s
		// wait, and one in the 0.1 s after it.
		Assert.DoesNotContain ("jump", play.run ("wait 0.7"));
		Assert.Contains ("sound jump", play.run ("wait 0.1"));
	}
	
	[Fact]
	public void a_touch_steers_when_mobile ()
	{
		play.boot (2, true);
		// With ismobile set, the drag leaves the player at x = -1, and only touches steer.
		play.run ("drag 100 100 300 100");
		Assert.Contains ("| player (-1.00, 0.00, 0.00)", host.state ());
		Assert.Equal ("sound move\nsound move\n", play.run ("touch 100 100 300 100"));
		Assert.Contains ("| player (1.00, 0.00, 0.00) right |", host.state ());
	}
	
	[Fact]
	public void the_track_runs_at_movespeed_and_stands_at_0 ()
	{
		play.boot (2);
		play.run ("wait 1");
		// Boot's frame gives -0.2, and the 50 frames of wait 1 add -10, which makes -10.20.
		Assert.Contains ("| track (0.00, 0.00, -10.20) |", host.state ());
		GameObject.Find ("track").GetComponent<TrackManager> ().moveSpeed = 0;
		play.run ("wait 1");
		Assert.Contains ("| track (0.00, 0.00, -10.20) |", host.state ());
	}
	
	[Fact]
	public void a_hurdle_crashes_and_the_guard_and_game_over_follow ()
	{
		play.boot (2);
		// Set true first, so the crash turning it false shows in the state.
		gamecontroler.paueme = true;
		Assert.Equal ("sound die\nsound die\nhavecollide\n", play.run ("hit hurdle1"));
		Assert.DoesNotContain (" pause ", host.state ());
		GameObject pizza = GameObject.Find ("pizza");
		Assert.Null (pizza.transform.parent);
		Assert.NotNull (pizza.GetComponent<Rigidbody> ());
		play.run ("wait 0.98");
		// The track is still at -0.20, where boot's single frame left it, so the crash stopped it
		// with no frame run.
		Assert.EndsWith ("| player (0.50, 0.00, 0.00) die | track (0.00, 0.00, -0.20) | guard (0.00, 0.00, -10.00) | label  | paueme False isgameover False", host.state ());
		play.run ("wait 0.02");
		Assert.Contains ("| guard (0.45, 0.00, -0.50) |", host.state ());
		play.run ("wait 0.98");
		Assert.EndsWith ("isgameover False", host.state ());
		play.run ("wait 0.02");
		// isgameover turns true 2 s after the hit, on the hundredth frame.
		Assert.EndsWith ("isgameover True", host.state ());
	}
	
	[Fact]
	public void entering_the_section_swaps_its_hurdle_3_s_later ()
	{
		play.boot (2);
		// At 2.98 s after entering, the section is unchanged; one frame later, at 3 s, it swaps.
		play.run ("enter", "wait 2.98");
		Assert.Contains (" section hurdle1 randum1 label ", host.state ());
		play.run ("wait 0.02");
		Assert.Contains (" section hurdle2 randum2 label ", host.state ());
	}
	
	[Fact]
	public void a_long_touch_writes_its_way_on_the_label_and_a_short_one_nothing ()
	{
		play.boot (2);
		play.run ("touch 100 100 100 300");
		Assert.Contains ("| label up |", host.state ());
		play.run ("touch 300 100 100 100");
		Assert.Contains ("| label left |", host.state ());
		play.run ("touch 100 100 140 60");
		Assert.Contains ("| label left |", host.state ());
	}
	
	[Fact]
	public void one_jump_a_second_and_no_lane_for_a_drag_down_or_diagonal ()
	{
		play.boot (2);
		Rigidbody rg = GameObject.Find ("player").GetComponent<Rigidbody> ();
		play.run ("drag 100 100 100 300", "wait 0.02");
		// Velocity is cleared so that a second jump would show; a drag up within the same second
		// leaves it zero.
		rg.velocity = new Vector3 ();
		play.run ("drag 100 100 100 300", "wait 0.02");
		Assert.Equal (new Vector3 (), rg.velocity);
		play.run ("wait 1", "drag 100 100 100 300", "wait 0.02");
		Assert.Equal (new Vector3 (0, 7, 0), rg.velocity);
		Assert.DoesNotContain ("sound move", play.run ("drag 100 300 100 100", "drag 100 100 300 300"));
		Assert.Contains ("| player (-1.00, 0.00, 0.00)", host.state ());
	}
	
	[Fact]
	public void after_a_crash_no_swipe_or_pending_run_acts_and_only_hurdles_crash ()
	{
		play.boot (2);
		string before = host.state ();
		// randum1 has no hurdle tag, so a hit with it prints nothing and changes no state.
		Assert.Equal ("", play.run ("hit randum1"));
		Assert.Equal (before, host.state ());
		play.run ("drag 100 100 300 100", "hit hurdle1", "wait 1");
		Assert.Equal ("", play.run ("drag 300 100 100 100"));
		Assert.Contains ("| player (2.50, 0.00, 0.00) die |", host.state ());
	}
}
