/*
 * Makes a one-hit object that explodes and destroys itself on any trigger contact except objects
 * tagged Limeted. It damages the player or removes a plain Bolt if it hits one.
 */
using UnityEngine;

[System.Serializable]
public class EnemyBuilt : MonoBehaviour {
	public int PlayerDamge = 25;
	public GameObject explosion = null;
	public int scoreValue = 0;
	private GameController gameController = null;
	public PlayerHealth playerHealth = null;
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
		// Score is added whatever was struck, including the player or another enemy, because
		// AddScore sits outside the tag checks.
		if (col.tag != "Limeted") {
			Instantiate(explosion, transform.position, transform.rotation);
			if (col.tag == "Player") {
				playerHealth.PlayerHealthB(PlayerDamge);
			}
			if (col.tag == "Bolt") {
				Destroy(col.gameObject);
			}
			gameController.AddScore(scoreValue);
			Destroy(gameObject);
		}
	}
}
