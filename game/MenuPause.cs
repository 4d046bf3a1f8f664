/*
 * Draws an on-screen pause button with immediate-mode GUI. Pressing it freezes game time and mutes
 * audio, then shows resume and back buttons until one is pressed. None of these buttons appear
 * unless ActiveButton is true, and PauseFunc(true) clears that flag.
 */
using UnityEngine;

public class MenuPause : MonoBehaviour
{
    public Texture resumeBut;
    public Texture BackBut;
    public Texture PauseBut;
    public bool PauseNow;
    public GameObject gameOverText;
    public GameObject levelCompleted;
    public bool ActiveButton;
    // Use this for initialization
     void Start()
    {
        gameOverText = GameObject.Find("GameOver");
        levelCompleted = GameObject.Find("LevelCompleted");
    }
	 public void PauseFunc(bool PauseButton)
	{
		if(PauseButton == true)
		{
			ActiveButton = false;
		}
	}
    void OnGUI()
    {
        if (ActiveButton == true)
        {
            // Each Rect is a fraction of the screen size, so the buttons scale with resolution; on
            // a 1000-pixel-wide screen this button's x offset is about 30.5 pixels.
            if (GUI.Button(new Rect(Screen.width * 0.030534351f, Screen.height * 0.031746034f, Screen.width * 0.10687023f, Screen.height * 0.11111111f), PauseBut))
            {
                PauseNow = true;
                // A timeScale of 0 stops Time.time and physics steps, but OnGUI keeps running, so
                // the resume button still responds.
                Time.timeScale = 0.0f;
                AudioListener.volume = 0;
            }
            if (PauseNow == true)
            {
                if (GUI.Button(new Rect(Screen.width * 0.34351146f, Screen.height * 0.31746033f, Screen.width * 0.3053435f, Screen.height * 0.15873016f), resumeBut))
                {
                    PauseNow = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1;
                }
                if (GUI.Button(new Rect(Screen.width * 0.34351146f, Screen.height * 0.5555556f, Screen.width * 0.45801526f, Screen.height * 0.15873016f), BackBut))
                {
                    // Time and volume are restored before loading scene 0 because timeScale and
                    // AudioListener.volume are global and would otherwise stay frozen and muted in
                    // the loaded scene.
                    Time.timeScale = 1;
                    AudioListener.volume = 1;
                    Application.LoadLevel(0);
                }
            }
        }
    }
}
