using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time, each from an empty scene and empty prefs.
public class GameTests {
	public GameTests() {
		Engine.objects.Clear();
		Engine.quit = false;
		Input.axes.Clear();
		Input.keys.Clear();
		Input.acceleration = Vector3.zero;
		PlayerPrefs.DeleteAll();
		wave.b = 0;
		stopsound.soundCount = 0;
	}
	static void Run(params string[] lines) {
		foreach (var line in lines) Assert.Null(Program.Command(line));
	}
	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	static string[] Clones() => Engine.objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name).ToArray();
	static void Play() {
		Program.Start(1);
		Run("click start");
	}
	static void Crash() => Run("wait 5.1", "hit block(Clone) hit");

	[Fact]
	public void SplashLoadsTheGameAfterThreeSeconds() {
		Program.Start(0);
		Run("wait 2.9");
		Assert.Equal(0, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}
}
