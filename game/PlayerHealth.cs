/*
 * Tracks player health, which PlayerHealthB lowers, and shows it on a GUI text found by name. At
 * zero or below, it destroys the player, spawns an explosion and calls GameController.GameOver.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{

    public GameObject HealthText, PlayerExplosion;
    public int Health = 100;
    public float HealthRkmAshre = 0.1f;
    private GameController gameController;

    // Use this for initialization
    void Start()
    {
        HealthText = GameObject.Find("HealthText");
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController>();
        }
        if (gameController == null)
        {
            Debug.Log("Cannot find 'GameController' script");
        }
    }

    void FixedUpdate()
    {
        if (Health <= 0)
        {
            Health = 0;
            Destroy(gameObject);
            // Destroy takes effect at the end of the frame, so the transform can still be read for
            // the explosion's position.
            Instantiate(PlayerExplosion, transform.position, transform.rotation);
            gameController.GameOver();
        }
        // The shown value is Health times HealthRkmAshre, so 100 * 0.1 displays as %10.
        HealthText.guiText.text = "%" + (Health * HealthRkmAshre);
    }


    public void PlayerHealthB(int Damge)
    {
        Health = Health - Damge;
    }
}
