// Stand-in for the Unity engine: the scene, the frame loop that the start drives, and the engine's static services.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
namespace UnityEngine {
public static class Engine {
	// The scenes in build order, each with what builds it.
	public static (string name, Action build)[] scenes;
	public static List<GameObject> objects = new List<GameObject>();
	public static bool quit;
	internal static List<GameObject> dying = new List<GameObject>();
	internal static int next = -1;
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	public static void Load(int level) {
		objects.RemoveAll(o => !o.kept);
		Application.loadedLevel = level;
		scenes[level].build();
	}
	// An object that is not in the scene, as a prefab is.
	public static GameObject Asset(string name) {
		var o = new GameObject(name);
		objects.Remove(o);
		return o;
	}
	public static void Frame(float deltaTime) {
		Time.deltaTime = deltaTime;
		var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		// Each step runs once per frame, so FixedUpdate gets one call per frame, unlike Unity,
		// which runs it on a fixed timestep. Awake and OnEnable are never called here.
		foreach (var step in new[] { "Start", "FixedUpdate", "Update" })
			foreach (var s in scripts)
				if (s.gameObject.activeSelf && (step != "Start" || started.Add(s))) s.Call(step);
		objects.RemoveAll(dying.Contains);
		dying.Clear();
		var level = next;
		next = -1;
		if (level >= 0) Load(level);
	}
	public static void Touch(GameObject a, GameObject b) {
		Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
		if (ca?.enabled != true || cb?.enabled != true) return;
		a.SendMessage("OnTriggerEnter", cb);
		b.SendMessage("OnTriggerEnter", ca);
	}
}
public class Application {
	public static int loadedLevel;
	public static void LoadLevel(int index) => Engine.next = index;
	public static void LoadLevel(string name) => LoadLevel(Array.FindIndex(Engine.scenes, s => s.name == name));
	public static void Quit() {
		PlayerPrefs.Save();
		Engine.quit = true;
	}
}
public class PlayerPrefs {
	static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
	static Dictionary<string, float> prefs = File.Exists(file)
		? File.ReadAllLines(file).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
		: new Dictionary<string, float>();
	public static float GetFloat(string key) => prefs.TryGetValue(key, out var value) ? value : 0;
	public static void SetFloat(string key, float value) => prefs[key] = value;
	public static void Save() => File.WriteAllLines(file, prefs.Select(p => p.Key + " " + p.Value.ToString(CultureInfo.InvariantCulture)));
	public static void DeleteAll() {
		prefs.Clear();
		Save();
	}
}
public class Resources {
	public static Object Load(string path, Type systemTypeInstance) =>
		File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab")) ? Engine.Asset(Path.GetFileName(path)) : null;
}
public class Time {
	public static float deltaTime;
}
public class Random {
	static System.Random random = new System.Random();
	public static int Range(int min, int max) => random.Next(min, max);
	public static float Range(float min, float max) => min + (max - min) * random.Next(1000001) / 1000000f;
}
public enum KeyCode { Escape }
public class Input {
	public static Dictionary<string, float> axes = new Dictionary<string, float>();
	public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
	public static Vector3 acceleration;
	/// <summary>
	/// The typed value comes back at once, unlike Unity, which eases keyboard axes toward it.
	/// </summary>
	public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	public static bool GetKey(KeyCode key) => keys.Contains(key);
}
public class Debug {
	public static void Log(object message) => Console.Error.WriteLine(message);
}
public class Screen {
	public static int sleepTimeout;
}
public class SleepTimeout {
	public const int NeverSleep = -1;
}
public class AudioListener {
	public static float volume = 1;
}
}
