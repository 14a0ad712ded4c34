// The host's part: what the Unity player does around the game's scripts. It sets the screen, the
// platform, the saved preferences and the random seed, loads level 0, runs the frame loop at a fixed
// step, feeds input from commands, and prints what happens, each line after the game time.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Start must run once before any Run call; after that, each Run either prints something or
/// advances the engine by whole STEP frames through Frame.
/// </summary>
public class Host
{
	/// <summary>
	/// One frame of game time. Wait turns seconds into a frame count with it, so 2 seconds become
	/// 60 frames.
	/// </summary>
	public const float STEP = 1f / 30f;

	readonly TextWriter output;
	/// <summary>
	/// Game time at which the next status line is due. It starts at 1 and grows by exactly 1 per
	/// print, so status lines fall on whole seconds.
	/// </summary>
	float nextStatus = 1f;

	public Host(TextWriter output)
	{
		this.output = output;
	}

	/// <summary>Options: --prefs FILE (game.prefs by default), --screen WxH (1280x720), --platform desktop|touch, --seed N.</summary>
	public void Start(string[] args)
	{
		string prefs = "game.prefs";
		int width = 1280, height = 720;
		bool touch = false;
		// Options are read in name/value pairs. A last name without a value is skipped by the
		// bound, and an unknown name throws before anything is set up.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			string v = args[i + 1];
			if (args[i] == "--prefs") prefs = v;
			else if (args[i] == "--screen")
			{
				// "800x600" splits into "800" and "600". A value without an 'x' or with
				// non-numbers throws.
				string[] wh = v.Split('x');
				width = int.Parse(wh[0]);
				height = int.Parse(wh[1]);
			}
			else if (args[i] == "--platform") touch = v == "touch";
			else if (args[i] == "--seed") UnityEngine.Random.seed = int.Parse(v);
			else throw new ArgumentException("unknown option " + args[i]);
		}
		Screen.SetResolution(width, height, true);
		// The touch choice maps to Android, which LoopHandler.Awake counts as a touch platform;
		// desktop maps to a Linux player.
		Application.platform = touch ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		// Prefs are loaded before any level, so scripts that read PlayerPrefs when they wake see
		// the saved values.
		PlayerPrefs.Load(prefs);
		Engine.viewOffset = new Vector3(0f, 112f, 0f);
		Engine.viewHalfSize = new Vector2(100f, 100f);
		// Both hooks are in place before LoadLevel, so the first level's events and spawns are
		// printed too.
		Engine.onEvent = Print;
		Engine.onInstantiate = Spawned;
		Levels.Register();
		Application.LoadLevel(0);
	}

	public void Print(string line)
	{
		// Prefixes the game time with two decimals in invariant culture, as in "[12.33] spawn
		// ...".
		output.WriteLine("[" + Time.time.ToString("F2", CultureInfo.InvariantCulture) + "] " + line);
	}

	/// <summary>
	/// With the layer numbers from Levels, these are the weapon, enemy, flea, brick, ball, seeker,
	/// bonus and drone layers. The player, vulcan, shield line, enemy shot and default layers give
	/// no spawn line.
	/// </summary>
	static bool Reported(int layer) { return layer == 10 || layer == 26 || layer == 31 || (layer >= 11 && layer <= 13) || layer == 16 || (layer >= 18 && layer <= 30 && layer != 26); }

	void Spawned(GameObject go)
	{
		bool report = Reported(go.layer);
		// Direct children count too, so a container on the default layer, such as a tweened enemy
		// whose enemy sits on a child, is still reported.
		foreach (Transform child in go.transform) report |= Reported(child.gameObject.layer);
		if (!report) return;
		Vector3 p = go.transform.position;
		// "(Clone)" is dropped so the printed name is the prefab's own; the position has one
		// decimal.
		Print(string.Format(CultureInfo.InvariantCulture, "spawn {0} {1:F1} {2:F1}", go.name.Replace("(Clone)", ""), p.x, p.y));
	}

	public void Status()
	{
		// Without a player transform, x prints as "-".
		Transform ship = StageHandler.playerTransform;
		Print(string.Format(CultureInfo.InvariantCulture,
			"status state={0}/{1} stage={2} wave={3} score={4}/{5} shield={6} vulcan={7} drones={8} enemies={9} bonuses={10} x={11} paused={12}",
			LoopHandler.loopMainState, LoopHandler.loopSubState, StageHandler.stageState, StageHandler.currentWave, ScoreHandler.currentScore,
			StageHandler.stageTotalScore, PlayerHandler.shieldLife, PlayerHandler.vulcanLevel, PlayerHandler.droneNumber,
			EnemyGenerator.currentLiveEnemyCount, BonusGenerator.currentLiveBonusCount, ship != null ? ship.position.x.ToString("F1", CultureInfo.InvariantCulture) : "-",
			LoopHandler.gameInPause ? 1 : 0));
	}

	/// <summary>What the screen would show: its ratio, the camera, the backgrounds and the joysticks.</summary>
	public void View()
	{
		string line = string.Format(CultureInfo.InvariantCulture, "view screen={0}x{1} ar={2:F4} tablet={3}",
			Screen.width, Screen.height, LoopHandler.deviceScreenAR, LoopHandler.isTablet ? 1 : 0);
		if (Camera.main != null)
			line += string.Format(CultureInfo.InvariantCulture, " camera={0:F1},{1:F1}", Camera.main.transform.position.x, Camera.main.transform.position.y);
		// Only the first StageHandler found is described.
		UnityEngine.Object[] stages = UnityEngine.Object.FindObjectsOfType(typeof(StageHandler));
		if (stages.Length > 0)
		{
			var stage = (StageHandler)stages[0];
			Renderer vortex = stage.bgVortexCylinderRenderer;
			line += string.Format(CultureInfo.InvariantCulture, " universe={0:F0} {1} nebula={2:F1} {3} z0={4:F2} vortex={5}",
				stage.bgStaticUniverseRenderer.transform.localScale.x, Rgba(stage.bgStaticUniverseRenderer.material.color),
				stage.bgNebulaPlaneRenderer.transform.localScale.x, Rgba(stage.bgNebulaPlaneRenderer.material.color),
				stage.bgNebulaPlaneRenderer.GetComponent<MeshFilter>().mesh.vertices[0].z,
				vortex.gameObject.active ? vortex.material.color.a.ToString("F3", CultureInfo.InvariantCulture) : "off");
		}
		foreach (Joystick j in UnityEngine.Object.FindObjectsOfType(typeof(Joystick)))
		{
			Rect r = j.GetComponent<GUITexture>().pixelInset;
			line += string.Format(CultureInfo.InvariantCulture, " joystick{0}={1:F0},{2:F0},{3:F0}x{4:F0}", j.stickType, r.x, r.y, r.width, r.height);
		}
		Print(line);
	}

	static string Rgba(Color c)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:F2},{1:F2},{2:F2},{3:F2})", c.r, c.g, c.b, c.a);
	}

	/// <summary>Runs the loop for that much game time, printing the status line every second.</summary>
	public void Wait(float seconds)
	{
		// Rounds to whole frames: 1 second runs 30 frames, while 0.01 second rounds to 0 and runs
		// none.
		for (int n = (int)Math.Round(seconds / STEP); n > 0; n--) Frame();
	}

	void Frame()
	{
		Engine.Step(STEP);
		// The 1E-4 slack lets a sum of thirty 1/30 steps that lands just under 1.0 still count as
		// one second.
		if (Time.time + 1E-4f < nextStatus) return;
		// Adds 1 instead of restarting from Time.time, so the schedule does not drift. At most one
		// status line is printed per frame.
		nextStatus += 1f;
		Status();
	}

	/// <summary>Runs one command; false on quit.</summary>
	public bool Run(string line)
	{
		// A null separator array splits on any whitespace, so extra spaces between words do no
		// harm.
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with '#' are skipped and keep the loop going.
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0])
		{
		case "wait":
			Wait(float.Parse(w[1], CultureInfo.InvariantCulture));
			break;
		case "key":
			// The name must match a KeyCode member, such as "Alpha1", or Enum.Parse throws. The
			// single frame after the press lets scripts see it as a key-down.
			Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			Frame();
			break;
		case "axis":
			Input.SetAxis(w[1], float.Parse(w[2], CultureInfo.InvariantCulture));
			break;
		case "mouse":
			// "mouse up" releases at the current position; "mouse 10 20" presses at (10, 20).
			Input.SetMouse(w[1] != "up", w[1] == "up" ? Input.mousePosition : new Vector3(Num(w[1]), Num(w[2]), 0f));
			break;
		case "touch":
			Input.SetTouch(w[1] != "up", w[1] == "up" ? Vector2.zero : new Vector2(Num(w[1]), Num(w[2])));
			break;
		case "status":
			Status();
			break;
		case "view":
			View();
			break;
		case "quit":
			return false;
		default:
			// An unknown command is printed rather than thrown, so the session goes on.
			Print("unknown command " + w[0]);
			break;
		}
		return true;
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
}
