/*
 * Turns a click on a level-select object into either a page move on the shared LeveSelection grid
 * or the launch of one of 50 levels. Unity calls OnMouseDown, which compares the object's name
 * with fixed strings. A level match writes the 1-based level number to the "currentlevel" key in
 * PlayerPrefs and sets StaticVariables._levelSelected and StaticVariables._loadScene. Only then
 * does it call Application.LoadLevel for LoadingScene, so all three values are set before the
 * current scene is replaced. An arrow match calls into LeveSelection.mee, which keeps the page
 * count between clicks, and a name that matches no string is only logged.
 */
using UnityEngine;

/// <summary>
/// Goes on every level button and paging arrow. The action is chosen by the GameObject's name, so
/// renaming an object in the scene disconnects it.
/// </summary>
public class LevelSelectionClickEvent : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
/// <summary>
/// OnMouseDown only fires on an object with a Collider. The name checks have no else, but at most
/// one can match.
/// </summary>
void OnMouseDown() {

   
        
        // Logs each clicked name, which helps when matching scene objects against the strings
        // below.
        Debug.Log("in levelsection... " + gameObject.name);

        // The paging arrows use LeveSelection.mee, so the LeveSelection Start must already have
        // run in this scene.
        if(gameObject.name=="FwdButton")
        {
            // MoveBack steps the grid one page forward, tweening LeveSelection's LevelGroups[5]
            // over 1 s. At page 4 it moves nothing but still shows both arrow buttons.
            LeveSelection.mee.MoveBack();
        }

        // The comparison is exact and case-sensitive, so an object named "bwdbutton" or "BwdButton
        // " falls through every branch and the click is only logged.
        if(gameObject.name=="BwdButton")
        {
            // SetPosition steps one page back and leaves the grid alone at page 0. From page 2 it
            // tweens to x -20 and the count drops to 1; a second click tweens to x -2 and the
            // count drops to 0.
            LeveSelection.mee.SetPosition();

        }

		// Each level branch stores the level number, the creature value and the scene to open,
		// then switches to LoadingScene. The values are written before the switch so they are in
		// place when the next scene starts.
		if(gameObject.name=="Level1")
		{
			// "currentlevel" is 1-based and equals the number in the button name.
			PlayerPrefs.SetInt ("currentlevel",1);
            // The stored _levelSelected is not the level number in general: Level1 stores 1, but
            // Level4 also stores 1 and Level9 stores 5.
            StaticVariables._levelSelected=1;
          
         // The scene name does not follow the level number. Many levels share MyLevel00, MyLevel01
         // or MyLevel02, so each level is set by its own branch.
         StaticVariables._loadScene="MyLevel00";
           // The scene name must be listed in the build settings; if it is not, Unity logs an
           // error and the current scene stays.
           Application.LoadLevel("LoadingScene");
		}
		// From Level2 to Level11 the scene alternates: even levels open MyLevel01 and odd ones
		// open MyLevel02.
		if(gameObject.name=="Level2")
		{
            // PlayerPrefs.SetInt changes the value in memory; Unity writes it to disk on a normal
            // quit or on PlayerPrefs.Save, so a crash right after the click can lose it.
            PlayerPrefs.SetInt ("currentlevel",2);
            StaticVariables._levelSelected=2;
            // _levelSelected and _loadScene are static, so they keep their values across the
            // LoadLevel call.
            StaticVariables._loadScene="MyLevel01";

            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level3")
		{
            PlayerPrefs.SetInt ("currentlevel",3);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel02";

			Application.LoadLevel("LoadingScene");
		}
		if(gameObject.name=="Level4")
		{
            PlayerPrefs.SetInt ("currentlevel",4);
            // Level4, Level16 and Level24 all store 1 with MyLevel01, so those three levels differ
            // only in "currentlevel".
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel01";

			Application.LoadLevel("LoadingScene");
		}
		if(gameObject.name=="Level5")
		{
            PlayerPrefs.SetInt ("currentlevel",5);
            StaticVariables._levelSelected=5;
            StaticVariables._loadScene="MyLevel02";

			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level6")
		{
           PlayerPrefs.SetInt ("currentlevel",6);
           // Level6 to Level8 store 6, 7 and 8, the only _levelSelected values above 5; every
           // branch from Level9 on stores a value from 1 to 5.
           StaticVariables._levelSelected=6;
           StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level7")
		{
            PlayerPrefs.SetInt ("currentlevel",7);
            StaticVariables._levelSelected=7;
            StaticVariables._loadScene="MyLevel02";



            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level8")
		{
            PlayerPrefs.SetInt ("currentlevel",8);
            StaticVariables._levelSelected=8;
            StaticVariables._loadScene="MyLevel01";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level9")
		{
            PlayerPrefs.SetInt("currentlevel", 9);
            // Level9 stores 5 with MyLevel02, the same pair as Level5, so those two differ only in
            // "currentlevel".
            StaticVariables._levelSelected=5;
            StaticVariables._loadScene="MyLevel02";


			Application.LoadLevel("LoadingScene");

		}
		// From here the _levelSelected values change with no fixed pattern, so each branch has to
		// be edited on its own.
		if(gameObject.name=="Level10")
		{
            PlayerPrefs.SetInt ("currentlevel",10);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel01";

			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level11")
		{
            PlayerPrefs.SetInt("currentlevel", 11);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel02";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level12")
		{
            // The "display SS" logs in Level12 to Level14 change nothing that is stored; they only
            // mark the click in the console.
            Debug.Log("display SS");
            PlayerPrefs.SetInt("currentlevel", 12);
            StaticVariables._levelSelected=1;
            // Level12 is the first branch after Level1 to open MyLevel00.
            StaticVariables._loadScene="MyLevel00";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level13")
		{
            Debug.Log("Display SS");
            PlayerPrefs.SetInt("currentlevel", 13);
            StaticVariables._levelSelected=5;
            // Level13 stores 5 with MyLevel01, a pair no other branch uses.
            StaticVariables._loadScene="MyLevel01";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level14")
		{
            Debug.Log("display SS");
            PlayerPrefs.SetInt("currentlevel", 14);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel02";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level15")
		{
            PlayerPrefs.SetInt("currentlevel", 15);
            // Level15 is the first branch to store _levelSelected 4.
            StaticVariables._levelSelected=4;
            StaticVariables._loadScene="MyLevel00";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level16")
		{
            PlayerPrefs.SetInt("currentlevel", 16);
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel01";


			Application.LoadLevel("LoadingScene");
		}
		if(gameObject.name=="Level17")
		{
            PlayerPrefs.SetInt("currentlevel", 17);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel02";


			Application.LoadLevel("LoadingScene");
		}
		if(gameObject.name=="Level18")
		{
            PlayerPrefs.SetInt("currentlevel", 18);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel01";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level19")
		{
            PlayerPrefs.SetInt("currentlevel", 19);
            StaticVariables._levelSelected=4;
            StaticVariables._loadScene="MyLevel02";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level20")
		{
            PlayerPrefs.SetInt("currentlevel", 20);
            StaticVariables._levelSelected=5;
            StaticVariables._loadScene="MyLevel00";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level21")
		{
            PlayerPrefs.SetInt("currentlevel", 21);
            StaticVariables._levelSelected=4;
            StaticVariables._loadScene="MyLevel01";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level22")
		{
            PlayerPrefs.SetInt("currentlevel", 22);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel02";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level23")
		{
            PlayerPrefs.SetInt("currentlevel", 23);
            StaticVariables._levelSelected=5;
            StaticVariables._loadScene="MyLevel00";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level24")
		{
            PlayerPrefs.SetInt("currentlevel", 24);
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel01";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level25")
		{
            PlayerPrefs.SetInt("currentlevel", 25);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel02";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level26")
		{
            PlayerPrefs.SetInt("currentlevel", 26);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel01";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level27")
		{
            PlayerPrefs.SetInt("currentlevel", 27);
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel00";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level28")
		{
            PlayerPrefs.SetInt("currentlevel", 28);
            StaticVariables._levelSelected=5;
            // Level28 is the first branch to open MyLevel04. Level28, Level35, Level42 and Level50
            // pair that scene with 5, while Level37 pairs it with 3.
            StaticVariables._loadScene="MyLevel04";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level29")
		{
            PlayerPrefs.SetInt("currentlevel", 29);
            StaticVariables._levelSelected=4;
            // Every branch that opens MyLevel03 (Level29, Level41, Level43 and Level49) stores
            // _levelSelected 4.
            StaticVariables._loadScene="MyLevel03";


			Application.LoadLevel("LoadingScene");
		}
		if(gameObject.name=="Level30")
		{
            PlayerPrefs.SetInt("currentlevel", 30);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel02";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level31")
		{
            PlayerPrefs.SetInt("currentlevel", 31);
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel00";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level32")
		{
            PlayerPrefs.SetInt("currentlevel", 32);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel02";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level33")
		{
            PlayerPrefs.SetInt("currentlevel", 33);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel01";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level34")
		{
            PlayerPrefs.SetInt("currentlevel", 34);
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel00";


			Application.LoadLevel("LoadingScene");
		}
		if(gameObject.name=="Level35")
		{
            PlayerPrefs.SetInt("currentlevel", 35);
            StaticVariables._levelSelected=5;
            StaticVariables._loadScene="MyLevel04";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level36")
		{
            PlayerPrefs.SetInt("currentlevel", 36);
            // From Level27 on, every MyLevel00 branch (Level27, 31, 34, 36, 38 and 46) stores 1,
            // while the earlier MyLevel00 branches store 1, 4 or 5.
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel00";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level37")
		{
            PlayerPrefs.SetInt("currentlevel", 37);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel04";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level38")
		{
            PlayerPrefs.SetInt("currentlevel", 38);
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel00";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level39")
		{
            PlayerPrefs.SetInt("currentlevel", 39);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel01";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level40")
		{
            // Level40, Level44 and Level48 store the same pair, 3 with MyLevel02, so they differ
            // only in "currentlevel".
            PlayerPrefs.SetInt("currentlevel", 40);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel02";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level41")
		{
            PlayerPrefs.SetInt("currentlevel", 41);
            StaticVariables._levelSelected=4;
            StaticVariables._loadScene="MyLevel03";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level42")
		{
            PlayerPrefs.SetInt("currentlevel", 42);
            StaticVariables._levelSelected=5;
            StaticVariables._loadScene="MyLevel04";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level43")
		{
            PlayerPrefs.SetInt("currentlevel", 43);
            StaticVariables._levelSelected=4;
            StaticVariables._loadScene="MyLevel03";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level44")
		{
            PlayerPrefs.SetInt("currentlevel", 44);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel02";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level45")
		{
            PlayerPrefs.SetInt("currentlevel", 45);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel01";


			Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level46")
		{
            PlayerPrefs.SetInt("currentlevel", 46);
            StaticVariables._levelSelected=1;
            StaticVariables._loadScene="MyLevel00";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level47")
		{
            PlayerPrefs.SetInt("currentlevel", 47);
            StaticVariables._levelSelected=2;
            StaticVariables._loadScene="MyLevel01";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level48")
		{
            PlayerPrefs.SetInt("currentlevel", 48);
            StaticVariables._levelSelected=3;
            StaticVariables._loadScene="MyLevel02";


            Application.LoadLevel("LoadingScene");

		}
		if(gameObject.name=="Level49")
		{
            // Besides the name log at the top of OnMouseDown, Level49 logs a second line; it
            // changes nothing that is stored.
            Debug.Log("in 49.......");
            PlayerPrefs.SetInt("currentlevel", 49);
            StaticVariables._levelSelected=4;
            StaticVariables._loadScene="MyLevel03";


            Application.LoadLevel("LoadingScene");

		}
		// This is the last branch, matching the 50 entries SetLevels in LeveSelection walks. A
		// level added here also needs a Levels entry and a LevelLocked entry there.
		if(gameObject.name=="Level50")
		{
            PlayerPrefs.SetInt("currentlevel", 50);
            StaticVariables._levelSelected=5;
            // Level50 pairs MyLevel04 with 5, the same pair as Level28, Level35 and Level42.
            StaticVariables._loadScene="MyLevel04";


            Application.LoadLevel("LoadingScene");

		}
	}
}
