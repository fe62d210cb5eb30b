/*
 * Drives a horizontal character carousel from two arrow objects. Each click tweens the object
 * named "chars" for half a second to the next or previous of ten fixed x stops. The right arrow
 * also swaps the play button sprite between Play and Buy and shows a price from a ten-entry table.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

/*
Class to handle character selection
 * 
the method I have used for this script is not fully rigid
but gets the job done for individual buttons
 */ 


public class OnBtnClickNew : MonoBehaviour {

	public GameObject PlayButton;
	public GameObject costBg;
	public GameObject charecter2;
	public TextMesh costNumber;

	/// <summary>
	/// Prices by carousel index. The index comes from swipeCtrl.currentValue, so a value outside 0
	/// to 9 throws.
	/// </summary>
	private int[] characterPrice = {0, 1, 2, 3, 1, 2, 700,800,900,1000};

	// Use this for initialization
	void Start () 
	{

	
	}

	/// <summary>
	/// The clicked object's name decides the direction; names other than the two arrows do nothing.
	/// </summary>
	void OnMouseDown ()
 	{
 		if(gameObject.name == "ArrowRight")
				{
					Debug.Log("right...");
				
					GameObject chars = GameObject.Find("chars");   
						// Stops are compared with exact equality, so a click while a tween is
						// still moving matches no stop. On the right arrow such a click still
						// falls into the else branch.
						if(chars.transform.position.x == 0)
						{
							iTween.MoveTo(chars,iTween.Hash("x",-16.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							PlayButton.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Play",typeof(Sprite)) as Sprite;
							costBg.gameObject.SetActive(false);
						}
						else
						{
							PlayButton.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Buy",typeof(Sprite)) as Sprite;
							costBg.gameObject.SetActive(true);
							// Any position other than 0 shows the Buy sprite and the price. That
							// includes mid-tween positions and the last stop, -121.5, where no
							// further move exists.
							costNumber.text = "" + characterPrice[Example3DObjectCharacter.mee.swipeCtrl.currentValue];
						}
					
						// Each following check moves one stop further left, for example -16.5 to
						// -29.5, down to -121.5.
						if (chars.transform.position.x == -16.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-29.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							costBg.gameObject.SetActive(true);
							
						}
						if (chars.transform.position.x == -29.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-43.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							costBg.gameObject.SetActive(true);
							
						}
						if (chars.transform.position.x == -43.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-56.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							costBg.gameObject.SetActive(true);
							
						}
						if (chars.transform.position.x == -56.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-69.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
							
						}
						if (chars.transform.position.x == -69.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-82.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
							
						}
					if (chars.transform.position.x == -82.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-95.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
							
							
						}
					if (chars.transform.position.x == -95.5) 
						{
						iTween.MoveTo(chars,iTween.Hash("x",-108.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
							
						}

					if (chars.transform.position.x == -108.5) 
						{
						iTween.MoveTo(chars,iTween.Hash("x",-121.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
						
							
						}
						
				}
			// Mirrors the right arrow: each stop steps back by one, and at 0 nothing matches.
			if(gameObject.name == "ArrowLeft")
				{
					Debug.Log("left...");
				
					GameObject chars = GameObject.Find("chars");   
				
						// Only the return to 0 restores the Play sprite and hides the price; other
						// left moves leave the Buy display unchanged.
						if(chars.transform.position.x == -16.5)
						{
							iTween.MoveTo(chars,iTween.Hash("x",0,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							PlayButton.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Play",typeof(Sprite)) as Sprite;
							costBg.gameObject.SetActive(false);
						}
						if (chars.transform.position.x == -29.5) 
						{
						iTween.MoveTo(chars,iTween.Hash("x",-16.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
						}
						if (chars.transform.position.x == -43.5) 
						{
						iTween.MoveTo(chars,iTween.Hash("x",-29.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
						}
						if (chars.transform.position.x == -56.5) 
						{
						iTween.MoveTo(chars,iTween.Hash("x",-43.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
						}
						if (chars.transform.position.x == -69.5) 
						{
						iTween.MoveTo(chars,iTween.Hash("x",-56.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
						}
						if (chars.transform.position.x == -82.5) 
						{
						iTween.MoveTo(chars,iTween.Hash("x",-69.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
							
						}
						if (chars.transform.position.x == -95.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-82.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));

						}

						if (chars.transform.position.x == -108.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-95.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));

						}
						if (chars.transform.position.x == -121.5) 
						{
							iTween.MoveTo(chars,iTween.Hash("x",-108.5,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
						}
						


				}

		}
	/// <summary>
	/// Application.LoadLevel by name needs this scene in the build settings list.
	/// </summary>
	public void ButtonShop() //this function opens the store
		{
		Application.LoadLevel("SelectCharactr");
		}

       

}
