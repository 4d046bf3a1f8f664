/*
 * Registers one build action per scene with Engine, and when a scene loads that action creates its
 * objects and wires their fields directly. Ship, bolt, enemy, enemy shot, boss and explosion
 * objects are built and then passed through Engine.Prefab, which takes them and their children out
 * of the scene so that only their clones appear. Textures fills the public Texture fields of a
 * script with blank textures named after those fields. GUI.Button records those names, so the
 * host's tap command uses field names as button names.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds the game's scenes from its own classes, in place of the engine's scene files: 0 "Menu",
// 1 to 50 "Level1" to "Level50", then "LevelSlection". Textures are blank, named after their field.
public static class Scenes {
	public const int Levels = 50;

	public static void Register() {
		Engine.AddScene("Menu", Menu);
		for (int i = 1; i <= Levels; i++) {
			// The copy gives each lambda its own value. Capturing i directly would share one loop
			// variable, and every level scene would then be built as Level(51), the value i has
			// after the loop.
			int level = i;
			Engine.AddScene("Level" + level, () => Level(level));
		}
		// Added last, this scene takes build index 51, after Level50 at 50, so Level n has index
		// n.
		Engine.AddScene("LevelSlection", LevelChoice);
	}

	static void Menu() {
		MeinMenu menu = new GameObject("Main Menu").AddComponent<MeinMenu>();
		Textures(menu);
		menu.LevelText = LevelTexts();
		menu.soundOn = true;
		menu.AllPlayerAndGold = new GameObject("AllPlayerAndGold");
		Child(Text("ScoreText", ""), menu.AllPlayerAndGold, 0, 0);
		menu.PlayerShip = Child(new GameObject("PlayerShip"), menu.AllPlayerAndGold, 0, 0).transform;
		menu.CredisObject = new GameObject("CredisObject");
		// Credits and the show-ads object start inactive, so GameObject.Find and the engine's
		// messages skip them until they are activated.
		menu.CredisObject.SetActive(false);
		menu.ObjectHideAds = new GameObject("ObjectHideAds");
		menu.ObjectShowAds = new GameObject("ObjectShowAds");
		menu.ObjectShowAds.SetActive(false);
		HideAndShow ads = new GameObject("Ads").AddComponent<HideAndShow>();
		ads.HideObject = menu.ObjectHideAds;
		ads.ShowObject = menu.ObjectShowAds;
	}

	static void LevelChoice() {
		LevelSlection choice = new GameObject("Level Selection").AddComponent<LevelSlection>();
		Textures(choice);
		choice.LevelText = LevelTexts();
		choice.LevelSelection = true;
		choice.L = 0.25f;
		choice.T = 0.25f;
		choice.A = 0.5f;
		choice.R = 0.75f;
	}

	static void Level(int number) {
		GameObject explosion = Engine.Prefab(new GameObject("Explosion"));
		// A Lifetime of 0.5 s is 25 frames of the engine's 0.02 s step.
		explosion.AddComponent<DestroyBytime>().Lifetime = 0.5f;
		GameObject controller = new GameObject("Game Controller") { tag = "GameController" };
		GameController game = controller.AddComponent<GameController>();
		Textures(game);
		game.LevelNumbers = number;
		// The last level leads back to the menu: number 49 gets "Level50", and 50 gets "Menu".
		game.LevelToLoade = number < Levels ? "Level" + (number + 1) : "Menu";
		game.EnemyObject = new[] { Enemy(explosion) };
		// Only Level50 gets the Dragon with DragonsDid. Every other level gets a Boss with
		// BossDestroyHealth, and both start with EnemyHealth 50.
		game.BossObject = Boss(explosion, number == Levels);
		game.BossQunt = 1;
		game.BossSpwan = new GameObject("BossSpwan").transform;
		game.BossSpwan.position = new Vector3(0, 0, 12);
		game.spawnValues = new Vector3(1, 0, 16);
		game.EnemyCount = 3;
		game.SpawnWait = 1;
		MenuPause pause = controller.AddComponent<MenuPause>();
		Textures(pause);
		pause.ActiveButton = true;
		Text("ScoreText", "");
		Text("GameOver", "");
		Text("LevelCompleted", "");
		Text("LevelName", "Level " + number);
		Text("HealthText", "");
		Pad("Left", 10);
		Pad("Right", 100);
		// With Screen.width at 800, the fire pad spans x 710 to 790, while Left and Right span 10
		// to 90 and 100 to 180.
		Pad("Fire", Screen.width - 90);
		PlayerSpawn spawn = new GameObject("Player Spawn").AddComponent<PlayerSpawn>();
		spawn.PlayerPrefabs = Enumerable.Range(0, 7).Select(k => Ship(k, explosion)).ToArray();
		// The near edges of the two spheres lie at z -8 (-60 + 52) and z 25 (80 - 55).
		Limit(-60, 52);
		Limit(80, 55);
		GameObject background = new GameObject("Background");
		background.AddComponent<Renderer>();
		background.AddComponent<ScrolingTextuer>();
		background.AddComponent<FixdBug>();
	}

	static GameObject Ship(int number, GameObject explosion) {
		GameObject ship = Body("Ship" + number, "Player", 1, 0);
		PlayerController control = ship.AddComponent<PlayerController>();
		// Speed and bolt tag follow the number: ship 3 gets speed 11 and bolts tagged "Bolt03",
		// and ship 0 gets plain "Bolt".
		control.speed = 8 + number;
		control.fireRate = 0.25f;
		control.boundary = new Boundary { xMin = -5, xMax = 5 };
		control.shot = Engine.Prefab(Body("Bolt", number == 0 ? "Bolt" : "Bolt0" + number, 0.3f, 20));
		control.shot.AddComponent<DestroyBytime>().Lifetime = 2;
		// Integer division gives ships 0 to 2 one shot point, ships 3 to 5 two, and ship 6 three.
		// The points are centred on x = 0 with 0.6 spacing, so two points sit at x -0.3 and 0.3,
		// each 1.5 ahead along z.
		int points = 1 + number / 3;
		control.ShotPoint = Enumerable.Range(0, points).Select(i => Child(new GameObject("ShotPoint"), ship, (i - (points - 1) / 2f) * 0.6f, 1.5f).transform).ToArray();
		ship.AddComponent<PlayerHealth>().PlayerExplosion = explosion;
		ship.AddComponent<AudioSource>();
		ship.AddComponent<NewBehaviourScript>();
		// The shot points are children by now, so Prefab takes them out of the scene together with
		// the ship.
		return Engine.Prefab(ship);
	}

	static GameObject Enemy(GameObject explosion) {
		GameObject enemy = Body("Enemy", "Enemy", 1, -5);
		enemy.AddComponent<RandomRotation>().tumble = 5;
		DestroyByBolt health = enemy.AddComponent<DestroyByBolt>();
		health.explosion = explosion;
		health.scoreValue = 10;
		GameObject shot = Engine.Prefab(Body("EnemyShot", "Untagged", 0.3f, -10));
		shot.AddComponent<EnemyBuilt>().explosion = explosion;
		// The gun sits at z -1.5 from the enemy, on the side it travels toward with its speed of
		// -5.
		Child(new GameObject("EnemyGun"), enemy, 0, -1.5f).AddComponent<EnemyFire>().EnemyBuilt = shot;
		return Engine.Prefab(enemy);
	}

	static GameObject Boss(GameObject explosion, bool final) {
		GameObject boss = new GameObject(final ? "Dragon" : "Boss") { tag = "Boss" };
		boss.AddComponent<Collider>().radius = 2;
		if (final) {
			DragonsDid dragon = boss.AddComponent<DragonsDid>();
			dragon.explosion = explosion;
			dragon.EnemyHealth = 50;
		} else {
			BossDestroyHealth health = boss.AddComponent<BossDestroyHealth>();
			health.explosion = explosion;
			health.EnemyHealth = 50;
		}
		return Engine.Prefab(boss);
	}

	// A moving trigger: a Collider, a Rigidbody and a Mover along z.
	static GameObject Body(string name, string tag, float radius, float speed) {
		GameObject body = new GameObject(name) { tag = tag };
		body.AddComponent<Collider>().radius = radius;
		body.AddComponent<Rigidbody>();
		body.AddComponent<Mover>().speed = speed;
		return body;
	}

	static GameObject Child(GameObject child, GameObject parent, float x, float z) {
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3(x, 0, z);
		return child;
	}

	static GameObject Text(string name, string text) {
		GameObject o = new GameObject(name);
		o.AddComponent<GUIText>().text = text;
		return o;
	}

	static void Pad(string name, float x) {
		new GameObject(name).AddComponent<GUITexture>().pixelInset = new Rect(x, 10, 80, 80);
	}

	// A limit sphere whose near edge lies flat enough across the field.
	static void Limit(float z, float radius) {
		GameObject limit = new GameObject("Limit") { tag = "Limeted" };
		limit.transform.position = new Vector3(0, 0, z);
		limit.AddComponent<Collider>().radius = radius;
		limit.AddComponent<DestroyOb>();
	}

	static Texture[] LevelTexts() {
		return Enumerable.Range(1, Levels).Select(i => new Texture { name = "Level" + i }).ToArray();
	}

	static void Textures(MonoBehaviour script) {
		// GetFields() returns only public fields, and the exact type test leaves out Texture[]
		// fields, which is why LevelText is filled separately by LevelTexts.
		foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.FieldType == typeof(Texture))) {
			f.SetValue(script, new Texture { name = f.Name });
		}
	}
}
