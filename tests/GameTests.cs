/*
 * Drives the game the way the console host does, through Program.Command, and then checks the
 * scene's objects, the scripts' static fields and the stored prefs. Each test loads a scene by
 * index and then types commands, and each command runs at least one 0.02-second frame. Play loads
 * the game and clicks start, and Crash waits 5.1 seconds and then touches a block clone with the
 * hit box. Clones finds instantiated objects by the (Clone) suffix that Instantiate adds to their
 * names. Timed checks bracket each threshold with one wait just short of it and one just past it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time, each from an empty scene and empty prefs.
public class GameTests {
	/// <summary>
	/// DeleteAll also rewrites the prefs file, so values saved by an earlier run or test cannot
	/// leak in.
	/// </summary>
	public GameTests() {
		Engine.objects.Clear();
		Engine.quit = false;
		Input.axes.Clear();
		Input.keys.Clear();
		Input.acceleration = Vector3.zero;
		PlayerPrefs.DeleteAll();
		stopsound.soundCount = 0;
	}
	static void Run(params string[] lines) {
		// Each command also runs a frame. Assert.Null fails the test on an unknown command or on a
		// name not found in the scene.
		foreach (var line in lines) Assert.Null(Program.Command(line));
	}
	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	static string[] Clones() => Engine.objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name).ToArray();
	static void Play() {
		Program.Start(1);
		Run("click start");
	}
	/// <summary>
	/// If no active block(Clone) exists after 5.1 seconds, the hit command returns an error and Run
	/// fails.
	/// </summary>
	static void Crash() => Run("wait 5.1", "hit block(Clone) hit");

	[Fact]
	public void SplashLoadsTheGameAfterThreeSeconds() {
		Program.Start(0);
		// Start already ran one frame, so 2.9 seconds of waiting leaves the total just under three
		// and the next 0.2 takes it just past. The new level loads at the end of the frame that
		// asks for it.
		Run("wait 2.9");
		Assert.Equal(0, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void StartScreenStartsPlayOnClickOrAfterThreeSeconds() {
		Play();
		Assert.True(GameOn.gameon);
		Assert.Null(GameObject.Find("start"));
		Program.Start(1);
		Run("wait 2.9");
		Assert.False(GameOn.gameon);
		Run("wait 0.2");
		Assert.True(GameOn.gameon);
	}

	[Theory]
	[InlineData(4, 5.12f)]
	[InlineData(50, 50)]
	public void ScoreCountsKmAndGameOverKeepsTheHighScoreThenReloads(float best, float kept) {
		PlayerPrefs.SetFloat("highscore", best);
		Play();
		Crash();
		// The score text reads like 5.12 km, and only the number is parsed.
		Assert.InRange(float.Parse(Get<TextMesh>("score").text.Replace(" km", "")), 5.1f, 5.13f);
		Assert.NotNull(GameObject.Find("gameover"));
		Assert.Equal(kept, PlayerPrefs.GetFloat("highscore"), 0.01f);
		Run("wait 3.1");
		Assert.Equal(0, GameOn.score);
		Assert.Equal(PlayerPrefs.GetFloat("highscore") + " km", Get<TextMesh>("highscore").text);
	}

	[Fact]
	public void TunnelTakesNewColoursEveryThreeSecondsOfPlay() {
		Play();
		Run("wait 2.9");
		var before = Get<Renderer>("tunnel").material.color;
		Run("wait 0.2");
		var c = Get<Renderer>("tunnel").material.color;
		Assert.NotEqual(before, c);
		Assert.Equal(new Color(GameOn.col1, GameOn.col2, GameOn.col3, 1), c);
		Assert.All(new[] { c.r, c.g, c.b }, v => Assert.InRange(v, 0.5f, 1.9f));
	}

	[Fact]
	public void WaveGoesUpEveryFifteenSecondsOfPlayOnly() {
		Play();
		// The crash just before 15 seconds ends play, so the later wait leaves the wave at 0.
		Run("wait 14.9", "hit block(Clone) hit", "wait 2.9");
		Assert.Equal(0, wave.number);
		Play();
		Run("wait 15.1");
		Assert.Equal(1, wave.number);
		Run("hit block(Clone) hit", "wait 3.1");
		Assert.Equal(0, wave.number);
	}

	[Fact]
	public void SpawnerMakesTheWavesTypeEveryFiveSecondsAndTurns() {
		Play();
		var roll = GameObject.Find("spawner").transform;
		var angle = roll.rotation.x;
		wave.number = 2;
		Run("wait 4.9");
		Assert.Empty(Clones());
		Run("wait 5.2");
		Assert.Equal(new[] { "ring(Clone)", "ring(Clone)" }, Clones());
		Assert.NotEqual(angle, roll.rotation.x);
		wave.number = 4;
		Run("wait 200");
		Assert.Equal(4, Clones().Distinct().Count());
	}

	[Fact]
	public void ObstacleLeavesAtTheWallAndEndsTheRunOnceAtTheHitBox() {
		Play();
		Run("wait 10.1", "hit block(Clone) wall");
		Assert.Single(Clones());
		Assert.True(GameOn.gameon);
		Run("hit block(Clone) hit", "hit block(Clone) hit");
		// The second touch with the hit box adds no second blast(Clone).
		Assert.Equal(new[] { "block(Clone)", "blast(Clone)" }, Clones());
		Assert.True(GameOn.GameOver);
	}

	[Fact]
	public void PlayerTurnsByKeysAndTiltOnlyDuringPlay() {
		Program.Start(1);
		var player = GameObject.Find("player").transform;
		Run("axis Horizontal 1", "tilt 3", "wait 1");
		Assert.Equal(0, player.rotation.x);
		Run("tilt 0", "click start", "wait 1");
		Assert.Equal(153, player.rotation.x, 0.1f);
		Run("axis Horizontal 0", "tilt -3", "wait 1");
		Assert.Equal(153 - 96.9f, player.rotation.x, 0.1f);
	}

	[Theory]
	[InlineData(0, "block(Clone)")]
	[InlineData(1, "bar(Clone)")]
	public void PlayerDiesOnceWhereItIsByABlockOrAnObstacleOnly(float type, string name) {
		Play();
		GameObject.Find("player").transform.position.x = 2;
		wave.number = type;
		Run("hit player wall", "wait 5.1");
		Assert.True(GameOn.gameon);
		Run("hit player " + name, "hit player " + name);
		Assert.True(GameOn.GameOver);
		Assert.Equal(2, GameObject.Find("blast(Clone)").transform.position.x);
		Assert.Single(Clones(), "blast(Clone)");
	}

	[Fact]
	public void PathMovesOnlyDuringPlay() {
		// Reading a parameter that was never set throws KeyNotFoundException and fails the test.
		float[] speeds() => new[] { Get<Animator>("anim1").floats["aniSpeed1"], Get<Animator>("anim2").floats["aniSpeed2"] };
		Program.Start(1);
		Assert.Equal(new[] { 0f, 0f }, speeds());
		Run("click start");
		Assert.Equal(new[] { 1f, 1f }, speeds());
		Crash();
		Assert.Equal(new[] { 0f, 0f }, speeds());
	}

	[Fact]
	public void EscapeQuitsOnlyOutsidePlay() {
		Play();
		Run("press Escape");
		Assert.False(Engine.quit);
		Crash();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MusicPlaysOnlyDuringPlayAndOutlivesLoads() {
		Program.Start(0);
		var music = Get<AudioSource>("music");
		Run("wait 3.2");
		// The game scene builds no music object, so finding the same one shows it was kept through
		// the load.
		Assert.Same(music, Get<AudioSource>("music"));
		Assert.False(music.isPlaying);
		Run("click start", "wait 0.1");
		Assert.True(music.isPlaying);
		Crash();
		Run("wait 0.1");
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void SoundButtonSwitchesTheVolumeAndDimsItsIcon() {
		Program.Start(1);
		Assert.Equal(1, PlayerPrefs.GetFloat("volumeintt"));
		Run("click sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0.2f, Get<Renderer>("sound").material.color.a);
		Program.Start(1);
		Assert.Equal(0, AudioListener.volume);
		Run("click sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1.2f, Get<Renderer>("sound").material.color.a);
	}

	[Fact]
	public void MuteButtonMutesOnlyOnTheFirstStartAndClicksSwitchIt() {
		Program.Start(0);
		var overlay = Get<Renderer>("overlay");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(overlay.enabled);
		Run("click mute");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(overlay.enabled);
		// soundCount is static, so it is reset by hand before the splash is loaded again.
		stopsound.soundCount = 0;
		Program.Start(0);
		Assert.Equal(1, AudioListener.volume);
		Run("click mute");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Get<Renderer>("overlay").enabled);
	}
}
