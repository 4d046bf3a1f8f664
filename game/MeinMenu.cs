/*
 * Drives a main menu drawn with immediate-mode GUI, where a set of boolean flags decides which
 * panels OnGUI draws, and button clicks flip those flags to move between the start, options,
 * credits, play-or-shop, shop and level-select panels. Start loads saved gold, ship ownership, the
 * unlocked level count and the last shop cursor position from PlayerPrefs. In the shop, the x
 * position of the PlayerShip transform is the selection cursor. The arrow buttons move it in steps
 * of 20, Update clamps it to -60..60 and copies it into PlayerNumSelect, and OnGUI turns each of
 * the seven positions into a buy, select or current-ship button. Purchases and selections are
 * written straight back to PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class MeinMenu : MonoBehaviour
{

	public Texture StartGame;
	public Texture Option;
	public Texture Credts;
	public Texture exit;
	public Texture BackBut;
	
	/// <summary>
	/// Assigned to GUI.skin.button at the top of every OnGUI pass, so every button drawn here uses
	/// this style rather than the default skin.
	/// </summary>
	public GUIStyle style;
	
	/// <summary>
	/// Panel flags read by OnGUI. StartMenu starts true, so the start panel is the first one shown.
	/// Each flag that is true gets its panel drawn, so more than one panel can be drawn at once.
	/// </summary>
	public bool StartMenu = true;
	public bool OptionMenu;
	
	/// <summary>
	/// Set by Start Game and by the back buttons of the shop and the level list. While true, the
	/// Play, Shop and Back buttons are drawn.
	/// </summary>
	public bool PlayAndshop;
	
	public Texture PlayeGameBu;
	public Texture ShopSpace;
	
	
	/// <summary>
	/// ShopMenu draws only the arrow and back buttons. The select buttons are gated separately by
	/// CanShop, and the buy buttons by BuyMarket.
	/// </summary>
	public bool ShopMenu;
	public Texture LeftButton;
	public Texture RightButton;
	
	/// <summary>
	/// Both objects are hidden in Start and are active only while the shop is open.
	/// </summary>
	public GameObject AllPlayerAndGold;
	public GameObject ScoreText;
	/// <summary>
	/// Gold balance loaded from the "MyGold" key. Each purchase deducts from it and writes the new
	/// value back at once, and Update shows it through ScoreText.
	/// </summary>
	int Score;
	
	/// <summary>
	/// These two are swapped when entering the level list and swapped back on leaving it.
	/// </summary>
	public GameObject ObjectHideAds;
	public GameObject ObjectShowAds;
	
	/// <summary>
	/// Its x coordinate is the shop cursor. As the PlayerNumber values written in OnGUI show, x =
	/// 60, 40, 20, 0, -20, -40 and -60 stand for ship slots 0 to 6.
	/// </summary>
	public Transform PlayerShip;
	
	/// <summary>
	/// Integer copy of PlayerShip.position.x, refreshed in Update. OnGUI compares it against exact
	/// slot values, so a position that is not a multiple of 20 matches no slot and shows no buy or
	/// select button.
	/// </summary>
	int PlayerNumSelect;
	
	public Texture YouPlayer;
	public Texture SelectPlayer;
	
	public Texture BuyPlayer02;
	public Texture BuyPlayer03;
	public Texture BuyPlayer04;
	public Texture BuyPlayer05;
	public Texture BuyPlayer06;
	public Texture BuyPlayer07;
	
	/// <summary>
	/// Set by the Shop button and cleared by the shop's back button. It gates the select and
	/// current-ship buttons.
	/// </summary>
	bool CanShop;
	
	float LeftBu;
	float TopBu;
	
	/// <summary>
	/// Ownership flags for ships 2 to 7, stored under "Player2".."Player7". A value of 0 means not
	/// bought, which is also what GetInt returns when no key exists, and 1 means bought. Slot 0 at
	/// x = 60 has no flag and is always selectable.
	/// </summary>
	public int PlayerNum02;
	public int PlayerNum03;
	public int PlayerNum04;
	public int PlayerNum05;
	public int PlayerNum06;
	public int PlayerNum07;
	
	/// <summary>
	/// Gates the buy buttons. It is set true only at the end of the CanShop block, so after the
	/// shop opens the buy buttons appear from the following OnGUI pass. The shop's back button
	/// resets it to false.
	/// </summary>
	public bool BuyMarket;
	
	/// <summary>
	/// Indexed 0 to 49 by the level grid. An element is read only when its button is drawn, so the
	/// array needs at least LevelNumbers + 1 entries, up to a cap of 50.
	/// </summary>
	public Texture [] LevelText;
	bool LevelSelection;
	/// <summary>
	/// Fractions divided by 6.55 for widths and 6.30 for heights in the level grid. On an 800 x 600
	/// screen the first button sits at x = 800 * 0.25 / 6.55 ≈ 30.5 and y = 600 * 0.25 / 6.30 ≈
	/// 23.8, and is about 61.1 wide and 71.4 high.
	/// </summary>
	float L = 0.25f;
	float T = 0.25f;
	float A = 0.5f;
	float R = 0.75f;
	
	/// <summary>
	/// Count of unlocked levels from the "LevelStoredg" key, 0 when the key is missing. Button i of
	/// the level grid appears only when this value is at least i, so 0 shows only the first level.
	/// </summary>
	int LevelNumbers;
	
	/// <summary>
	/// While true, the credits back button is drawn and CredisObject stays active.
	/// </summary>
	public bool CreditOn;
	public GameObject CredisObject;
	
	public Texture on;
	public Texture off;
	
	/// <summary>
	/// The options panel draws the on texture while soundOn is true and the off texture while
	/// SoundOff is true. If both are false, as the field defaults leave them unless set in the
	/// Inspector, only the back button shows.
	/// </summary>
	public bool SoundOff;
	public bool soundOn;
	
	void Start ()
	{
		// Update writes the gold text through this object every frame, so the scene needs an
		// active object named ScoreText with a GUIText component.
		ScoreText = GameObject.Find("ScoreText");
		LevelNumbers = PlayerPrefs.GetInt("LevelStoredg");
	
		// The cursor ship and the gold display stay hidden until the Shop button activates them.
		PlayerShip.gameObject.SetActive(false);
		AllPlayerAndGold.SetActive(false);
		
		
		Score = PlayerPrefs.GetInt ("MyGold");
		// Restores the cursor to the position last saved by the arrow buttons. With no saved key
		// GetInt returns 0, which lands on slot 3 at x = 0. A saved value of 80 or -80 is possible
		// because the arrows save before Update clamps, and the first Update pulls it back to ±60.
		int LastSee = PlayerPrefs.GetInt ("LastSee");
		Vector3 VectorLastSee = PlayerShip.position;
		VectorLastSee.x = LastSee;
		PlayerShip.position = VectorLastSee;
		
		// A ship whose key was never written reads as 0, that is, not owned.
		PlayerNum02 = PlayerPrefs.GetInt ("Player2");
		PlayerNum03 = PlayerPrefs.GetInt ("Player3");
		PlayerNum04 = PlayerPrefs.GetInt ("Player4");
		PlayerNum05 = PlayerPrefs.GetInt ("Player5");
		PlayerNum06 = PlayerPrefs.GetInt ("Player6");
		PlayerNum07 = PlayerPrefs.GetInt ("Player7");
		
	
	
	
	}
	void Update ()
	{
		// Clamps the cursor to the seven slots, because the arrow buttons move it by 20 with no
		// bounds. PlayerNumSelect is refreshed only after this clamp, so OnGUI never sees a value
		// outside -60..60.
		if(PlayerShip.position.x >= 60)
		{
			Vector3 PlayerLastPos = PlayerShip.position;
			PlayerLastPos.x = 60;
			PlayerShip.position = PlayerLastPos;
		
		}
		
		if(PlayerShip.position.x <= -60)
		{
			Vector3 PlayerLastPos = PlayerShip.position;
			PlayerLastPos.x = -60;
			PlayerShip.position = PlayerLastPos;
		
		
		}
		// The cast truncates toward zero, so 39.9 would become 39 and match no slot. Positions
		// stay whole because LastSee is an int and the arrows move by exactly 20.
		PlayerNumSelect = (int) PlayerShip.position.x;
		// Rebuilt every frame from the in-memory Score, so a purchase shows on the next frame
		// without reloading PlayerPrefs.
		ScoreText.guiText.text = ": " +(Score);
	}
	
	
	/// <summary>
	/// The panel blocks below are tested in order within one pass. A click that sets a flag for a
	/// later block draws that panel in the same pass, while a flag for an earlier block takes
	/// effect on the next pass.
	/// </summary>
	void OnGUI () 
	{
		
		GUI.skin.button = style;
		
		// Buy buttons, one per purchasable ship, each shown only while the cursor sits on that
		// ship's slot and the ship is not yet owned. They all share one rectangle with the select
		// and current-ship buttons. Each block needs a different cursor value, so buttons for
		// other slots never draw there at the same time.
		if(BuyMarket == true)
		{
		if(PlayerNum02 == 0 && PlayerNumSelect ==40)
		{
			if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),BuyPlayer02))
			{
				// Slot 40 costs 20000. With too little gold the click does nothing. With enough,
				// say 25000, ownership is saved and the remaining 5000 is saved as MyGold.
				if(Score >= 20000)
				{
				PlayerNum02 = 1;
				PlayerPrefs.SetInt ("Player2",1);
				Score = Score- 20000;
				PlayerPrefs.SetInt ("MyGold",Score);
				}
			}
		
		}
		
		// Prices rise with each slot: 30000 at x = 20, 40000 at 0, 70000 at -20, 100000 at -40 and
		// 200000 at -60.
		if(PlayerNum03 == 0 && PlayerNumSelect ==20 )
		{
			if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),BuyPlayer03))
			{	if(Score >= 30000)
				{
				PlayerNum03 = 1;
				PlayerPrefs.SetInt ("Player3",1);	
				Score = Score- 30000;
				PlayerPrefs.SetInt ("MyGold",Score);	
				}
			}
		
		}
		
		
		if(PlayerNum04 == 0 && PlayerNumSelect ==0)
		{
			if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),BuyPlayer04))
			{	if(Score >= 40000)
				{
				PlayerNum04 = 1;
				PlayerPrefs.SetInt ("Player4",1);
				Score = Score- 40000;
				PlayerPrefs.SetInt ("MyGold",Score);	
				}
			}
		
		}
		
		if(PlayerNum05 == 0 && PlayerNumSelect ==-20)
		{
			if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),BuyPlayer05))
			{
			if(Score >= 70000)
				{
				PlayerNum05 = 1;
				PlayerPrefs.SetInt ("Player5",1);
				Score = Score- 70000;
				PlayerPrefs.SetInt ("MyGold",Score);	
				}
			}
		
		}
		
		if(PlayerNum06 == 0 && PlayerNumSelect ==-40)
		{
			if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),BuyPlayer06))
			{
			if(Score >= 100000)
				{	
				PlayerNum06 = 1;
				PlayerPrefs.SetInt ("Player6",1);
				Score = Score- 100000;
				PlayerPrefs.SetInt ("MyGold",Score);	
				}
			}
		
		}
		
		
		if(PlayerNum07 == 0 && PlayerNumSelect ==-60)
		{ 
			if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),BuyPlayer07))
			{
			if(Score >= 200000)
				{
				PlayerNum07 = 1;
				PlayerPrefs.SetInt ("Player7",1);	
				Score = Score- 200000;
				PlayerPrefs.SetInt ("MyGold",Score);	
				}
			}
		}
		}
		
		
		// Ship selection. At each slot a select button appears when the ship is owned and is not
		// the one stored under PlayerNumber; slot 60 needs no ownership. Otherwise, if the ship is
		// the stored one, a current-ship button appears whose click does nothing. Slot 60 maps to
		// PlayerNumber 0, slot 40 to 1, and so on down to -60 mapping to 6.
		if(CanShop == true)		
		{
		
				// PlayerNumber reads 0 when never written, so slot 60 starts as the current ship.
				if(PlayerNumSelect ==60 && PlayerPrefs.GetInt("PlayerNumber") != 0)
				{
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),SelectPlayer))
					{
						PlayerPrefs.SetInt ("PlayerNumber", 0);
						Debug.Log("Done");
					}
				}
		
				if(PlayerNumSelect ==60 && PlayerPrefs.GetInt("PlayerNumber") == 0)
				{
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),YouPlayer))
					{
			
					}
				}
	
				
				if(PlayerNumSelect ==40 && PlayerPrefs.GetInt("PlayerNumber") != 1 && PlayerNum02 == 1)
				{
				
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),SelectPlayer))
					{
					PlayerPrefs.SetInt ("PlayerNumber", 1);
					Debug.Log("Done");
					}
				}
			
				// This check does not look at PlayerNum02, so the current-ship button follows the
				// stored choice alone.
				if(PlayerNumSelect ==40 && PlayerPrefs.GetInt("PlayerNumber") == 1)
				{					
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),YouPlayer))
					{
	
					}
				}
				
				if(PlayerNumSelect ==20 && PlayerPrefs.GetInt("PlayerNumber") != 2 && PlayerNum03 == 1)
				{
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),SelectPlayer))
					PlayerPrefs.SetInt ("PlayerNumber", 2);
				}
				
				if(PlayerNumSelect ==20 && PlayerPrefs.GetInt("PlayerNumber") == 2)
				{					
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),YouPlayer))
					{

					}
				}
				
				
				if(PlayerNumSelect ==0 && PlayerPrefs.GetInt("PlayerNumber") != 3 && PlayerNum04 == 1)
				{
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),SelectPlayer))
					PlayerPrefs.SetInt ("PlayerNumber", 3);
				}
				
				if(PlayerNumSelect ==0 && PlayerPrefs.GetInt("PlayerNumber") == 3)
				{	
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),YouPlayer))
					{

					}
				}
				
					if(PlayerNumSelect ==-20 && PlayerPrefs.GetInt("PlayerNumber") != 4 && PlayerNum05 == 1)
				{
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),SelectPlayer))
					PlayerPrefs.SetInt ("PlayerNumber", 4);
				}
				
				if(PlayerNumSelect ==-20 && PlayerPrefs.GetInt("PlayerNumber") == 4)
				{				
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),YouPlayer))
					{				
					}
				}
				
				if(PlayerNumSelect ==-40 && PlayerPrefs.GetInt("PlayerNumber") != 5 && PlayerNum06 == 1)
				{
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),SelectPlayer))
					PlayerPrefs.SetInt ("PlayerNumber", 5);
				}
				
				if(PlayerNumSelect ==-40 && PlayerPrefs.GetInt("PlayerNumber") == 5)
				{			
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),YouPlayer))
					{					
					}
				}
				
				if(PlayerNumSelect ==-60 && PlayerPrefs.GetInt("PlayerNumber") != 6 && PlayerNum07 == 1)
				{
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),SelectPlayer))
					PlayerPrefs.SetInt ("PlayerNumber", 6);
				}
				
				if(PlayerNumSelect ==-60 && PlayerPrefs.GetInt("PlayerNumber") == 6)
				{
				if(GUI.Button(new Rect(Screen.width*0.36641222f, Screen.height*0.68253970f, Screen.width*0.25954200f, Screen.height*0.14285715f),YouPlayer))
					{
						
					}
				}
			
			// Runs on every pass while CanShop is true, which enables the buy block from the next
			// pass onward.
			BuyMarket = true;
		}
		
		
		
		
		// Play opens the level grid, Shop opens the cursor view and Back returns to the start
		// panel. Each of them clears PlayAndshop, so this panel disappears.
		if(PlayAndshop == true)
		{
			if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.19841270f, Screen.width*0.25954200f, Screen.height*0.14285715f), PlayeGameBu)) 
			
			{
				LevelSelection = true;
				PlayAndshop = false;
				
				// The ad objects are swapped only around the level grid, and the grid's back
				// button reverses this pair.
				ObjectHideAds.SetActive(false);
				ObjectShowAds.SetActive(true);
			}
		
			if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.35714287f, Screen.width*0.25954200f, Screen.height*0.14285715f), ShopSpace)) 
			{
				// Opening the shop sets ShopMenu and CanShop together and reveals the ship and
				// gold display. The shop's back button undoes all of these and also clears
				// BuyMarket.
				ShopMenu = true;
				PlayAndshop = false;
				CanShop = true;
				PlayerShip.gameObject.SetActive(true);
				AllPlayerAndGold.SetActive(true);
				
				
			}
		
			if(GUI.Button(new Rect(Screen.width*0.5801527f, Screen.height*0.7936508f, Screen.width*0.25954200f, Screen.height*0.14285715f), BackBut)) 
			{
				StartMenu = true;
				PlayAndshop = false;
			}
		
		}
		
		
		
		
		
		if(ShopMenu == true)
		{
		// The left arrow raises x by 20, moving toward slot 60, and the right arrow lowers it
		// toward -60. The new x is saved as LastSee before Update gets to clamp it.
		if(GUI.Button(new Rect(Screen.width*0.021374045f, Screen.height*0.35714287f, Screen.width*0.15267175f, Screen.height*0.23809524f), LeftButton)) 
			{
			
				Vector3 MyPos = PlayerShip.position;
				MyPos.x += 20;
				PlayerShip.position = MyPos;
				
				PlayerPrefs.SetInt("LastSee",((int)PlayerShip.position.x));
				
			}
		
		if(GUI.Button(new Rect(Screen.width*0.8854962f, Screen.height*0.35714287f, Screen.width*0.15267175f, Screen.height*0.23809524f), RightButton)) 
			{
			
				Vector3 MyPosNowVector = PlayerShip.position;
				MyPosNowVector.x -= 20;
				PlayerShip.position = MyPosNowVector;	
				
				PlayerPrefs.SetInt("LastSee",((int)PlayerShip.position.x));
				
					
			}
			
			if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.7936508f, Screen.width*0.25954200f, Screen.height*0.14285715f), BackBut)) 
			{
				PlayAndshop = true;
				ShopMenu = false;
				CanShop = false;
				BuyMarket = false;
				
				PlayerShip.gameObject.SetActive(false);
				AllPlayerAndGold.SetActive(false);
			}
				
		}
		
		
		
		// The start panel's buttons stack at fixed fractions of the screen height. Exit calls
		// Application.Quit, which has no effect inside the editor.
		if(StartMenu == true)
		{
			
			if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.19841270f, Screen.width*0.25954200f, Screen.height*0.14285715f), StartGame)) 
			
			{
				PlayAndshop = true;
				StartMenu = false;
			}

			if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.35714287f, Screen.width*0.25954200f, Screen.height*0.14285715f),Option)) 
			{
				OptionMenu = true;
				StartMenu = false;
			}

			if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.51587302f, Screen.width*0.25954200f, Screen.height*0.14285715f),Credts)) 
			{
				// CredisObject is shown only while the credits panel is up, and the credits back
				// button hides it again.
				CreditOn = true;
				StartMenu = false;
				CredisObject.SetActive(true);
				
			}
				if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.67460316f, Screen.width*0.25954200f, Screen.height*0.14285715f),exit)) 
				{
					Application.Quit();
				}
				
		}
		
				if(CreditOn == true)
				{
					if(GUI.Button(new Rect(Screen.width*0.5801527f, Screen.height*0.7936508f, Screen.width*0.25954200f, Screen.height*0.14285715f), BackBut)) 
					{
					CreditOn = false;
					StartMenu = true;
					CredisObject.SetActive(false);
					}
				}
		
		
				if(OptionMenu == true)
				{
					// Both toggle buttons share one rectangle. A click flips the two flags and
					// sets the global AudioListener.volume to 0 or 1. Nothing in this class saves
					// this choice to PlayerPrefs.
					if(soundOn == true)
						if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.35714287f, Screen.width*0.25954200f, Screen.height*0.14285715f),on)) 
						{

						soundOn = false;
						SoundOff = true;
						AudioListener.volume =  0;
						
						}
				
					if(SoundOff == true)
						if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.35714287f, Screen.width*0.25954200f, Screen.height*0.14285715f),off)) 
						{

						soundOn = true;
						SoundOff = false;
						AudioListener.volume =1;
						
						}
						
					if(GUI.Button(new Rect(Screen.width*0.68702290f, Screen.height*0.67460316f, Screen.width*0.25954200f, Screen.height*0.14285715f),BackBut)) 
					{
						OptionMenu = false;
						StartMenu = true;
					}
			
				}
		
		
		
			
			// Level grid of up to 50 buttons, nine per row, filled left to right and then
			// downward. Button i loads build index i + 1 through Application.LoadLevel and is
			// drawn only when LevelNumbers >= i. For example, LevelNumbers = 3 shows buttons 0 to
			// 3, which load scenes 1 to 4.
			if(LevelSelection == true)
			{
				
				if(GUI.Button(new Rect(Screen.width*(L/6.55F), Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[0])) 
				{
					Application.LoadLevel (1);
				}
				if(LevelNumbers >= 1)
				if(GUI.Button(new Rect(Screen.width*0.13740458f, Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[1])) 
				{
					Application.LoadLevel (2);
				}
				
				if(LevelNumbers >= 2)
				if(GUI.Button(new Rect(Screen.width*0.23664123F, Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[2])) 
				{
					Application.LoadLevel (3);
				}
				if(LevelNumbers >= 3)
				if(GUI.Button(new Rect(Screen.width*0.33587787f, Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[3])) 
				{
					Application.LoadLevel (4);
				}
				
				if(LevelNumbers >= 4)
				if(GUI.Button(new Rect(Screen.width*0.43511450f, Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[4])) 
				{
					Application.LoadLevel (5);
				}
				
				if(LevelNumbers >= 5)
				if(GUI.Button(new Rect(Screen.width*0.53435117F, Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[5])) 
				{
					Application.LoadLevel (6);
				}
				
				if(LevelNumbers >= 6)
				if(GUI.Button(new Rect(Screen.width*0.63358780f, Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[6])) 
				{
					Application.LoadLevel (7);
				}
				
				if(LevelNumbers >= 7)
				if(GUI.Button(new Rect(Screen.width*0.73282444f, Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[7])) 
				{
					Application.LoadLevel (8);
				}
				
				if(LevelNumbers >= 8)
				if(GUI.Button(new Rect(Screen.width*0.83206105f, Screen.height*(T/6.30f), Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[8])) 
				{
					Application.LoadLevel (9);
				}
				
				// Each new row restarts at the first column's x and uses the next y fraction.
				if(LevelNumbers >= 9)
				if(GUI.Button(new Rect(Screen.width*(L/6.55F), Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[9])) 
				{
					Application.LoadLevel (10);
				}
				
				if(LevelNumbers >= 10)
				if(GUI.Button(new Rect(Screen.width*0.13740458f, Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[10])) 
				{
					Application.LoadLevel (11);
				}
				if(LevelNumbers >= 11)
				if(GUI.Button(new Rect(Screen.width*0.23664123f, Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[11])) 
				{
					Application.LoadLevel (12);
				}
				
				if(LevelNumbers >= 12)
				if(GUI.Button(new Rect(Screen.width*0.33587787f, Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[12])) 
				{
					Application.LoadLevel (13);
				}
				
				if(LevelNumbers >= 13)
				if(GUI.Button(new Rect(Screen.width*0.43511450f, Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[13])) 
				{
					Application.LoadLevel (14);
				}
				
				if(LevelNumbers >= 14)
				if(GUI.Button(new Rect(Screen.width*0.53435117F, Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[14])) 
				{
					Application.LoadLevel (15);
				}
				if(LevelNumbers >= 15)
				if(GUI.Button(new Rect(Screen.width*0.63358780f, Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[15])) 
				{
					Application.LoadLevel (16);
				}
				if(LevelNumbers >= 16)
				if(GUI.Button(new Rect(Screen.width*0.73282444f, Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[16])) 
				{
					Application.LoadLevel (17);
				}
				
				if(LevelNumbers >= 17)
				if(GUI.Button(new Rect(Screen.width*0.83206105f, Screen.height*0.19841270f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[17])) 
				{
					Application.LoadLevel (18);
				}
							
				if(LevelNumbers >= 18)
				if(GUI.Button(new Rect(Screen.width*(L/6.55F), Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[18])) 
				{
					Application.LoadLevel (19);
				}
				
				if(LevelNumbers >= 19)
				if(GUI.Button(new Rect(Screen.width*0.13740458f, Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[19])) 
				{
					Application.LoadLevel (20);
				}
				if(LevelNumbers >= 20)
				if(GUI.Button(new Rect(Screen.width*0.23664123f, Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[20])) 
				{
					Application.LoadLevel (21);
				}
				if(LevelNumbers >= 21)
				if(GUI.Button(new Rect(Screen.width*0.33587787f, Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[21])) 
				{
					Application.LoadLevel (22);
				}
				
				if(LevelNumbers >= 22)
				if(GUI.Button(new Rect(Screen.width*0.43511450f, Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[22])) 
				{
					Application.LoadLevel (23);
				}
				
				if(LevelNumbers >= 23)
				if(GUI.Button(new Rect(Screen.width*0.53435117F, Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[23])) 
				{
					Application.LoadLevel (24);
				}
				
				if(LevelNumbers >= 24)
				if(GUI.Button(new Rect(Screen.width*0.63358780f, Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[24])) 
				{
					Application.LoadLevel (25);
				}
				if(LevelNumbers >= 25)
				if(GUI.Button(new Rect(Screen.width*0.73282444f, Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[25])) 
				{
					Application.LoadLevel (26);
				}
				
				if(LevelNumbers >= 26)
				if(GUI.Button(new Rect(Screen.width*0.83206105f, Screen.height*0.35714287f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[26])) 
				{
					Application.LoadLevel (27);
				}
				
				if(LevelNumbers >= 27)
				if(GUI.Button(new Rect(Screen.width*(L/6.55F), Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[27])) 
				{
					Application.LoadLevel (28);
				}
				if(LevelNumbers >= 28)
				if(GUI.Button(new Rect(Screen.width*(0.13740458f), Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[28])) 
				{
					Application.LoadLevel (29);
				}
				if(LevelNumbers >= 29)
				if(GUI.Button(new Rect(Screen.width*0.23664123F, Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[29])) 
				{
					Application.LoadLevel (30);
				}
				if(LevelNumbers >= 30)
				if(GUI.Button(new Rect(Screen.width*0.33587787f, Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[30])) 
				{
					Application.LoadLevel (31);
				}
				
				if(LevelNumbers >= 31)
				if(GUI.Button(new Rect(Screen.width*0.43511450f, Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[31])) 
				{
					Application.LoadLevel (32);
				}
				
				if(LevelNumbers >= 32)
				if(GUI.Button(new Rect(Screen.width*0.53435117F, Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[32])) 
				{
					Application.LoadLevel (33);
				}
				if(LevelNumbers >= 33)
				if(GUI.Button(new Rect(Screen.width*0.63358780f, Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[33])) 
				{
					Application.LoadLevel (34);
				}
				if(LevelNumbers >= 34)
				if(GUI.Button(new Rect(Screen.width*0.73282444f, Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[34])) 
				{
					Application.LoadLevel (35);
				}
				
				if(LevelNumbers >= 35)
				if(GUI.Button(new Rect(Screen.width*0.83206105f, Screen.height*0.51587302f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[35])) 
				{
					Application.LoadLevel (36);
				}
				
				if(LevelNumbers >= 36)
				if(GUI.Button(new Rect(Screen.width*(L/6.55F), Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[36])) 
				{
					Application.LoadLevel (37);
				}
				if(LevelNumbers >= 37)
				if(GUI.Button(new Rect(Screen.width*(0.13740458f), Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[37])) 
				{
					Application.LoadLevel (38);
				}
				if(LevelNumbers >= 38)
				if(GUI.Button(new Rect(Screen.width*0.23664123F, Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[38])) 
				{
					Application.LoadLevel (39);
				}
				if(LevelNumbers >= 39)
				if(GUI.Button(new Rect(Screen.width*0.33587787f, Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[39])) 
				{
					Application.LoadLevel (40);
				}
				
				if(LevelNumbers >= 40)
				if(GUI.Button(new Rect(Screen.width*0.43511450f, Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[40])) 
				{
					Application.LoadLevel (41);
				}
				
				if(LevelNumbers >= 41)
				if(GUI.Button(new Rect(Screen.width*0.53435117F, Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[41])) 
				{
					Application.LoadLevel (42);
				}
				if(LevelNumbers >= 42)
				if(GUI.Button(new Rect(Screen.width*0.63358780f, Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[42])) 
				{
					Application.LoadLevel (43);
				}
				if(LevelNumbers >= 43)
				if(GUI.Button(new Rect(Screen.width*0.73282444f, Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[43])) 
				{
					Application.LoadLevel (44);
				}
				
				if(LevelNumbers >= 44)
				if(GUI.Button(new Rect(Screen.width*0.83206105f, Screen.height*0.67460316f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[44])) 
				{
					Application.LoadLevel (45);
				}
				
				if(LevelNumbers >= 45)
				if(GUI.Button(new Rect(Screen.width*(L/6.55F), Screen.height*0.8333333f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[45])) 
				{
					Application.LoadLevel (46);
				}
				if(LevelNumbers >= 46)
				if(GUI.Button(new Rect(Screen.width*(0.13740458f), Screen.height*0.8333333f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[46])) 
				{
					Application.LoadLevel (47);
				}
				if(LevelNumbers >= 47)
				if(GUI.Button(new Rect(Screen.width*(0.23664123f), Screen.height*0.8333333f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[47])) 
				{
					Application.LoadLevel (48);
				}
				if(LevelNumbers >= 48)
				if(GUI.Button(new Rect(Screen.width*0.33587787f, Screen.height*0.8333333f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[48])) 
				{
					Application.LoadLevel (49);
				}
				if(LevelNumbers >= 49)
				if(GUI.Button(new Rect(Screen.width*0.43511450f, Screen.height*0.8333333f, Screen.width*(A/6.55F), Screen.height*(R/6.30f)),LevelText[49])) 
				{
					Application.LoadLevel (50);
				}
				
					// Back from the level grid restores the ad objects to their state before Play
					// and returns to the play-or-shop panel.
					if(GUI.Button(new Rect(Screen.width*0.67938930f, Screen.height*0.8333333f, Screen.width*0.22900763f, Screen.height*0.23809524f), BackBut)) 
					{
						LevelSelection = false;
						PlayAndshop = true;
						ObjectHideAds.SetActive(true);
						ObjectShowAds.SetActive(false);
					}
			}
		
		
	
	}

}
