/*
 * Turns a tap on a collider into a punch-scale tween, then runs an action chosen by the tapped
 * object's name. OnMouseDown records the name and starts the tween, whose completion calls
 * OnMouseUpAsButtonkk. That method switches on the name to load a scene, set the theme, or forward
 * the tap to SelectShark or GameConfigs.
 */
using UnityEngine;
using System.Collections.Generic;

public class Onbtnclick : MonoBehaviour {
    int nextlevel;
    string buttonName;
	// Use this for initialization
	void Start () {
	
	}
    
	/// <summary>
	/// The punch lasts 0.2 s, and its oncomplete calls OnMouseUpAsButtonkk on this object, so the
	/// action runs after the animation. buttonName is set in the same frame, before the tween
	/// completes.
	/// </summary>
	void OnMouseDown()
	{
		iTween.PunchScale(gameObject,iTween.Hash("x",0.5,"y",0.5,"time",0.2,"islocal",true,"oncomplete","OnMouseUpAsButtonkk","OnCompleteTarget",gameObject));
		buttonName =gameObject.name;

	}
    static Dictionary<string, int> az = null;  
    /// <summary>
    /// Matching is on the exact object name, case and spaces included; a name with no matching case
    /// does nothing.
    /// </summary>
    void OnMouseUpAsButtonkk() {


        print("btn====="+buttonName);
       switch (buttonName)
        {
		// kk_theme is a static value, so it survives the scene load: 1 for surface, 2 for
		// underwater.
		case "surfacebtn":
			StaticVariables.kk_theme=1;
			// Application.LoadLevel loads by scene name, so each name here must match a scene in
			// the build.
			Application.LoadLevel ("Sharkselection");
			break;
		case "underwaterbtn":
			StaticVariables.kk_theme=2;
			Application.LoadLevel ("Sharkselection");
			break;
            case "moregamesbtn":
            GameConfigs.mee.ShowMoreGames();
            Debug.Log("MoreGames");
            break;

         case "playbtn":

            Application.LoadLevel("Sharkselection");

            break;
         // Arrow and shark buttons forward to the static SelectShark.obj.
         case "leftarrow":

            SelectShark.obj.leftMove();
            

                break;
         case "rightarrow":

                 SelectShark.obj.rightMove();
                 print("klklkkl");
                

               break;
         	case "settingsbtn":
            	Application.LoadLevel("Settings");
            	break;

		case "storebtn":
			Application.LoadLevel("Store");
			break;

           case "NextBtn":
                Application.LoadLevel("Sharkselection");
                break;
            case "homebtn":
                Application.LoadLevel("Menu");
                break;
		// These purchase buttons only log a message here.
		case "noads":
			Debug.Log ("Noads buy...");
			break;

		case "Unlock All Sharks":
			Debug.Log ("unlocksharks buy...");
			break;
		case "unlock all levels":
			Debug.Log ("unlock all levels buy...");
			break;
		case "unlockall":
			Debug.Log ("unlcok all buy...");
			break;
		case "restore":
			Debug.Log ("restore...");
			break;

             // Shark buttons pass their own name, such as shark2 to checkshark or shark2buy to
             // buysharks.
             case "shark3":
                SelectShark.obj.checkshark(buttonName);
                break;
             case "shark2":
                 SelectShark.obj.checkshark(buttonName);
                 break;
             case "shark1":
                 SelectShark.obj.checkshark(buttonName);
                 break;
             case "shark4":
                 SelectShark.obj.checkshark(buttonName);
                 break;
             case "shark5":
                 SelectShark.obj.checkshark(buttonName);
                 break;
            case "shark2buy":
                 SelectShark.obj.buysharks(buttonName);
                     break;
             case "shark3buy":
                    SelectShark.obj.buysharks(buttonName);
                    break;
            case "shark4buy":
                    SelectShark.obj.buysharks(buttonName);
                    break;
            case "shark5buy":
                    SelectShark.obj.buysharks(buttonName);
            break;			
			 
        }
        
    }
}
