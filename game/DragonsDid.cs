/*
 * Fights like the boss but ends the whole game: each contact from anything except limit, enemy or
 * boss colliders spawns an explosion, adds score and costs PlayerDamgeME health. Update then calls
 * Congratulations and removes the object once health is at or below zero. Start finds the
 * GameController and Player objects by tag, and the hit and death code relies on both.
 */
using UnityEngine;

[System.Serializable]
public class DragonsDid : MonoBehaviour {
	public int PlayerDamge = 0;
	public int PlayerDamgeME = 10;
	public GameObject explosion = null;
	public int scoreValue = 0;
	private GameController gameController = null;
	public PlayerHealth playerHealth = null;
	/// <summary>
	/// With the defaults (health 10, damage 10), one qualifying hit is fatal.
	/// </summary>
	public int EnemyHealth = 10;
	public virtual void Update () {
		if (EnemyHealth <= 0) {
			// Reaching zero health ends the whole game instead of a single level.
			gameController.Congratulations();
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
		// Same rules as the boss hit handler; only the death action differs.
		if (col.tag != "Limeted" && col.tag != "Enemy" && col.tag != "Boss") {
			Instantiate(explosion, transform.position, transform.rotation);
			if (col.tag == "Player") {
				playerHealth.PlayerHealthB(PlayerDamge);
			}
			if (col.tag == "Bolt") {
				// Only plain "Bolt" shots are destroyed; other tags still cost health but survive.
				Destroy(col.gameObject);
			}
			gameController.AddScore(scoreValue);
			EnemyHealth -= PlayerDamgeME;
		}
	}
}
