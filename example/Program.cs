// Plays the host's part: builds the two scenes, feeds the frames and the input typed on standard input, and prints what the screen and the speaker hold.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
public static class Program {
	/// <summary>
	/// Each command runs its own frame before the screen is shown. The loop ends at end of input or
	/// once a script sets Engine.quit through Application.Quit, and only the latter prints quit.
	/// </summary>
	public static void Main() {
		Start(0);
		Show();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			var said = Command(line);
			if (said != null) Console.WriteLine(said);
			Show();
		}
		if (Engine.quit) Console.WriteLine("quit");
	}
	// Loads a scene and runs its first frame.
	public static void Start(int level) {
		// Index 0 is the splash and 1 the game, so Load and Application.LoadLevel(int) pick a
		// scene by this order, while LoadLevel(string) looks the name up here.
		Engine.scenes = new (string, Action)[] { ("splash", Splash), ("game", Game) };
		Engine.Load(level);
		// This first frame runs Start on the new scripts, so the scene is set up before Show or
		// the first command.
		Engine.Frame(0.02f);
	}
	// Runs one command and the frame after it; returns what it could not do, or null.
	public static string Command(string line) {
		// RemoveEmptyEntries lets words be split by several spaces. An empty line leaves no w[0],
		// and the IndexOutOfRangeException becomes an unknown command.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string said = null;
		try {
			switch (w[0]) {
			case "wait":
				// The loop runs one frame fewer than the rounded count because the frame after the
				// switch adds the last one. For example, wait 2.9 gives 145 frames: 144 here and
				// one after. A time of 0.02 or less runs just that one frame.
				for (var i = 1; i < Math.Round(Number(w[1]) / 0.02f); i++) Engine.Frame(0.02f);
				break;
			// Find throws KeyNotFoundException for a name with no active object, and its message
			// is what the command returns.
			case "click": Find(w[1]).SendMessage("OnMouseDown"); break;
			case "axis": Input.axes[w[1]] = Number(w[2]); break;
			case "tilt": Input.acceleration.x = Number(w[1]); break;
			// Enum.Parse throws ArgumentException for any name but Escape, the only KeyCode, and
			// that is reported as an unknown command.
			case "press": Input.keys.Add(Enum.Parse<KeyCode>(w[1])); break;
			case "release": Input.keys.Remove(Enum.Parse<KeyCode>(w[1])); break;
			// Each object gets OnTriggerEnter with the other's collider, and nothing happens
			// unless both have enabled colliders.
			case "hit": Engine.Touch(Find(w[1]), Find(w[2])); break;
			default: said = "unknown command: " + line; break;
			}
		} catch (KeyNotFoundException e) {
			said = e.Message;
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			said = "unknown command: " + line;
		}
		// The frame runs even when the command failed, so every line typed moves time on by 0.02
		// seconds.
		Engine.Frame(0.02f);
		return said;
	}
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
	static GameObject Find(string name) => GameObject.Find(name) ?? throw new KeyNotFoundException("no " + name + " in the scene");
	static void Show() {
		Console.WriteLine("== " + Engine.scenes[Application.loadedLevel].name + ", volume " + AudioListener.volume);
		foreach (var o in Engine.objects) {
			var s = "  " + o.name + (o.activeSelf ? "" : " inactive");
			if (o.transform.rotation.x != 0) s += " turned " + o.transform.rotation.x;
			var text = o.GetComponent<TextMesh>();
			if (text != null) s += " \"" + text.text + "\"";
			var renderer = o.renderer;
			if (renderer != null) s += " " + renderer.material.color + (renderer.enabled ? "" : " hidden");
			if (o.GetComponent<AudioSource>()?.isPlaying == true) s += " playing";
			var animator = o.GetComponent<Animator>();
			if (animator != null) s += string.Concat(animator.floats.Select(f => " " + f.Key + "=" + f.Value));
			Console.WriteLine(s);
		}
	}
	static void Splash() {
		new GameObject("splash", typeof(redirect)).GetComponent<redirect>().Lev = "game";
		new GameObject("music", typeof(AudioSource), typeof(soundloop)).GetComponent<soundloop>().sou1 = new AudioClip { name = "music" };
		new GameObject("mute", typeof(Collider), typeof(stopsound)).GetComponent<stopsound>().bgtexture1 = new GameObject("overlay", typeof(Renderer));
	}
	static void Game() {
		var game = new GameObject("game", typeof(GameOn)).GetComponent<GameOn>();
		game.scoretext = new GameObject("score", typeof(TextMesh));
		game.highscoretext = new GameObject("highscore", typeof(TextMesh));
		game.gameover = new GameObject("gameover");
		new GameObject("start", typeof(Collider), typeof(StartGame));
		new GameObject("tunnel", typeof(Renderer), typeof(colorChange));
		var path = new GameObject("path", typeof(PathAnimation)).GetComponent<PathAnimation>();
		path.Ani1 = new GameObject("anim1", typeof(Animator)).GetComponent<Animator>();
		path.Ani2 = new GameObject("anim2", typeof(Animator)).GetComponent<Animator>();
		new GameObject("waves", typeof(wave));
		var spawner = new GameObject("spawner", typeof(CreateObstacle));
		var create = spawner.GetComponent<CreateObstacle>();
		create.roll = spawner;
		// Engine.Asset keeps these four out of the scene, so their scripts never run and Show
		// lists only their clones. Block alone keeps the Untagged tag.
		create.Obstacle = new[] { Prefab("block", "Untagged"), Prefab("bar", "obstacle"), Prefab("ring", "obstacle"), Prefab("fan", "obstacle") };
		new GameObject("player", typeof(Collider), typeof(Player), typeof(playerhit));
		new GameObject("hit", typeof(Collider));
		new GameObject("wall", typeof(Collider));
		new GameObject("escape", typeof(back));
		new GameObject("switch", typeof(soundchange));
		new GameObject("sound", typeof(Renderer), typeof(Collider), typeof(soundcontrol));
	}
	static GameObject Prefab(string name, string tag) {
		var o = Engine.Asset(name);
		o.tag = tag;
		o.AddComponent<Obstacle>();
		o.AddComponent<Collider>();
		return o;
	}
}
