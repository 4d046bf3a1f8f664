/*
 * Runs a level: it spawns a set number of random enemies, then the boss, keeps a persistent score
 * and shows end-of-level buttons. Update starts a SpawnEnemys coroutine every frame. Enemy and
 * boss scripts call AddScore, PlayerWinFun or GameOver; the last two pause the game through
 * MenuPause and set StopSpawNow to halt spawning. The score lives in PlayerPrefs under MyGold, so
 * it carries across levels and sessions. OnGUI reads the gameOver, PlayerWin and GameComplited
 * flags to choose which buttons and text to show.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameController : MonoBehaviour {
	public GameObject[] EnemyObject = null;
	public GameObject BossObject = null;
	public int BossQunt = 0;
	public Transform BossSpwan = null;
	public Vector3 spawnValues;
	public int EnemyCount = 2;
	public float SpawnTime = 0;
	public float SpawnWait = 0;
	public float waveQunt = 2;
	public GameObject scoreText = null;
	public int score = 0;
	public GameObject gameOverText = null;
	public GameObject levelCompleted = null;
	public bool gameOver = false;
	public MenuPause menuPause = null;
	public int LevelNumbers = 0;
	public bool StopSpawNow = false;
	public GameObject LevelNameText = null;
	public Texture TryButton = null;
	public Texture NextButton = null;
	public Texture BackButton = null;
	public GUIStyle style = null;
	public bool PlayerWin = false;
	public bool GameComplited = false;
	public string LevelToLoade = null;
	public virtual void Start () {
		StartCoroutine(LevelNameShow());
		// Start reads the saved score and clears the end-of-level texts; it relies on scene
		// objects named Game Controller, ScoreText, GameOver, LevelCompleted and LevelName.
		menuPause = GameObject.Find("Game Controller").GetComponent<MenuPause>();
		scoreText = GameObject.Find("ScoreText");
		gameOverText = GameObject.Find("GameOver");
		levelCompleted = GameObject.Find("LevelCompleted");
		LevelNameText = GameObject.Find("LevelName");
		gameOver = false;
		gameOverText.guiText.text = string.Empty;
		levelCompleted.guiText.text = string.Empty;
		score = PlayerPrefs.GetInt("MyGold");
		UpdateScore();
	}
	public virtual void Update () {
		StartCoroutine(SpawnEnemys());
	}
	public virtual void UpdateScore () {
		scoreText.guiText.text = ": " + score;
		// Every score change is written straight to PlayerPrefs.
		PlayerPrefs.SetInt("MyGold", score);
	}
	public virtual void AddScore (int newScoreValue) {
		score += newScoreValue;
		UpdateScore();
	}
	public virtual void GameOver () {
		gameOverText.guiText.text = "GameOver";
		gameOver = true;
		StopSpawNow = true;
		menuPause.PauseFunc(true);
	}
	public virtual void PlayerWinFun () {
		// Keeps the highest level number reached and never lowers a stored value.
		if (PlayerPrefs.GetInt("LevelStoredg") <= LevelNumbers) {
			PlayerPrefs.SetInt("LevelStoredg", LevelNumbers);
		}
		PlayerWin = true;
		menuPause.PauseFunc(true);
		StopSpawNow = true;
	}
	public virtual void Congratulations () {
		if (PlayerPrefs.GetInt("LevelStoredg") <= LevelNumbers) {
			PlayerPrefs.SetInt("LevelStoredg", LevelNumbers);
		}
		GameComplited = true;
		menuPause.PauseFunc(true);
		StopSpawNow = true;
	}
	public virtual IEnumerator SpawnEnemys () {
		if (!StopSpawNow) {
			// Only the code before the first yield runs within the frame, so SpawnTime drops by
			// one frame's time per Update. Example: SpawnWait 1.5 and EnemyCount 2 give one enemy
			// when SpawnTime first reaches 0 and a second one 1.5 seconds later, leaving
			// EnemyCount at 0.
			GameObject enemy = EnemyObject[Random.Range(0, EnemyObject.Length)];
			SpawnTime = SpawnTime - Time.deltaTime;
			if (SpawnTime <= 0) {
				if (EnemyCount > 0) {
					// Enemies appear at a random x within plus or minus spawnValues.x, at a fixed
					// y and z.
					Vector3 spawnPosition = new Vector3(Random.Range(-spawnValues.x, spawnValues.x), spawnValues.y, spawnValues.z);
					Instantiate(enemy, spawnPosition, Quaternion.identity);
					SpawnTime = SpawnWait;
					EnemyCount = EnemyCount - 1;
				}
			}
		}
		if (EnemyCount <= 0 && !gameOver) {
			// The boss comes at least five seconds after the last enemy spawns; many pending
			// coroutines may reach this point, and none spawns once the game has ended meanwhile.
			yield return new WaitForSeconds(5);
			if (SpawnTime <= 0 && !StopSpawNow) {
				if (BossQunt > 0) {
					Instantiate(BossObject, BossSpwan.position, BossSpwan.rotation);
					SpawnTime = SpawnWait;
					BossQunt = BossQunt - 1;
				}
			}
		}
		if (EnemyCount <= 0 && !gameOver && BossQunt < 0) {
			PlayerWinFun();
		}
	}
	public virtual IEnumerator LevelNameShow () {
		yield return new WaitForSeconds(3);
		Destroy(LevelNameText);
	}
	public virtual void OnGUI () {
		GUI.skin.button = style;
		if (gameOver) {
			// Button rectangles are fractions of the screen size, so the layout scales with
			// resolution; Try reloads the current level.
			if (GUI.Button(new Rect(Screen.width * 0.53435117f, Screen.height * 0.5555556f, Screen.width * 0.3053435f, Screen.height * 0.15873016f), TryButton)) {
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width * 0.15267175f, Screen.height * 0.5555556f, Screen.width * 0.3053435f, Screen.height * 0.15873016f), BackButton)) {
				Application.LoadLevel("Menu");
			}
		}
		// gameOver takes precedence: the win and completion buttons show only while the player has
		// not also lost.
		if (PlayerWin && !gameOver) {
			if (GUI.Button(new Rect(Screen.width * 0.53435117f, Screen.height * 0.5555556f, Screen.width * 0.3053435f, Screen.height * 0.15873016f), NextButton)) {
				Application.LoadLevel(LevelToLoade);
			}
			if (GUI.Button(new Rect(Screen.width * 0.15267175f, Screen.height * 0.5555556f, Screen.width * 0.3053435f, Screen.height * 0.15873016f), BackButton)) {
				Application.LoadLevel("Menu");
			}
			levelCompleted.guiText.text = "Level Completed";
		}
		if (GameComplited && !gameOver) {
			if (GUI.Button(new Rect(Screen.width * 0.3053435f, Screen.height * 0.5555556f, Screen.width * 0.3053435f, Screen.height * 0.15873016f), BackButton)) {
				Application.LoadLevel("Menu");
			}
			levelCompleted.guiText.text = "Congratulations..";
		}
	}
}
