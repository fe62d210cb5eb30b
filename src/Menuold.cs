/*
 * Starts a level when one of the objects named Level1 to Level20 is clicked, using the same unlock
 * gate and scene hand-off as the button handlers in MenuTwo. The clicked object's name picks the
 * branch. Each branch saves LevelID, names the gameplay scene for LoadingMenu and loads the
 * Loading scene.
 */
using UnityEngine;

public class Menuold : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown () {
		
		// Level1 has no unlock check, so it always loads. Names are compared whole, so Level1 does
		// not also match Level10 to Level19.
		if(this.gameObject.name == "Level1" )
		{	
			// LevelID is the only thing that tells the levels apart, since all of them load the
			// same scene.
			PlayerPrefs .SetInt("LevelID",1);
			// Levelname is static, so it survives the scene change and LoadingMenu can read it
			// after Loading opens.
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		// Every other level needs TotalLevelsUnlocked to be at least its number, and a missing key
		// reads as 0. Example: with a count of 3, clicking Level3 loads it while clicking Level4
		// does nothing.
		if(this.gameObject.name == "Level2" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=2 )
		{
			PlayerPrefs .SetInt("LevelID",2);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level3" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=3 )
		{
			PlayerPrefs .SetInt("LevelID",3);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level4" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=4 )
		{
			PlayerPrefs .SetInt("LevelID",4);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level5" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=5 )
		{
			PlayerPrefs .SetInt("LevelID",5);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level6" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=6 )
		{
			PlayerPrefs .SetInt("LevelID",6);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level7" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=7 )
		{
			PlayerPrefs .SetInt("LevelID",7);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level8" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=8 )
		{
			PlayerPrefs .SetInt("LevelID",8);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level9" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=9 )
		{
			PlayerPrefs .SetInt("LevelID",9);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level10" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=10 )
		{
			PlayerPrefs .SetInt("LevelID",10);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		// From here on the objects cover levels 11 to 20, the same range whose locks LevelLocks1
		// hides and whose buttons MenuTwo handles.
		if(this.gameObject.name == "Level11" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=11 )
		{
			PlayerPrefs .SetInt("LevelID",11);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		
		if(this.gameObject.name == "Level12" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=12 )
		{
			PlayerPrefs .SetInt("LevelID",12);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		if(this.gameObject.name == "Level13" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=13 )
		{
			PlayerPrefs .SetInt("LevelID",13);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		if(this.gameObject.name == "Level14" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=14 )
		{
			PlayerPrefs .SetInt("LevelID",14);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		if(this.gameObject.name == "Level15" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=15 )
		{
			PlayerPrefs .SetInt("LevelID",15);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		if(this.gameObject.name == "Level16" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=16 )
		{
			PlayerPrefs .SetInt("LevelID",16);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		if(this.gameObject.name == "Level17" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=17 )
		{
			PlayerPrefs .SetInt("LevelID",17);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		if(this.gameObject.name == "Level18" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=18 )
		{
			PlayerPrefs .SetInt("LevelID",18);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		if(this.gameObject.name == "Level19" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=19 )
		{
			PlayerPrefs .SetInt("LevelID",19);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		// Level20 is the highest level this handler knows. Any other object name falls through
		// every branch, and the click is ignored.
		if(this.gameObject.name == "Level20" && (PlayerPrefs.GetInt ("TotalLevelsUnlocked"))>=20 )
		{
			PlayerPrefs .SetInt("LevelID",20);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
		}
		

		
	}
}
