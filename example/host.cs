using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the scripts: builds each scene's objects and wires their fields as the
/// scene files would, turns a command into input, messages and frames, and tells the state.
/// </summary>
public static class host {
	
	/// <summary>
	/// Kept from boot so that scene 2 still gets the player's ismobile flag when a level load
	/// builds it later.
	/// </summary>
	static bool mobile;
	
	public static void boot (int scene, bool ismobile)
	{
		mobile = ismobile;
		Engine.reset ();
		Engine.build = build;
		Engine.load (scene);
		// load has already run Start, so this frame adds the first Update and any call due by 0.02
		// s.
		Engine.frame ();
	}
	
	static T add<T> (string name) where T : Component, new() => new GameObject (name).AddComponent<T> ();
	static AudioClip sound (string name) => new AudioClip { name = name, length = 0.5f };
	static AnimationClip anim (string name) => new AnimationClip { name = name };
	
	static Transform point (string name, float x, float z)
	{
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, 0, z);
		return o.transform;
	}
	
	static void build (int scene)
	{
		// Scene 0 builds the menu, 1 the story, and any other number the game.
		if (scene == 0) {
			menucontroler m = add<menucontroler> ("menucontroler");
			m.exitbox = new GameObject ("exitbox");
			m.settingbox = new GameObject ("settingbox");
			m.menubox = new GameObject ("menubox");
			m.soundon = new GameObject ("soundon");
			m.soundoff = new GameObject ("soundoff");
			m.crash1 = sound ("crash1");
		} else if (scene == 1) {
			prelevel p = add<prelevel> ("prelevel");
			p.story1 = new GameObject ("story1");
			p.story2 = new GameObject ("story2");
			p.story3 = new GameObject ("story3");
		} else {
			pcswipe p = add<pcswipe> ("player");
			p.gameObject.tag = "Player";
			// Starts on leftpoint's x of -1, so a rightward drag moves the player to rightpoint at
			// x = 1.
			p.transform.position = new Vector3 (-1, 0, 0);
			p.gameObject.AddComponent<Rigidbody> ();
			p.gameObject.AddComponent<AudioSource> ();
			p.gameObject.AddComponent<Collider> ();
			p.pw = p;
			p.ismobile = mobile;
			p.playermodel = add<Animation> ("playermodel").gameObject;
			p.guard = add<Animation> ("guard").transform;
			p.guard.position = new Vector3 (0, 0, -10);
			p.leftpoint = point ("leftpoint", -1, 0);
			p.rightpoint = point ("rightpoint", 1, 0);
			p.guardpoint = point ("guardpoint", 0, -5);
			p.pause = new GameObject ("pause");
			p.pizza = new GameObject ("pizza");
			// A crash clears this parent and gives the pizza a Rigidbody, as the game tests check.
			p.pizza.transform.parent = p.transform;
			p.movesound = sound ("move");
			p.upsound = sound ("jump");
			p.diesound = sound ("die");
			p.downanim = anim ("down");
			p.upanim = anim ("up");
			p.leftanim = anim ("left");
			p.rightanim = anim ("right");
			p.runanim = anim ("run");
			p.dieanim = anim ("die");
			p.guradanim = anim ("guard");
			p.tm = add<TrackManager> ("track");
			// At 10 units a second and a 0.02 s step, the track moves 0.2 along z each frame.
			p.tm.moveSpeed = 10;
			randumtrackone r = add<randumtrackone> ("section");
			// Only these two carry the hurdle tag; a hit with randum1 changes nothing in the
			// tests.
			r.hurdle1 = new GameObject ("hurdle1") { tag = "hurdle" };
			r.hurdle2 = new GameObject ("hurdle2") { tag = "hurdle" };
			r.randum1 = new GameObject ("randum1");
			r.randum2 = new GameObject ("randum2");
			r.randum2.SetActive (false);
			swipecontrol s = add<swipecontrol> ("label");
			s.t = s.gameObject.AddComponent<Text> ();
			// A touch from (100, 100) to (140, 60) moves 40 on each axis, under both limits, so
			// the label is left unchanged.
			s.minSwipeDistX = 50;
			s.minSwipeDistY = 50;
		}
	}
	
	/// <summary>
	/// One command, as the README's table says.
	/// </summary>
	public static void command (string line)
	{
		// A blank line returns here, so no frame passes.
		string[] a = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return;
		// Reads a[i] and a[i+1] as an x, y pair with invariant culture, so a decimal point parses
		// the same under any locale.
		Vector2 at (int i) => new Vector2 (float.Parse (a[i], CultureInfo.InvariantCulture), float.Parse (a[i + 1], CultureInfo.InvariantCulture));
		// Null outside the game scene; only hit and enter use it.
		GameObject player = GameObject.Find ("player");
		switch (a[0]) {
		case "key":
			// The key holds for one frame, because frame clears Input at its end.
			Input.key = Enum.Parse<KeyCode> (a[1]);
			Engine.frame ();
			break;
		case "drag":
			// A drag spans two frames, so button down and button up are seen in separate frames.
			Input.mouseDown = true;
			Input.mousePosition = new Vector3 (at (1).x, at (1).y, 0);
			Engine.frame ();
			Input.mouseUp = true;
			Input.mousePosition = new Vector3 (at (3).x, at (3).y, 0);
			Engine.frame ();
			break;
		case "touch":
			Input.touches = new[] { new Touch { position = at (1), phase = TouchPhase.Began } };
			Engine.frame ();
			Input.touches = new[] { new Touch { position = at (3), phase = TouchPhase.Ended } };
			Engine.frame ();
			break;
		case "hit":
			// Delivered at once with no frame; the named object must be active, or the Collision
			// carries null.
			player.SendMessage ("OnCollisionEnter", new Collision { gameObject = GameObject.Find (a[1]) });
			break;
		case "enter":
			GameObject.Find ("section").SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
			break;
		case "wait":
			// Rounds rather than truncates, so a quotient just under a whole number still gives
			// that many frames; wait 1 is 50 frames.
			for (int n = (int) Math.Round (float.Parse (a[1], CultureInfo.InvariantCulture) / Engine.step); n > 0; n--)
				Engine.frame ();
			break;
		default:
			(GameObject.Find ("menucontroler") ?? GameObject.Find ("prelevel")).SendMessage (a[0]);
			Engine.frame ();
			break;
		}
	}
	
	/// <summary>
	/// The active objects and whether audio is paused; in the game also the player, the clip that
	/// playermodel plays, the track, the guard, the label and the game state.
	/// </summary>
	public static string state ()
	{
		// Active object names in creation order, then AudioListener.pause.
		string s = string.Join (" ", Engine.objects.Where (o => o.activeSelf).Select (o => o.name)) + " | paused " + AudioListener.pause;
		GameObject player = GameObject.Find ("player");
		if (player != null)
			s += " | player " + player.transform.position + " " + GameObject.Find ("playermodel").GetComponent<Animation> ().playing
				+ " | track " + GameObject.Find ("track").transform.position + " | guard " + GameObject.Find ("guard").transform.position
				+ " | label " + GameObject.Find ("label").GetComponent<Text> ().text
				+ " | paueme " + gamecontroler.paueme + " isgameover " + gamecontroler.isgameover;
		return s;
	}
}
