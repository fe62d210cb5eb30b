/*
 * Runs a character-selection and store menu. Each frame it casts a ray from the main camera
 * through the pointer. It dims whichever named button is pressed and acts when that button is
 * released, either by switching between a character, store and abilities panel or by starting a
 * game. The chosen character is the shared value
 * Example3DObjectCharacter.mee.swipeCtrl.currentValue, which setTexture checks every frame against
 * PlayerPrefs unlock flags to show a Play or a Buy sprite. Pressing Play on a locked character
 * opens a confirmation overlay through buyCharacters, and its Yes button then stores that
 * character's unlock flag. iAmIn and areYouSureEnabled decide which buttons react.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour
{
	/// <summary>
	/// The three panel roots are shown by moving them to x 0 and hidden by moving them to x 10,
	/// together with alpha fades, so a hidden panel is both transparent and out of view.
	/// </summary>
	public GameObject characterSelBtns;
	public GameObject storeSelBtns;
	public GameObject abilitiesBtns;
	public GameObject shiningStar;
	/// <summary>
	/// Activated only when the ABILITY tab is released; the other tabs deactivate it.
	/// </summary>
	public GameObject abilitiesChar;
	/// <summary>
	/// Overwritten from RCGGameController.coinsPlayerPrefs on every step of the yourScoreTween1
	/// tween.
	/// </summary>
	public TextMesh totalCoins;
	/// <summary>
	/// Its sprite switches between the "Play" and "Buy" resources, and its object name "PlayButton"
	/// is the ray hit name that leads to playInvoke.
	/// </summary>
	public GameObject PlayButton;
	public GameObject NotEnoughCoins;
	/// <summary>
	/// The overlay stays active and is hidden by fading alpha to 0, not by deactivation, so
	/// areYouSureEnabled rather than visibility decides whether YesButton and NoButton respond.
	/// </summary>
	public GameObject AreYouSure;
	public TextMesh costNumber;
	//for animation start
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;	
	/// <summary>
	/// Carousel position moved by Swipe, kept between 1 and 5 and set to 3 in Start.
	/// </summary>
	private int index;
	//for animation end
	
	private string iAmIn = "char";
	/// <summary>
	/// While true, PlayButton clicks are ignored and YesButton and NoButton clicks are handled.
	/// </summary>
	public bool areYouSureEnabled;
	/// <summary>
	/// Static, so it keeps its value across the scene load; the loadGame methods copy the carousel
	/// value into it, giving 0 to 9 even though it starts at 1.
	/// </summary>
	public static int selectedCharacter=1;
	/// <summary>
	/// Assigned in Start to the running instance.
	/// </summary>
	public static CharacterSelection mee;
	
	// Use this for initialization
	void Start ()
	{
	
		print ("FinalScore" + PlayerPrefs.GetInt ("FinalScore"));
		print ("" + PlayerPrefs.GetInt ("CharID"));
		mee = this;

		areYouSureEnabled = false;
		// Keeps the overlay object active; the instant fade at the end of Start makes it
		// invisible.
		AreYouSure.gameObject.SetActive (true);
		
		// On first run the first character is marked unlocked. Flags are stored as the string
		// "true", and every check in this class compares against that exact string.
		if (!PlayerPrefs.HasKey (GameEnums.player1)) {
			print ("hhhhhhhhhhhhhhhhhhhhhh 3 ");
			PlayerPrefs.SetString (GameEnums.player1, "true");
		}


		iAmIn = "char";
		
		// The character panel starts in view and the other two are parked at x 10.
		characterSelBtns.transform.position = new Vector3 (0, 0, 0);
		storeSelBtns.transform.position = new Vector3 (10, 0, 0);
		abilitiesBtns.transform.position = new Vector3 (10, 0, 0);
		
		// A time of 0.01 hides the star almost at once.
		iTween.FadeTo (shiningStar.gameObject, iTween.Hash ("alpha", 0, "time", 0.01, "delay", 0, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (storeSelBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (abilitiesBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
		
		// Resets the carousel to the first character and re-enables swiping, since the store
		// branches set it to 20 and lock input.
		setOne ();
		
		alphaTween ();
		
		index = 3;
		// iTween.ValueTo interpolates from 0 to the target over one second and sends each value to
		// the method named in onupdate on this object. The three tweens start 0, 0.6 and 1.2
		// seconds apart.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", PlayerPrefs.GetInt ("FinalScore"), "time", 1.0f, "onupdatetarget", gameObject, "onupdate", "yourScoreTween1", "easetype", iTween.EaseType.linear, "delay", 0));
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", SmooothCamera.playerDistance, "time", 1.0f, "onupdatetarget", gameObject, "onupdate", "yourScoreTween2", "easetype", iTween.EaseType.linear, "delay", 0.6));
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", PlayerPrefs.GetInt (GameEnums.bestDistanceNSR), "time", 1.0f, "onupdatetarget", gameObject, "onupdate", "yourScoreTween3", "easetype", iTween.EaseType.linear, "delay", 1.2));
		
		// A time of 0 makes both fades instant.
		iTween.FadeTo (NotEnoughCoins.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (AreYouSure.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easeType", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Sets all ten unlock flags at once; nothing in this class calls it.
	/// </summary>
	public void unlockAllCharacters ()
	{
		PlayerPrefs.SetString (GameEnums.player1, "true");
		PlayerPrefs.SetString (GameEnums.player2, "true");
		PlayerPrefs.SetString (GameEnums.player3, "true");
		PlayerPrefs.SetString (GameEnums.player4, "true");
		PlayerPrefs.SetString (GameEnums.player5, "true");
		PlayerPrefs.SetString (GameEnums.player6, "true");
		PlayerPrefs.SetString (GameEnums.player7, "true");
		PlayerPrefs.SetString (GameEnums.player8, "true");
		PlayerPrefs.SetString (GameEnums.player9, "true");
		PlayerPrefs.SetString (GameEnums.player10, "true");
	}

	/// <summary>
	/// Ignores the tweened value and copies the coin string, so the label shows the final text on
	/// every step rather than counting up.
	/// </summary>
	void yourScoreTween1 (int value)
	{
		totalCoins.text = RCGGameController.coinsPlayerPrefs;
	}
	
	
	
	void unlockAcchivement ()
	{
		if (PlayerPrefs.GetString (GameEnums.player1) == "true" && PlayerPrefs.GetString (GameEnums.player2) == "true" && PlayerPrefs.GetString (GameEnums.player3) == "true" && PlayerPrefs.GetString (GameEnums.player4) == "true" && PlayerPrefs.GetString (GameEnums.player5) == "true") {
		}
		
		if (PlayerPrefs.GetString (GameEnums.player1) == "true" && PlayerPrefs.GetString (GameEnums.player2) == "true" && PlayerPrefs.GetString (GameEnums.player3) == "true" && PlayerPrefs.GetString (GameEnums.player4) == "true" && PlayerPrefs.GetString (GameEnums.player5) == "true" && PlayerPrefs.GetString (GameEnums.player6) == "true" && PlayerPrefs.GetString (GameEnums.player7) == "true" && PlayerPrefs.GetString (GameEnums.player8) == "true" && PlayerPrefs.GetString (GameEnums.player9) == "true" && PlayerPrefs.GetString (GameEnums.player10) == "true") {
		}
	}
	
	/// <summary>
	/// Hides the tab, store, buy and play buttons instantly, then fades each in over 0.5 s: the
	/// tabs and store at 0.6 s, BuyChar at 0.8 s and PlayButton at 1.6 s. The objects are found by
	/// name, so a renamed scene object makes GameObject.Find return null and the call throws.
	/// </summary>
	void alphaTween ()
	{
		iTween.FadeTo (GameObject.Find ("CHARACTER").gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (GameObject.Find ("ABILITY").gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easeType", iTween.EaseType.linear));
		
		iTween.FadeTo (GameObject.Find ("BuyChar").gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (GameObject.Find ("StoreBtn").gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (PlayButton.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easeType", iTween.EaseType.linear));
		
		
		iTween.FadeTo (GameObject.Find ("ABILITY").gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0.6, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (GameObject.Find ("CHARACTER").gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0.6, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (GameObject.Find ("BuyChar").gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0.8, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (GameObject.Find ("StoreBtn").gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0.6, "easeType", iTween.EaseType.linear));
		iTween.FadeTo (PlayButton.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 1.6f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// The ray reaches 100 units; if nothing is hit, only the release colour reset and
		// setTexture run this frame.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		
		if (Physics.Raycast (ray, out hit, 100)) {
			
			// Swipe is called every frame while the pointer is over HitTestSwipe, but it reacts
			// only on frames with a press or a release.
			if (hit.transform.name == "HitTestSwipe") {
				Swipe ();
			}
				
			// The press phase only dims the touched button to 0.6 grey and plays the click sound;
			// the action waits for a release over an object with the same name.
			if (Input.GetMouseButtonDown (0)) {
				if (hit.transform.name == "StoreBtn") {
					
					GameObject.Find ("StoreBtn").GetComponent<Renderer> ().material.color = new Color (0.6f, 0.6f, 0.6f, 0.6f);
					SoundManager.mee.playButtonSound ();
				}
				if (hit.transform.name == "AddAbility") {
					
					GameObject.Find ("AddAbility").GetComponent<Renderer> ().material.color = new Color (0.6f, 0.6f, 0.6f, 0.6f);
					SoundManager.mee.playButtonSound ();
				}						
				if (hit.transform.name == "CHARACTER") {		
					GameObject.Find ("CHARACTER").GetComponent<Renderer> ().material.color = new Color (0.6f, 0.6f, 0.6f, 0.6f);
					SoundManager.mee.playButtonSound ();
				}		
				if (hit.transform.name == "ABILITY") {
					GameObject.Find ("ABILITY").GetComponent<Renderer> ().material.color = new Color (0.6f, 0.6f, 0.6f, 0.6f);
					SoundManager.mee.playButtonSound ();
				}
						
				// BuyChar and BuyAbility only give feedback in the iAmIn states listed.
				if (hit.transform.name == "BuyChar") {
					if (iAmIn == "char" || iAmIn == "store") {
						GameObject.Find ("BuyChar").GetComponent<Renderer> ().material.color = new Color (0.6f, 0.6f, 0.6f, 0.6f);
						SoundManager.mee.playButtonSound ();
					}
				}
				if (hit.transform.name == "BuyAbility") {
					if (iAmIn == "ability" || iAmIn == "store") {
						GameObject.Find ("BuyAbility").GetComponent<Renderer> ().material.color = new Color (0.6f, 0.6f, 0.6f, 0.6f);
						SoundManager.mee.playButtonSound ();
					}
				}
						
				// PlayButton is inert while the confirmation overlay is up.
				if (hit.transform.name == "PlayButton" && areYouSureEnabled == false) {
					PlayButton.GetComponent<Renderer> ().material.color = new Color (0.6f, 0.6f, 0.6f, 0.6f);
					SoundManager.mee.playButtonSound ();
				}
						
				if (hit.transform.name == "YesButton") {
				}
						
				if (hit.transform.name == "NoButton") {
				}

			}
			// The release phase acts only if the release ray hits a button, so releasing elsewhere
			// cancels a press.
			if (Input.GetMouseButtonUp (0)) {
				
				if (hit.transform.name == "StoreBtn") {
					
					// This sprite is kept because currentValue is set to 20 below, and none of
					// setTexture's branches match 20.
					PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
					
					iTween.FadeTo (characterSelBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					iTween.FadeTo (storeSelBtns.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0.5, "easeType", iTween.EaseType.linear));
					iTween.FadeTo (abilitiesBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					abilitiesChar.gameObject.SetActive (false);
					
					iTween.FadeTo (shiningStar.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					
					iAmIn = "store";
					
					characterSelBtns.transform.position = new Vector3 (10, 0, 0);
					storeSelBtns.transform.position = new Vector3 (0, 0, 0);
					abilitiesBtns.transform.position = new Vector3 (10, 0, 0);
					
					print ("iNmIn............. : " + iAmIn);
					
					// 20 lies outside 0 to 9, so setTexture and playInvoke do nothing for it, and
					// with allowInput false the carousel cannot be swiped off it.
					Example3DObjectCharacter.mee.swipeCtrl.currentValue = 20;
					Example3DObjectCharacter.mee.swipeCtrl.allowInput = false;
					
					// Invoke calls the method named setThree on this component 0.3 s later, once
					// the fades have started.
					Invoke ("setThree", 0.3f);
				}
						
				// Same as StoreBtn except that the Play sprite is left as it was.
				if (hit.transform.name == "AddAbility") {
				
					iTween.FadeTo (characterSelBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					iTween.FadeTo (storeSelBtns.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0.5, "easeType", iTween.EaseType.linear));
					iTween.FadeTo (abilitiesBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					
					iTween.FadeTo (shiningStar.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					
					abilitiesChar.gameObject.SetActive (false);
					
					iAmIn = "store";
					
					print ("iNmIn : " + iAmIn);
					
					characterSelBtns.transform.position = new Vector3 (10, 0, 0);
					storeSelBtns.transform.position = new Vector3 (0, 0, 0);
					abilitiesBtns.transform.position = new Vector3 (10, 0, 0);

					
					Example3DObjectCharacter.mee.swipeCtrl.currentValue = 20;
					Example3DObjectCharacter.mee.swipeCtrl.allowInput = false;
					
					Invoke ("setThree", 0.3f);
				}
						
				// After 0.3 s, setOne puts currentValue back to 0 and re-enables swiping, so
				// setTexture resumes driving the Play sprite.
				if (hit.transform.name == "CHARACTER") {
					
					PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
					
					
					iTween.FadeTo (characterSelBtns.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0.5, "easeType", iTween.EaseType.linear));
					iTween.FadeTo (storeSelBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					iTween.FadeTo (abilitiesBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					
					iTween.FadeTo (shiningStar.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					
					abilitiesChar.gameObject.SetActive (false);
					
					iAmIn = "char";
					
					print ("iNmIn : " + iAmIn);
					
					characterSelBtns.transform.position = new Vector3 (0, 0, 0);
					storeSelBtns.transform.position = new Vector3 (10, 0, 0);
					abilitiesBtns.transform.position = new Vector3 (10, 0, 0);
					
					
					Invoke ("setOne", 0.3f);
				}
				
				// Leaves currentValue untouched and calls setTwo after 0.3 s.
				if (hit.transform.name == "ABILITY") {
					
					abilitiesChar.gameObject.SetActive (true);
					
					iTween.FadeTo (characterSelBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					iTween.FadeTo (storeSelBtns.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					iTween.FadeTo (abilitiesBtns.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0.5, "easeType", iTween.EaseType.linear));
					
					iAmIn = "ability";
					
					characterSelBtns.transform.position = new Vector3 (10, 0, 0);
					storeSelBtns.transform.position = new Vector3 (10, 0, 0);
					abilitiesBtns.transform.position = new Vector3 (0, 0, 0);
					
					iTween.FadeTo (shiningStar.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.linear));
					
					print ("iNmIn : " + iAmIn);
					
					Invoke ("setTwo", 0.3f);
				}
						
				if (hit.transform.name == "BuyChar") {
					if (iAmIn == "char" || iAmIn == "store") {
						print ("BuyChar");
					}
				}
				if (hit.transform.name == "BuyAbility") {
					if (iAmIn == "ability" || iAmIn == "store") {
						print ("BuyAbility");
					}
				}
						
				if (hit.transform.name == "PlayButton" && areYouSureEnabled == false) {
					// playInvoke runs 0.25 s after release, not in this frame.
					Invoke ("playInvoke", 0.25f);
				}
						
				if (hit.transform.name == "YesButton" && areYouSureEnabled == true) {
					
					
					print (hit.transform.name);

					// Restarts the coin tween so the label is rewritten.
					iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", PlayerPrefs.GetInt ("FinalScore"), "time", 1.0f, "onupdatetarget", gameObject, "onupdate", "yourScoreTween1", "easetype", iTween.EaseType.linear, "delay", 0));
					print ("Unlocked Character is : " + Example3DObjectCharacter.mee.swipeCtrl.currentValue);

					// Carousel value n stores flag player(n+1); for example, currentValue 3 sets
					// player4. A value of 0, or any value outside 1 to 9, writes nothing. On the
					// next frame setTexture sees the flag and shows Play.
					if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 1) {
						PlayerPrefs.SetString (GameEnums.player2, "true");
					} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 2) {
						PlayerPrefs.SetString (GameEnums.player3, "true");
					} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 3) {
						PlayerPrefs.SetString (GameEnums.player4, "true");
					} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 4) {
						PlayerPrefs.SetString (GameEnums.player5, "true");
					} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 5) {
						PlayerPrefs.SetString (GameEnums.player6, "true");
					} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 6) {
						PlayerPrefs.SetString (GameEnums.player7, "true");
					} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 7) {
						PlayerPrefs.SetString (GameEnums.player8, "true");
					} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 8) {
						PlayerPrefs.SetString (GameEnums.player9, "true");
					} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 9) {
						PlayerPrefs.SetString (GameEnums.player10, "true");
					}

					iTween.FadeTo (AreYouSure.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easeType", iTween.EaseType.linear));
					areYouSureEnabled = false;
					SoundManager.mee.buyCharSound ();
				}
						
				// Closes the overlay without changing any flag.
				if (hit.transform.name == "NoButton" && areYouSureEnabled == true) {
					print (hit.transform.name);
					iTween.FadeTo (AreYouSure.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0, "easeType", iTween.EaseType.linear));
					areYouSureEnabled = false;
				}
			}
		}
		
		
		// Runs on every release wherever the pointer is, after the actions above, so a button
		// stays dim exactly from press to release.
		if (Input.GetMouseButtonUp (0)) {
			GameObject.Find ("StoreBtn").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("AddAbility").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("CHARACTER").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("ABILITY").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("BuyChar").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("BuyAbility").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
			PlayButton.GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
		}	
		
		// Called every frame, so the Play/Buy sprite follows the carousel and any unlock made by
		// YesButton.
		setTexture ();
	}
	
	/// <summary>
	/// For currentValue n in 0 to 9 it reads flag player(n+1). If unlocked, it shows "Play" and
	/// writes CurrentPlayer: 0 for n 0 to 4 and 1 for n 5 to 9. If locked, it shows "Buy" and
	/// leaves CurrentPlayer alone. Example: n 6 with player7 "true" gives Play and CurrentPlayer 1.
	/// Any other value, such as 20, changes nothing. While an unlocked character is shown,
	/// PlayerPrefs is written every frame.
	/// </summary>
	void setTexture ()
	{
		if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 0) {
			if (PlayerPrefs.GetString (GameEnums.player1) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 0);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 1) {
			if (PlayerPrefs.GetString (GameEnums.player2) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 0);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 2) {
			if (PlayerPrefs.GetString (GameEnums.player3) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 0);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 3) {
			if (PlayerPrefs.GetString (GameEnums.player4) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 0);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 4) {
			if (PlayerPrefs.GetString (GameEnums.player5) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 0);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 5) {
			if (PlayerPrefs.GetString (GameEnums.player6) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 1);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 6) {
			if (PlayerPrefs.GetString (GameEnums.player7) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 1);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 7) {
			if (PlayerPrefs.GetString (GameEnums.player8) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 1);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 8) {
			if (PlayerPrefs.GetString (GameEnums.player9) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 1);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 9) {
			if (PlayerPrefs.GetString (GameEnums.player10) == "true") {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Play", typeof(Sprite)) as Sprite;
				PlayerPrefs.SetInt ("CurrentPlayer", 1);
			} else {
				PlayButton.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Buy", typeof(Sprite)) as Sprite;
			}
		}
	}
	
	/// <summary>
	/// Fades the overlay in over 0.2 s and sets areYouSureEnabled, which moves Update's handling
	/// from PlayButton to YesButton and NoButton.
	/// </summary>
	void buyCharacters ()
	{
		print ("Total" + PlayerPrefs.GetInt ("FinalScore"));
		iTween.FadeTo (AreYouSure.gameObject, iTween.Hash ("alpha", 1, "time", 0.2, "delay", 0, "easeType", iTween.EaseType.linear));
		areYouSureEnabled = true;
	}
	
	/// <summary>
	/// Each loader requests its scene and then copies the carousel value into the static
	/// selectedCharacter; the copy runs after the load request within the same call.
	/// </summary>
	void loadGameFirst ()
	{
		Application.LoadLevel ("Game_Green");
		selectedCharacter = Example3DObjectCharacter.mee.swipeCtrl.currentValue;
	}
	
	void loadGameSecond ()
	{
		Application.LoadLevel ("Game_Boxy");
		selectedCharacter = Example3DObjectCharacter.mee.swipeCtrl.currentValue;
	}
	
	void loadGameThird ()
	{
		Application.LoadLevel ("Game_Medival");
		selectedCharacter = Example3DObjectCharacter.mee.swipeCtrl.currentValue;
	}
	
	void loadGameFourth ()
	{
		Application.LoadLevel ("Game_Desert");
		selectedCharacter = Example3DObjectCharacter.mee.swipeCtrl.currentValue;
	}
	
	void loadGameFifth ()
	{
		Application.LoadLevel ("Game_Mixed");
		selectedCharacter = Example3DObjectCharacter.mee.swipeCtrl.currentValue;
	}
	
	/// <summary>
	/// Acts only when iAmIn is "char". Value n loads the scene for n mod 5: 0 and 5 Green, 1 and 6
	/// Boxy, 2 and 7 Medival, 3 and 8 Desert, 4 and 9 Mixed. It stores CharID as n+1. Example: n 7
	/// with player8 "true" calls loadGameThird and sets CharID 8. A locked character with n of 1 or
	/// more opens the purchase prompt instead.
	/// </summary>
	void playInvoke ()
	{
		if (iAmIn == "char") {
			if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 0) {
				// For the first character, CharID is written before the unlock check, and a locked
				// first character only logs a message rather than opening the prompt.
				PlayerPrefs.SetInt ("CharID", 1);
				if (PlayerPrefs.GetString (GameEnums.player1) == "true") {
					loadGameFirst ();
				} else {
					print ("this character is Locked : " + Example3DObjectCharacter.mee.swipeCtrl.currentValue);
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 1) {
				if (PlayerPrefs.GetString (GameEnums.player2) == "true") {
					loadGameSecond ();
					PlayerPrefs.SetInt ("CharID", 2);
				} else {
					buyCharacters ();
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 2) {
				if (PlayerPrefs.GetString (GameEnums.player3) == "true") {
					loadGameThird ();
					PlayerPrefs.SetInt ("CharID", 3);
				} else {
					buyCharacters ();
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 3) {
				if (PlayerPrefs.GetString (GameEnums.player4) == "true") {
					loadGameFourth ();
					PlayerPrefs.SetInt ("CharID", 4);
				} else {
					buyCharacters ();
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 4) {
				if (PlayerPrefs.GetString (GameEnums.player5) == "true") {
					loadGameFifth ();
					PlayerPrefs.SetInt ("CharID", 5);
				} else {
					buyCharacters ();
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 5) {
				if (PlayerPrefs.GetString (GameEnums.player6) == "true") {
					loadGameFirst ();
					PlayerPrefs.SetInt ("CharID", 6);
				} else {
					buyCharacters ();
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 6) {
				if (PlayerPrefs.GetString (GameEnums.player7) == "true") {
					loadGameSecond ();
					PlayerPrefs.SetInt ("CharID", 7);
				} else {
					buyCharacters ();
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 7) {
				if (PlayerPrefs.GetString (GameEnums.player8) == "true") {
					loadGameThird ();
					PlayerPrefs.SetInt ("CharID", 8);
				} else {
					buyCharacters ();
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 8) {
				if (PlayerPrefs.GetString (GameEnums.player9) == "true") {
					loadGameFourth ();
					PlayerPrefs.SetInt ("CharID", 9);
				} else {
					buyCharacters ();
				}
			} else if (Example3DObjectCharacter.mee.swipeCtrl.currentValue == 9) {
				if (PlayerPrefs.GetString (GameEnums.player10) == "true") {
					loadGameFifth ();
					PlayerPrefs.SetInt ("CharID", 10);
				} else {
					buyCharacters ();
				}
			}
		}
	}
	
	/// <summary>
	/// Selects carousel item 0 and allows swiping again.
	/// </summary>
	void setOne ()
	{
		Example3DObjectCharacter.mee.swipeCtrl.currentValue = 0;
		Example3DObjectCharacter.mee.swipeCtrl.allowInput = true;
	}
	
	/// <summary>
	/// A fresh press and release pair needs both events over HitTestSwipe. If the press lands
	/// elsewhere, firstPressPos keeps its earlier value.
	/// </summary>
	public void Swipe ()
	{
		// Swipe for Android
		
		if (Input.GetMouseButtonDown (0)) {
			// this is the first point in which a touch was made
			firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		}
		
		if (Input.GetMouseButtonUp (0)) {
			// this is the point when I release my finger
			secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			// here I use vector substraction to get the swipe direction
			currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			// normalizing so we can use low values, if you take
			// out this normalization you will have to provide bigger
			// swipe amounts in order to have the animation working
			currentSwipe.Normalize ();
			
			// swipe left or right
			if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				
				// A normalised y between -0.5 and 0.5 means within about 30 degrees of horizontal.
				// Example: a drag from (100,200) to (300,250) gives (200,50), which normalises to
				// about (0.97,0.24), counts as rightward, and moves index from 3 to 2. A vertical
				// or zero-length drag matches neither branch.
				if (index > 1) {
					index--;
				}
				print ("swipe Right : " + index);
			}
			if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				// A leftward swipe raises index, stopping at 5.
				if (index < 5) {
					index++;
				}
				print ("swipe Left : " + index);
			}
		}
	}
}
