/*
 * Draws a grid of level buttons with Unity's immediate-mode GUI and loads the scene of whichever
 * button is clicked. Start reads an unlock count from PlayerPrefs into LevelNumbers once. OnGUI
 * then runs on every GUI event and, while LevelSelection is true, always shows the first button
 * and shows each further button only once LevelNumbers reaches that button's index. Button i shows
 * LevelText[i] and loads build index i + 1, and a back button loads build index 0. Every position
 * and size is a fraction of the screen, so the grid scales with the resolution.
 */
using UnityEngine;
using System;


[System.Serializable]
public class LevelSlection : MonoBehaviour
{
	/// <summary>
	/// Gates all drawing. When it is false, OnGUI draws nothing, not even the back button.
	/// </summary>
	public bool LevelSelection;
	/// <summary>
	/// Layout values in grid units, where the screen is 6.55 units wide and 6.3 units tall: L is
	/// the x of the first column, T is the y of the first row, and A and R are each level button's
	/// width and height. Only column 0 reads L and only row 0 reads T; the other columns and rows
	/// sit at fixed fractions.
	/// </summary>
	public float L, T, A, R;
	/// <summary>
	/// Highest unlocked index. Button i shows when LevelNumbers &gt;= i, so 0 shows only button 0,
	/// 9 shows the whole first row, and 49 or more shows all fifty.
	/// </summary>
	public int LevelNumbers;
	public GUIStyle style;
	/// <summary>
	/// Indexed by button, 0 through 49. It needs an entry for every index up to the highest
	/// unlocked one, because drawing a button whose index is past the array's end throws.
	/// </summary>
	public Texture[] LevelText;
	public Texture BackBut;

	// Use this for initialization
	public  void Start ()
	{
		// Read only here, so a value stored later while this component lives is not seen.
		// PlayerPrefs.GetInt returns 0 when the key is absent, which leaves only button 0 visible.
		LevelNumbers = PlayerPrefs.GetInt ("LevelStoredg");
	}

	/// <summary>
	/// Unity calls this several times per frame, once for each GUI event such as layout, repaint
	/// and mouse input. The whole grid is rebuilt on every call, so a change to LevelNumbers or
	/// LevelSelection shows on the next event.
	/// </summary>
	public  void OnGUI ()
	{
		// Sets style as the current skin's button style on every call, so each GUI.Button below
		// draws with it.
		GUI.skin.button = style;
		if (LevelSelection) {
			// Button 0 has no unlock check. Example: on a 1310 by 630 screen one unit is 200 px
			// across and 100 px down, so A = 0.5 gives a 100 px wide button. GUI.Button returns
			// true only for the click event, so LoadLevel runs once per click.
			if (GUI.Button (new Rect (Screen.width * (L / 6.55f), Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [0]))
				Application.LoadLevel (1);

			// Columns after the first sit at fixed x fractions 0.65 units apart: 0.13740458 × 6.55
			// = 0.9 units, then 1.55, 2.2, 2.85, 3.5, 4.15, 4.8 and 5.45. On a 1310 px wide screen
			// this column starts at 180 px.
			if (LevelNumbers >= 1)
				if (GUI.Button (new Rect (Screen.width * 0.13740458f, Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [1]))
					Application.LoadLevel (2);

			// The outer if only decides whether the button exists this event; loading happens only
			// when it is clicked.
			if (LevelNumbers >= 2)
				if (GUI.Button (new Rect (Screen.width * 0.23664123f, Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [2]))
					Application.LoadLevel (3);

			if (LevelNumbers >= 3)
				if (GUI.Button (new Rect (Screen.width * 0.33587787f, Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [3]))
					Application.LoadLevel (4);

			if (LevelNumbers >= 4)
				if (GUI.Button (new Rect (Screen.width * 0.4351145f, Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [4]))
					Application.LoadLevel (5);

			if (LevelNumbers >= 5)
				if (GUI.Button (new Rect (Screen.width * 0.53435117f, Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [5]))
					Application.LoadLevel (6);

			if (LevelNumbers >= 6)
				if (GUI.Button (new Rect (Screen.width * 0.6335878f, Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [6]))
					Application.LoadLevel (7);

			if (LevelNumbers >= 7)
				if (GUI.Button (new Rect (Screen.width * 0.73282444f, Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [7]))
					Application.LoadLevel (8);

			if (LevelNumbers >= 8)
				if (GUI.Button (new Rect (Screen.width * 0.83206105f, Screen.height * (T / 6.3f), Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [8]))
					Application.LoadLevel (9);
			// Index 9 starts the second row. It goes back to column 0 (x from L), with y fixed at
			// 0.1984127 × 6.3 = 1.25 units. Each row holds nine buttons, so index i sits in row i
			// / 9 and column i % 9, e.g. index 22 is row 2, column 4.
			if (LevelNumbers >= 9)
				if (GUI.Button (new Rect (Screen.width * (L / 6.55f), Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [9]))
					Application.LoadLevel (10);
			if (LevelNumbers >= 10)
				if (GUI.Button (new Rect (Screen.width * 0.13740458f, Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [10]))
					Application.LoadLevel (11);
			if (LevelNumbers >= 11)
				if (GUI.Button (new Rect (Screen.width * 0.23664123f, Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [11]))
					Application.LoadLevel (12);
			
			if (LevelNumbers >= 12)
				if (GUI.Button (new Rect (Screen.width * 0.33587787f, Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [12]))
					Application.LoadLevel (13);
			
			if (LevelNumbers >= 13)
				if (GUI.Button (new Rect (Screen.width * 0.4351145f, Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [13]))
					Application.LoadLevel (14);
			
			if (LevelNumbers >= 14)
				if (GUI.Button (new Rect (Screen.width * 0.53435117f, Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [14]))
					Application.LoadLevel (15);
			
			if (LevelNumbers >= 15)
				if (GUI.Button (new Rect (Screen.width * 0.6335878f, Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [15]))
					Application.LoadLevel (16);
			
			if (LevelNumbers >= 16)
				if (GUI.Button (new Rect (Screen.width * 0.73282444f, Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [16]))
					Application.LoadLevel (17);
			if (LevelNumbers >= 17)
				if (GUI.Button (new Rect (Screen.width * 0.83206105f, Screen.height * 0.1984127f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [17]))
					Application.LoadLevel (18);
			// Third row, at y = 0.35714287 × 6.3 = 2.25 units. Rows after the second are spaced
			// 1.0 unit apart, which is 100 px on a 630 px tall screen.
			if (LevelNumbers >= 18)
				if (GUI.Button (new Rect (Screen.width * (L / 6.55f), Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [18]))
					Application.LoadLevel (19);
			if (LevelNumbers >= 19)
				if (GUI.Button (new Rect (Screen.width * 0.13740458f, Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [19]))
					Application.LoadLevel (20);
			if (LevelNumbers >= 20)
				if (GUI.Button (new Rect (Screen.width * 0.23664123f, Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [20]))
					Application.LoadLevel (21);
			
			if (LevelNumbers >= 21)
				if (GUI.Button (new Rect (Screen.width * 0.33587787f, Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [21]))
					Application.LoadLevel (22);
			
			if (LevelNumbers >= 22)
				if (GUI.Button (new Rect (Screen.width * 0.4351145f, Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [22]))
					Application.LoadLevel (23);
			
			if (LevelNumbers >= 23)
				if (GUI.Button (new Rect (Screen.width * 0.53435117f, Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [23]))
					Application.LoadLevel (24);
			
			if (LevelNumbers >= 24)
				if (GUI.Button (new Rect (Screen.width * 0.6335878f, Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [24]))
					Application.LoadLevel (25);
			
			if (LevelNumbers >= 25)
				if (GUI.Button (new Rect (Screen.width * 0.73282444f, Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [25]))
					Application.LoadLevel (26);
			if (LevelNumbers >= 26)
				if (GUI.Button (new Rect (Screen.width * 0.83206105f, Screen.height * 0.35714287f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [26]))
					Application.LoadLevel (27);

			//level
			if (LevelNumbers >= 27)
				if (GUI.Button (new Rect (Screen.width * (L / 6.55f), Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [27]))
					Application.LoadLevel (28);
			// Fourth row, indices 27 to 35, at y = 0.515873 × 6.3 = 3.25 units; this button is in
			// column 1 at 0.9 units across.
			if (LevelNumbers >= 28)
				if (GUI.Button (new Rect (Screen.width * 0.13740458f, Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [28]))
					Application.LoadLevel (29);
			if (LevelNumbers >= 29)
				if (GUI.Button (new Rect (Screen.width * 0.23664123f, Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [29]))
					Application.LoadLevel (30);
			
			if (LevelNumbers >= 30)
				if (GUI.Button (new Rect (Screen.width * 0.33587787f, Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [30]))
					Application.LoadLevel (31);
			
			if (LevelNumbers >= 31)
				if (GUI.Button (new Rect (Screen.width * 0.4351145f, Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [31]))
					Application.LoadLevel (32);
			
			if (LevelNumbers >= 32)
				if (GUI.Button (new Rect (Screen.width * 0.53435117f, Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [32]))
					Application.LoadLevel (33);
			
			if (LevelNumbers >= 33)
				if (GUI.Button (new Rect (Screen.width * 0.6335878f, Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [33]))
					Application.LoadLevel (34);
			
			if (LevelNumbers >= 34)
				if (GUI.Button (new Rect (Screen.width * 0.73282444f, Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [34]))
					Application.LoadLevel (35);
			if (LevelNumbers >= 35)
				if (GUI.Button (new Rect (Screen.width * 0.83206105f, Screen.height * 0.515873f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [35]))
					Application.LoadLevel (36);
			// Fifth row, indices 36 to 44, at y = 0.67460316 × 6.3 = 4.25 units.
			if (LevelNumbers >= 36)
				if (GUI.Button (new Rect (Screen.width * (L / 6.55f), Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [36]))
					Application.LoadLevel (37);
			if (LevelNumbers >= 37)
				if (GUI.Button (new Rect (Screen.width * 0.13740458f, Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [37]))
					Application.LoadLevel (38);
			if (LevelNumbers >= 38)
				if (GUI.Button (new Rect (Screen.width * 0.23664123f, Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [38]))
					Application.LoadLevel (39);
			
			if (LevelNumbers >= 39)
				if (GUI.Button (new Rect (Screen.width * 0.33587787f, Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [39]))
					Application.LoadLevel (40);
			
			if (LevelNumbers >= 40)
				if (GUI.Button (new Rect (Screen.width * 0.4351145f, Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [40]))
					Application.LoadLevel (41);
			
			if (LevelNumbers >= 41)
				if (GUI.Button (new Rect (Screen.width * 0.53435117f, Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [41]))
					Application.LoadLevel (42);
			
			if (LevelNumbers >= 42)
				if (GUI.Button (new Rect (Screen.width * 0.6335878f, Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [42]))
					Application.LoadLevel (43);
			
			if (LevelNumbers >= 43)
				if (GUI.Button (new Rect (Screen.width * 0.73282444f, Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [43]))
					Application.LoadLevel (44);
			if (LevelNumbers >= 44)
				if (GUI.Button (new Rect (Screen.width * 0.83206105f, Screen.height * 0.67460316f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [44]))
					Application.LoadLevel (45);
			// Last row, at y = 0.8333333 × 6.3 = 5.25 units. It holds only indices 45 to 49, in
			// columns 0 through 4.
			if (LevelNumbers >= 45)
				if (GUI.Button (new Rect (Screen.width * (L / 6.55f), Screen.height * 0.8333333f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [45]))
					Application.LoadLevel (46);
			if (LevelNumbers >= 46)
				if (GUI.Button (new Rect (Screen.width * 0.13740458f, Screen.height * 0.8333333f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [46]))
					Application.LoadLevel (47);
			if (LevelNumbers >= 47)
				if (GUI.Button (new Rect (Screen.width * 0.23664123f, Screen.height * 0.8333333f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [47]))
					Application.LoadLevel (48);
			
			if (LevelNumbers >= 48)
				if (GUI.Button (new Rect (Screen.width * 0.33587787f, Screen.height * 0.8333333f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [48]))
					Application.LoadLevel (49);
			
			// Index 49 is the last level button and loads build index 50, so this grid reaches
			// build indices 1 through 50. A LevelNumbers above 49 shows nothing more.
			if (LevelNumbers >= 49)
				if (GUI.Button (new Rect (Screen.width * 0.4351145f, Screen.height * 0.8333333f, Screen.width * (A / 6.55f), Screen.height * (R / 6.3f)), LevelText [49]))
					Application.LoadLevel (50);
			


			// The back button sits in the last row, 4.45 units across (0.6793893 × 6.55), right of
			// index 49, which ends at 2.85 plus width A. It is 1.5 by 1.5 units (0.22900763 × 6.55
			// and 0.23809524 × 6.3) and does not depend on A or R. It loads the menu, build index 0.
			if (GUI.Button (new Rect (Screen.width * 0.6793893f, Screen.height * 0.8333333f, Screen.width * 0.22900763f, Screen.height * 0.23809524f), BackBut))
				Application.LoadLevel (0);
		}
	}
}
