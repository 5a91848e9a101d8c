// The host: does the engine's part for the game's scripts. It builds each scene, runs the frames
// (60 a second) and hands in the input that the commands on standard input ask for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Name of the scene last built; it is set inside Engine.buildScene, so loads started by the
	/// game's scripts update it too, and Status prints it.
	/// </summary>
	static string scene;

	static void Main(string[] args)
	{
		// Invariant culture makes F parse "0.5" with a dot and makes V and ToString("F1") print
		// dots, whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The hook must be set before the first build, because Engine.LoadLevel calls it for every
		// later scene change.
		Engine.buildScene = name => { scene = name; Scenes.Build(name); };
		Engine.buildScene(args.Length > 0 ? args[0] : "SelectLanguage");
		string line;
		// Commands are read until input ends or a script sets Application.quitting, and each
		// command is followed by one status line.
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			// Runs of spaces count as one separator, so a blank or all-space line gives no words
			// and is skipped.
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			Run(w);
			Console.WriteLine(Status());
		}
	}

	/// <summary>
	/// Parses coordinates and seconds in invariant format, for example "2.5".
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Run(string[] w)
	{
		// The words after the command are joined back together, so a name with a space such as
		// "Main Camera" reaches Find whole.
		string rest = string.Join(" ", w.Skip(1));
		switch (w[0])
		{
			case "click":
				GameObject target = Find(rest);
				// Both messages go straight to the named object in one frame, with no ray cast, so
				// the object does not need a collider.
				if (target != null) Engine.Frame(() => { target.SendMessage("OnMouseDown"); target.SendMessage("OnMouseUp"); });
				break;
			case "mouse":
				Input.mouse = new Vector3(F(w[1]), F(w[2]), 0);
				// The ray is cast once, before both frames. On a miss, hit.transform stays null,
				// and the ?. turns both frames into plain frames.
				Physics.Raycast(Camera.main.ScreenPointToRay(Input.mouse), out RaycastHit hit, float.MaxValue);
				Engine.Frame(() => hit.transform?.gameObject.SendMessage("OnMouseDown"));
				// mouseUp is true only during the second frame, so a script polling it in Update
				// sees the release exactly once.
				Input.mouseUp = true;
				Engine.Frame(() => hit.transform?.gameObject.SendMessage("OnMouseUp"));
				Input.mouseUp = false;
				break;
			case "tap":
				var at = new Vector2(F(w[1]), F(w[2]));
				Touches(new Touch { position = at, phase = TouchPhase.Began });
				Touches(new Touch { position = at, phase = TouchPhase.Ended });
				break;
			case "swipe":
				Vector2 from = new Vector2(F(w[1]), F(w[2])), to = new Vector2(F(w[3]), F(w[4]));
				Touches(new Touch { position = from, phase = TouchPhase.Began });
				// The Moved frame carries the whole move as deltaPosition, for example swipe 100
				// 300 400 300 gives (300, 0).
				Touches(new Touch { position = to, deltaPosition = to - from, phase = TouchPhase.Moved });
				Touches(new Touch { position = to, phase = TouchPhase.Ended });
				break;
			case "pinch":
				// Two fingers move D pixels further apart, from at least 200 pixels apart.
				float d = F(w[1]), apart = 200 + Math.Abs(d);
				// For d = 100: apart = 300, the fingers sit at x 440 and 840, and subtracting each
				// delta puts them before at 490 and 790. The gap goes from 300 to 400, centred on
				// x 640. For d = -100 it goes from 300 to 200.
				Touches(new Touch { position = new Vector2(640 - (apart + d) / 2, 360), deltaPosition = new Vector2(-d / 2, 0), phase = TouchPhase.Moved },
					new Touch { position = new Vector2(640 + (apart + d) / 2, 360), deltaPosition = new Vector2(d / 2, 0), phase = TouchPhase.Moved });
				break;
			case "key":
				// Enum.Parse takes KeyCode names case-sensitively, and the key is down for exactly
				// one frame.
				Input.key = Enum.Parse<KeyCode>(w[1]);
				Engine.Frame(null);
				Input.key = null;
				break;
			case "wait":
				// Seconds become frames at 60 a second, rounded, so "wait 0.5" runs 30 frames. A
				// script quitting ends the wait early.
				for (int i = (int)Math.Round(F(w[1]) * 60); i > 0 && !Application.quitting; i--) Engine.Frame(null);
				break;
			case "show":
				Show(rest);
				break;
			case "pref":
				// A value that parses as an integer is stored with SetInt, so GetInt can read it.
				// Any other value is stored as a string, and a key alone prints the stored value.
				if (w.Length > 2 && int.TryParse(w[2], out int number)) PlayerPrefs.SetInt(w[1], number);
				else if (w.Length > 2) PlayerPrefs.SetString(w[1], w[2]);
				else if (!PlayerPrefs.HasKey(w[1])) Console.WriteLine(w[1] + " is not set");
				else Console.WriteLine(w[1] + "=" + PlayerPrefs.prefs[w[1]]);
				break;
			default:
				Console.WriteLine("unknown command " + w[0]);
				break;
		}
	}

	static void Touches(params Touch[] touches)
	{
		// The touches last exactly one frame, then the list is emptied so later frames see no
		// touch.
		Input.touchList = touches;
		Engine.Frame(null);
		Input.touchList = new Touch[0];
	}

	// NAME, or NAME#N for the N-th live object of that name.
	static GameObject Find(string name)
	{
		// "Cube1#3" is the third live Cube1 and plain "Cube1" is the first, counted in
		// FindObjectsOfType order. A count of 0 or less finds nothing.
		string[] parts = name.Split('#');
		int n = parts.Length > 1 ? int.Parse(parts[1]) : 1;
		GameObject found = ((GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject))).Where(g => g.name == parts[0]).ElementAtOrDefault(n - 1);
		if (found == null) Console.WriteLine(name + " not found");
		return found;
	}

	/// <summary>
	/// Up to three decimals with trailing zeros dropped, so 1.5 prints as "1.5" and 2 as "2".
	/// </summary>
	static string V(Vector3 v) { return $"({v.x:0.###}, {v.y:0.###}, {v.z:0.###})"; }

	static void Show(string name)
	{
		GameObject g = Find(name);
		if (g == null) return;
		var parts = new List<string> { name, "place=" + V(g.transform.position), "turn=" + V(g.transform.rotation.eulerAngles), "scale=" + V(g.transform.localScale) };
		TextMesh mesh = g.GetComponent<TextMesh>();
		// Newlines in the text are printed as \n so that each show stays on one output line.
		if (mesh != null) parts.Add("text=\"" + mesh.text?.Replace("\n", "\\n") + "\"" + (mesh.font != null ? " font=" + mesh.font.name : ""));
		GUIText guiText = g.GetComponent<GUIText>();
		if (guiText != null) parts.Add("text=\"" + guiText.text + "\"");
		Renderer renderer = g.GetComponent<Renderer>();
		if (renderer != null && renderer.material != null) parts.Add("material=" + renderer.material.name);
		AudioSource sound = g.GetComponent<AudioSource>();
		if (sound != null) parts.Add("sound=" + (sound.isPlaying ? "playing" : "stopped"));
		ParticleSystem particles = g.GetComponent<ParticleSystem>();
		if (particles != null) parts.Add("particles=" + (particles.isPlaying ? "playing" : "stopped") + " time=" + particles.time.ToString("F1"));
		if (g.transform.childCount > 0) parts.Add("children=" + string.Join(",", Enumerable.Range(0, g.transform.childCount).Select(i => g.transform.GetChild(i).name)));
		Console.WriteLine(string.Join(" ", parts));
	}

	static string Status()
	{
		string status = "scene=" + scene;
		if (scene == "Game")
			status += $" state={GameLoop.gameState} menu={GameLoop.inGameMenuState} level={GameLoop.curLevel} score={GameLoop.score} table={GameLoop.numOfCubesOnTable} slots={(Slot.slots == null ? 0 : Slot.slots.Count(s => s != null))}";
		return status;
	}
}
