/*
 * Plays levels through the example host's commands and checks what the game scripts leave behind
 * in objects, texts, drawn buttons and PlayerPrefs. Most tests start a scene, advance it with
 * frames, touches and taps, and then read live objects. The last test instead runs the host as a
 * separate process twice, so the saved gold has to come back through the PlayerPrefs file.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests : Play {
	static GameController Game { get { return Find<GameController>("GameController"); } }

	[Fact]
	public void LevelSpawnsEnemiesThenTheBossAndKeepsTheGold() {
		Start("Level1", ("MyGold", 500));
		Assert.Equal(": 500", Text("ScoreText"));
		Assert.InRange(GameObject.FindWithTag("Enemy").transform.position.x, -1, 1);
		Run("touch Fire 48");
		Assert.Equal(2, Game.EnemyCount);
		Run("touch Fire 4");
		Assert.Equal(1, Game.EnemyCount);
		Run("touch Fire 100");
		Assert.Null(GameObject.Find("LevelName"));
		Assert.Equal(0, Game.EnemyCount);
		Run("touch Fire 190");
		Assert.Null(GameObject.FindWithTag("Boss"));
		Run("touch Fire 15");
		Assert.NotNull(GameObject.FindWithTag("Boss"));
		Assert.True(PlayerPrefs.GetInt("MyGold") > 500);
		Assert.Equal(": " + PlayerPrefs.GetInt("MyGold"), Text("ScoreText"));
	}

	[Fact]
	public void ShipFromTheShopMovesAndFires() {
		Start("Level1", ("PlayerNumber", 3));
		GameObject ship = GameObject.FindWithTag("Player");
		// Engine.Instantiate adds "(Clone)" only to the root of a cloned prefab.
		Assert.Equal("Ship3(Clone)", ship.name);
		Run("touch Right 100");
		// 5 and -5 are the Boundary limits that Scenes gives every ship.
		Assert.Equal(5, ship.transform.position.x);
		Run("touch Left 200");
		Assert.Equal(-5, ship.transform.position.x);
		Run("frames 30", "touch Fire 40");
		Assert.Equal(8, ship.GetComponent<AudioSource>().plays);
		Run("axis Vertical 1", "frames 10", "axis Vertical 0");
		Assert.Equal(2, ship.transform.position.z, 3);
	}

	[Fact]
	public void HitsLowerHealthUntilTheGameIsOver() {
		Start("Level1");
		Assert.Equal("%10", Text("HealthText"));
		Run("frames 100");
		Assert.Equal("%7.5", Text("HealthText"));
		Run("frames 300");
		Assert.Equal("%0", Text("HealthText"));
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.Equal("GameOver", Text("GameOver"));
		Assert.Equal(new[] { "TryButton", "BackButton" }, Buttons);
		Assert.Null(GameObject.FindWithTag("Boss"));
		Run("tap TryButton", "frames 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("%10", Text("HealthText"));
		Run("frames 400", "tap BackButton");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EnemiesFlyTumbleShootAndRam() {
		Start("Level1");
		GameObject enemy = GameObject.FindWithTag("Enemy");
		enemy.name = "Rammer";
		Rigidbody body = enemy.GetComponent<Rigidbody>();
		// -5 is the Body speed that Scenes sets for enemies.
		Assert.Equal(-5, body.velocity.z);
		Assert.NotEqual(0, body.angularVelocity.sqrMagnitude);
		PlayerHealth health = Find<PlayerHealth>("Player");
		Run("frames 70");
		Assert.Equal(75, health.Health);
		enemy.transform.position = new Vector3(0, 0, 1.5f);
		Run("frames 1");
		Assert.Equal(50, health.Health);
		Assert.Null(GameObject.Find("Rammer"));
	}

	[Fact]
	public void EachBoltTagDealsItsOwnDamageAndPays() {
		Start("Level1");
		DestroyByBolt enemy = Find<DestroyByBolt>("Enemy");
		enemy.name = "Target";
		PlayerSpawn spawn = GameObject.Find("Player Spawn").GetComponent<PlayerSpawn>();
		// Ships 0 to 6 fire bolts tagged "Bolt" and "Bolt01" to "Bolt06". Each bolt is cloned onto
		// the enemy, so the two spheres overlap on the next frame, and health is reset to 1000 so
		// that no hit is fatal.
		int[] damage = { 10, 20, 30, 40, 50, 60, 100 };
		for (int k = 0; k < damage.Length; k++) {
			enemy.EnemyHealth = 1000;
			Object.Instantiate(spawn.PlayerPrefabs[k].GetComponent<PlayerController>().shot, enemy.transform.position, Quaternion.identity);
			Run("frames 1");
			Assert.Equal(1000 - damage[k], enemy.EnemyHealth);
		}
		// 70 is seven times the scoreValue of 10 that Scenes sets.
		Assert.Equal(70, PlayerPrefs.GetInt("MyGold"));
		enemy.EnemyHealth = 10;
		Object.Instantiate(spawn.PlayerPrefabs[0].GetComponent<PlayerController>().shot, enemy.transform.position, Quaternion.identity);
		Run("frames 2");
		Assert.Null(GameObject.Find("Target"));
	}

	[Fact]
	public void BossIgnoresLimitsEnemiesAndBosses() {
		Start("Level1");
		// The boss is spawned by hand at BossSpwan, z 12, and one frame lets its Start run before
		// OnTriggerEnter is called directly.
		GameObject boss = (GameObject)Object.Instantiate(Game.BossObject, Game.BossSpwan.position, Quaternion.identity);
		Run("frames 1");
		BossDestroyHealth health = boss.GetComponent<BossDestroyHealth>();
		foreach (GameObject other in new[] { GameObject.Find("Limit"), GameObject.FindWithTag("Enemy"), boss }) {
			health.OnTriggerEnter(other.GetComponent<Collider>());
		}
		Assert.Equal(50, health.EnemyHealth);
		health.OnTriggerEnter(GameObject.FindWithTag("Player").GetComponent<Collider>());
		Assert.Equal(40, health.EnemyHealth);
	}

	[Fact]
	public void KillingTheBossCompletesTheLevel() {
		Start("Level1");
		Run("touch Fire 450");
		Assert.Equal("Level Completed", Text("LevelCompleted"));
		Assert.Equal(new[] { "NextButton", "BackButton" }, Buttons);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelStoredg"));
		Assert.True(Game.StopSpawNow);
		Run("tap NextButton");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void KillingTheFinalBossCongratulates() {
		// Level50 builds the Dragon boss, and its LevelToLoade is "Menu". Saved progress should
		// jump from 3 to 50.
		Start("Level50", ("LevelStoredg", 3));
		Run("touch Fire 450");
		Assert.Equal("Congratulations..", Text("LevelCompleted"));
		Assert.Equal(new[] { "BackButton" }, Buttons);
		Assert.Equal(50, PlayerPrefs.GetInt("LevelStoredg"));
		Run("tap BackButton");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SavedProgressOnlyRises() {
		Start("Level1", ("LevelStoredg", 5));
		Game.PlayerWinFun();
		Assert.Equal(5, PlayerPrefs.GetInt("LevelStoredg"));
	}

	[Fact]
	public void GameOverHidesTheWinButtons() {
		Start("Level1");
		Game.PlayerWinFun();
		Game.GameOver();
		// One frame lets OnGUI redraw, because Buttons lists only what the last pass drew.
		Run("frames 1");
		Assert.Equal(new[] { "TryButton", "BackButton" }, Buttons);
		Assert.Equal("", Text("LevelCompleted"));
	}

	[Fact]
	public void PauseStopsTimeAndSound() {
		Start("Level1");
		Run("tap PauseBut");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(new[] { "PauseBut", "resumeBut", "BackBut" }, Buttons);
		Transform enemy = GameObject.FindWithTag("Enemy").transform;
		float z = enemy.position.z;
		// With timeScale 0, Step sets deltaTime to 0 and skips FixedUpdate and physics, so the
		// enemy's z stays where it was.
		Run("frames 10");
		Assert.Equal(z, enemy.position.z);
		Run("tap resumeBut");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		// Leaving through BackBut is checked to restore timeScale and volume to 1.
		Run("tap PauseBut", "tap BackBut");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void SceneHelpersRemoveObjectsAndScrollTheBackground() {
		Start("Level1");
		DestroyByBolt enemy = Find<DestroyByBolt>("Enemy");
		Object.Instantiate(enemy.explosion, Vector3.forward, Quaternion.identity).name = "Boom";
		// 0.5 s is 25 frames of 0.02 s, so the clone is still there after 24 frames and gone after
		// 26.
		Run("frames 24");
		Assert.NotNull(GameObject.Find("Boom"));
		Run("frames 2");
		Assert.Null(GameObject.Find("Boom"));
		enemy.name = "Lost";
		// At z -9 the enemy's sphere overlaps the limit centred at z -60: the gap of 51 is below
		// the reach of 52 + 1 = 53.
		enemy.transform.position = new Vector3(0, 0, -9);
		Run("frames 1");
		Assert.Null(GameObject.Find("Lost"));
		Material background = GameObject.Find("Background").GetComponent<Renderer>().material;
		// The offset is compared to 0.9 times the elapsed time, to 4 decimal places, with x rising
		// and y falling.
		Assert.Equal(Time.time * 0.9f, background.mainTextureOffset.x, 4);
		Assert.Equal(-Time.time * 0.9f, background.mainTextureOffset.y, 4);
	}

	[Fact]
	public void GoldIsReadBackAfterARestart() {
		string level = Restart("Level1", "touch Fire 100\nshow\n");
		// The group takes the quoted ": N" after ScoreText with a nonzero leading digit, so a
		// score of 0 leaves it empty and fails the NotEqual check.
		string gold = Regex.Match(level, "ScoreText.*(\": [1-9][0-9]*\")").Groups[1].Value;
		Assert.NotEqual("", gold);
		// The second process shares no static state with the first, so the same gold text can only
		// come from the saved file.
		Assert.Contains(gold, Restart("Menu", "tap StartGame\ntap ShopSpace\nshow\n"));
	}

	static string Restart(string scene, string commands) {
		// Host from the test's build is run as its own dotnet process, with the scene name as its
		// one argument.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Host).Assembly.Location + " " + scene) { RedirectStandardInput = true, RedirectStandardOutput = true };
		using (Process host = Process.Start(start)) {
			host.StandardInput.Write(commands);
			// Closing input makes Console.ReadLine return null, which ends the host's loop.
			host.StandardInput.Close();
			// Output is read to the end before WaitForExit, so the host cannot block on a full
			// output pipe.
			string output = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			return output;
		}
	}
}
