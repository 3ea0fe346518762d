using System;
using System.IO;
using Xunit;

// The engine stand-in and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs the example's scenes as a user would, and returns what each run of commands printed.
/// </summary>
static class play {
	
	static StringWriter output = new StringWriter ();
	
	public static string boot (int scene, bool mobile = false)
	{
		menucontroler.isaudio = false;
		gamecontroler.paueme = false;
		gamecontroler.isgameover = false;
		Console.SetOut (output);
		output.GetStringBuilder ().Clear ();
		host.boot (scene, mobile);
		return output.ToString ();
	}
	
	public static string run (params string[] commands)
	{
		output.GetStringBuilder ().Clear ();
		foreach (string c in commands)
			host.command (c);
		return output.ToString ();
	}
}
