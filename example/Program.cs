// The start: plays the host's part with blank placeholder scenes (no art) holding the objects that
// the scripts look up by name, and reads typed input, one command a line, a frame each.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Stands in for the engine's side of the game: it builds each scene from code, turns every typed
/// command into one or more host frames, and answers each command with a status line.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Start has to come first, because every command looks up objects in the scene that
		// Host.Load(0) builds.
		Start();
		Run(Console.In, Console.Out);
	}

	/// <summary>
	/// Stops at the end of input, or once a script has called Application.Quit, which sets
	/// Host.quit.
	/// </summary>
	public static void Run(TextReader input, TextWriter output)
	{
		string line;
		while (!Host.quit && (line = input.ReadLine()) != null) output.WriteLine(Do(line));
	}

	/// <summary>Registers the scenes and loads the main menu.</summary>
	public static void Start()
	{
		// Reset lets the tests call Start once per test as a fresh run. Scene indices follow the
		// order of the AddScene calls: MainMenu is 0, Level1 to Level20 are 1 to 20, and About is
		// 21, so a level's number equals Application.loadedLevel.
		Host.Reset();
		Host.AddScene("MainMenu", MainMenu);
		for (int n = 1; n <= 20; n++) Host.AddScene("Level" + n, Level);
		Host.AddScene("About", () => new GameObject("PlaneAbout", typeof(Collider), typeof(AboutButtons)));
		Host.Load(0);
	}

	static void MainMenu()
	{
		// global:: is needed because, inside this class, the bare name MainMenu means the method,
		// not the script type.
		new GameObject("MainMenu", typeof(global::MainMenu));
		for (int n = 1; n <= 20; n++) MenuButton("but" + n);
		MenuButton("AboutBut");
		MenuButton("RESETSC");
		MenuButton("EXIT");
	}

	static void MenuButton(string name)
	{
		new GameObject(name, typeof(Renderer), typeof(Collider), typeof(MainMenuButtons));
	}

	static GameObject Place(string name, float x, float y, float z, params Type[] components)
	{
		GameObject o = new GameObject(name, components);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static void Level()
	{
		// All of these scripts sit on the one Player object, so a hit sends OnTriggerEnter to each
		// of them.
		GameObject player = Place("Player", 0, 0.5f, 0, typeof(Rigidbody), typeof(Renderer), typeof(Collider), typeof(AudioSource),
			typeof(GameController), typeof(PlayerController), typeof(Pinball), typeof(ButtonAnimation));
		// The stick command moves this Joystick, which PlayerController holds as TP.
		player.GetComponent<PlayerController>().TP = new GameObject("Joystick", typeof(Joystick)).GetComponent<Joystick>();
		new GameObject("GamePause", typeof(GamePause));
		new GameObject("CameraPivot", typeof(CameraController));
		Place("Camera", 0, 5, 10);
		Place("bottomObj", 0, 5, -10);
		Place("leftObj", -10, 5, 0);
		Place("frontObj", 0, 5, 10);
		Place("rightObj", 10, 5, 0);
		Place("EndGameObj", 0, 12, 30);
		foreach (string name in new[] { "jReset", "jCamLeft", "jCamRight" }) new GameObject(name, typeof(GUITexture));
		foreach (string name in new[] { "ScoreText", "TotalScore", "LevelNumber" }) new GameObject(name, typeof(GUIText));
		foreach (string name in new[] { "arrowXn", "arrowXp", "arrowYn", "arrowYp" }) new GameObject(name, typeof(Renderer));
		Place("DeathPlane", 0, -20, 0, typeof(Collider));
		Place("Paper_mat", 5, 0.5f, 0, typeof(Renderer), typeof(Collider));
		Place("Default_mat", -5, 0.5f, 0, typeof(Renderer), typeof(Collider));
		new GameObject("glow_paper", typeof(ParticleSystem));
		new GameObject("glow_default", typeof(ParticleSystem));
		foreach (string name in new[] { "jmp", "jmpZnegative", "jmpZnegativeMedium", "pinballPositiveX", "pinballNegativeX",
			"pinballNegativeZ", "pinballPositiveZ", "ChamferBox008" }) new GameObject(name, typeof(Collider));
		for (int n = 1; n <= 2; n++)
		{
			Place("pickup" + n, 2 * n, 0.5f, 4, typeof(Renderer), typeof(Collider)).tag = "scores";
			new GameObject("pickup" + n + "glow", typeof(ParticleSystem));
		}
		new GameObject("gear", typeof(Animation));
		new GameObject("Water", typeof(Renderer), typeof(AnimatedTextureUV));
		Place("Goal", 0, 0.5f, 25, typeof(Collider), typeof(EndOfLevel));
	}

	/// <summary>
	/// Invariant culture makes 0.02 parse the same in any locale. Bad text throws FormatException,
	/// which Do returns as its reply, with no frame run.
	/// </summary>
	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>Runs one typed command for a frame and tells the state after it.</summary>
	public static string Do(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = w.Length > 0 ? w[0] : "";
		Action events = null;
		int frames = 1;
		try
		{
			// The name and the argument count form one key, so a known command with the wrong
			// count, such as wait with no number, also answers unknown command.
			switch (command + "/" + (w.Length - 1))
			{
			case "click/1":
				GameObject clicked = Found(w[1]);
				// Found runs now, so an unknown name fails before any frame. The message itself
				// waits for the frame's event slot, after the physics step and before Update.
				events = () => clicked.SendMessage("OnMouseDown");
				break;
			// Mouse, touch and key input last one frame, because the host clears them at its end.
			// Axes and the stick hold until they are set again.
			case "mouse/2": Host.MouseUp(new Vector3(Number(w[1]), Number(w[2]), 0)); break;
			case "touch/2": Host.TouchBegan(new Vector2(Number(w[1]), Number(w[2]))); break;
			case "key/1": Host.KeyDown(w[1]); break;
			case "axis/2": Host.SetAxis(w[1], Number(w[2])); break;
			case "stick/2":
				Found("Joystick").GetComponent<Joystick>().position = new Vector2(Number(w[1]), Number(w[2]));
				break;
			case "hit/1":
				GameObject ball = Found("Player"), other = Found(w[1]);
				events = () =>
				{
					// A disabled collider takes no hit, so the tests' second hit on pickup1 leaves
					// the score at 80.
					if (!ball.collider.enabled || !other.collider.enabled) return;
					ball.SendMessage("OnTriggerEnter", other.collider);
					other.SendMessage("OnTriggerEnter", ball.collider);
				};
				break;
			// Seconds become frames of Host.step: wait 0.1 gives 5 frames and wait 2 gives 100.
			// Wait 0.01 gives 0.5, which Math.Round takes to 0, and Max raises it to 1.
			case "wait/1": frames = Math.Max(1, (int)Math.Round(Number(w[1]) / Host.step)); break;
			default: return "unknown command: " + line;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException)
		{
			return e.Message;
		}
		// Only the first frame carries the events. The rest are plain, and they stop early if a
		// script quits.
		Host.Frame(events);
		for (int n = 1; n < frames && !Host.quit; n++) Host.Frame();
		return Status();
	}

	static GameObject Found(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null) throw new ArgumentException("no object " + name + " in this scene");
		return o;
	}

	static string Status()
	{
		GameObject ball = GameObject.Find("Player");
		// The ball field shows - when the scene has no Player, as in the menu.
		return string.Format(CultureInfo.InvariantCulture, "scene {0} {1} | campos {2} | score {3} | paused {4} | complete {5} | ball {6}{7}",
			Application.loadedLevel, Application.loadedLevelName, CameraController.campos, GameController.tempScore,
			GamePause.GamePaused, EndOfLevel.LevelComplete, ball == null ? "-" : ball.transform.position.ToString(), Host.quit ? " | quit" : "");
	}
}
