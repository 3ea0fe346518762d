using UnityEngine;
using Xunit;

public class gametests {
	
	[Fact]
	public void the_track_runs_at_movespeed_and_stands_at_0 ()
	{
		Engine.reset ();
		TrackManager tm = new GameObject ("track").AddComponent<TrackManager> ();
		tm.moveSpeed = 10;
		for (int i = 0; i < 50; i++)
			Engine.frame ();
		Assert.Equal ("(0.00, 0.00, -10.00)", tm.transform.position.ToString ());
		tm.moveSpeed = 0;
		Engine.frame ();
		Assert.Equal ("(0.00, 0.00, -10.00)", tm.transform.position.ToString ());
	}
}
