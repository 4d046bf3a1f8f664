/*
 * Makes an enemy that dies when it touches the player and otherwise loses health on each bolt hit,
 * with the damage chosen by the bolt's tag. Start finds the GameController and PlayerHealth by
 * tag, OnTriggerEnter applies hits, and Update removes the enemy once its health falls to zero or
 * below.
 */
using UnityEngine;

[System.Serializable]
public class DestroyByBolt : MonoBehaviour {
	public int PlayerDamge = 25;
	/// <summary>
	/// Damage per bolt tag: Bolt takes ME0, Bolt01 takes ME1, and so on through Bolt06, which takes
	/// ME6.
	/// </summary>
	public int PlayerDamgeME0 = 10;
	public int PlayerDamgeME1 = 20;
	public int PlayerDamgeME2 = 30;
	public int PlayerDamgeME3 = 40;
	public int PlayerDamgeME4 = 50;
	public int PlayerDamgeME5 = 60;
	public int PlayerDamgeME6 = 100;
	public GameObject explosion = null;
	public int scoreValue = 0;
	private GameController gameController = null;
	public PlayerHealth playerHealth = null;
	public int EnemyHealth = 10;
	public virtual void Update () {
		if (EnemyHealth <= 0) {
			Destroy(gameObject);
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
	/// <summary>
	/// An object carries one tag, so at most one branch runs per contact. Score is added for every
	/// bolt hit, not only the killing one.
	/// </summary>
	public virtual void OnTriggerEnter (Collider col) {
		// Player contact damages the player and destroys this enemy at once, whatever EnemyHealth
		// remains.
		if (col.tag == "Player") {
			playerHealth.PlayerHealthB(PlayerDamge);
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if (col.tag == "Bolt") {
			Destroy(col.gameObject);
			gameController.AddScore(scoreValue);
			Instantiate(explosion, transform.position, transform.rotation);
			EnemyHealth -= PlayerDamgeME0;
		}
		// Example: with EnemyHealth 10, a Bolt01 hit leaves -10, so the next Update destroys the
		// enemy; a plain Bolt hit would leave exactly 0, which also counts.
		if (col.tag == "Bolt01") {
			Destroy(col.gameObject);
			gameController.AddScore(scoreValue);
			Instantiate(explosion, transform.position, transform.rotation);
			EnemyHealth -= PlayerDamgeME1;
		}
		if (col.tag == "Bolt02") {
			Destroy(col.gameObject);
			gameController.AddScore(scoreValue);
			Instantiate(explosion, transform.position, transform.rotation);
			EnemyHealth -= PlayerDamgeME2;
		}
		if (col.tag == "Bolt03") {
			Destroy(col.gameObject);
			gameController.AddScore(scoreValue);
			Instantiate(explosion, transform.position, transform.rotation);
			EnemyHealth -= PlayerDamgeME3;
		}
		if (col.tag == "Bolt04") {
			Destroy(col.gameObject);
			gameController.AddScore(scoreValue);
			Instantiate(explosion, transform.position, transform.rotation);
			EnemyHealth -= PlayerDamgeME4;
		}
		if (col.tag == "Bolt05") {
			Destroy(col.gameObject);
			gameController.AddScore(scoreValue);
			Instantiate(explosion, transform.position, transform.rotation);
			EnemyHealth -= PlayerDamgeME5;
		}
		if (col.tag == "Bolt06") {
			Destroy(col.gameObject);
			gameController.AddScore(scoreValue);
			Instantiate(explosion, transform.position, transform.rotation);
			EnemyHealth -= PlayerDamgeME6;
		}
	}
}
