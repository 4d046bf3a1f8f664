/*
 * Gives a boss a health pool that drops on each qualifying trigger contact; at zero or below, it
 * tells the GameController the player won and removes the boss. Start looks up the controller and
 * player health by tag, OnTriggerEnter applies damage and score, and Update checks for death.
 */
using UnityEngine;

[System.Serializable]
public class BossDestroyHealth : MonoBehaviour {
	public int PlayerDamge = 0;
	public int PlayerDamgeME = 10;
	public GameObject explosion = null;
	public int scoreValue = 0;
	private GameController gameController = null;
	public PlayerHealth playerHealth = null;
	public int EnemyHealth = 10;
	/// <summary>
	/// Checked every frame, so the win call comes in the frame after the fatal hit. For example,
	/// health 10 minus one 10-point hit reaches exactly 0, which counts.
	/// </summary>
	public virtual void Update () {
		if (EnemyHealth <= 0) {
			gameController.PlayerWinFun();
			GameObject.Destroy(gameObject);
		}
	}
	public virtual void Start () {
		GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if (gameController == null) {
			Debug.Log("Cannot find 'GameController' script");
		}
		GameObject playerHealthObject = GameObject.FindWithTag("Player");
		if (playerHealthObject != null) {
			playerHealth = playerHealthObject.GetComponent<PlayerHealth>();
		}
		if (playerHealth == null) {
			Debug.Log("Cannot find 'playerHealth' script");
		}
	}
	public virtual void OnTriggerEnter (Collider col) {
		if (col.tag != "Limeted" && col.tag != "Enemy" && col.tag != "Boss") {
			Instantiate(explosion, transform.position, transform.rotation);
			if (col.tag == "Player") {
				playerHealth.PlayerHealthB(PlayerDamge);
			}
			if (col.tag == "Bolt") {
				Destroy(col.gameObject);
			}
			gameController.AddScore(scoreValue);
			EnemyHealth -= PlayerDamgeME;
		}
	}
}
