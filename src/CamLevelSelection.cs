/*
 * Runs a level-select screen. Releasing the left mouse button over a level object named MyLevel00
 * to MyLevel07 stores the chosen level in StaticVariables and switches to LoadingScene, but only
 * if the saved unlock count is high enough. ChangeLevelView turns this object to one of eight
 * preset yaw angles chosen by _cameraNumber. One second later, LockCheck shows or hides the _lock
 * texture using the same saved count. Start must run first: it sets the static _camLSscript
 * handle, resets _cameraNumber to 1 and hides the lock.
 */
using UnityEngine;

public class CamLevelSelection : MonoBehaviour {
	
	/// <summary>
	/// Points at the live instance once Start has run; it is null before that.
	/// </summary>
	public static CamLevelSelection _camLSscript;
    
	public Transform _camLvl1;
	public Transform _camLvl2;
	public Transform _camLvl3;
	public Transform _camLvl4;
	public Transform _camLvl5;
	public Transform _camLvl6;
	public Transform _camLvl7;
	public Transform _camLvl8;
	
	/// <summary>
	/// Picks the view for ChangeLevelView and LockCheck; values outside 1 to 8 make both do
	/// nothing.
	/// </summary>
	public int _cameraNumber;
	
    public UIparent _levelSelectUI;
	
	public GUITexture _lock;
	
	
	
    void Start() 
	{
		// Invoke delays and time-based tweens scale with Time.timeScale, so a zero here would
		// stall the turn and the delayed LockCheck.
		Time.timeScale = 1;
		_cameraNumber = 1;
		_camLSscript = this;
        _levelSelectUI.MoveInGUI();
		_lock.GetComponent<GUITexture>().enabled = false;
		_cameraNumber = 1;
    }
    void Update()
	{
        // The ray is built every frame but only cast on the frame the left button is released.
        Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
       
       if (Input.GetMouseButtonUp(0))
       {
               RaycastHit hit;
               // Only colliders within 500 units are hit; a click on empty space or on a locked
               // level matches no branch and is ignored.
               if(Physics.Raycast(ray, out hit,500))
               {  
						// Level 1 has no unlock check. PlayerPrefs.GetInt returns 0 for a key
						// never saved, so on a fresh install only MyLevel00 loads; with a stored
						// count of 3, MyLevel01 and MyLevel02 load as well.
						if(hit.transform.name == "MyLevel00")
						{
							// The choice goes into static fields before the scene switch; static
							// fields outlive a scene change, so they are still set once
							// LoadingScene is running.
							StaticVariables._levelSelected = 1;
							StaticVariables._loadScene = "MyLevel00";
							Application.LoadLevel("LoadingScene");
							print("Level" + StaticVariables._levelSelected);
						}
						
						else if( (hit.transform.name == "MyLevel01") && (PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 2) ) 
						{
							StaticVariables._levelSelected = 2;
							StaticVariables._loadScene = "MyLevel01";
							Application.LoadLevel("LoadingScene");
							print("Level" + StaticVariables._levelSelected);
						}
						
						else if( (hit.transform.name == "MyLevel02") &&  (PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 3) ) 
						{
							StaticVariables._levelSelected = 3;
							StaticVariables._loadScene = "MyLevel02";
							Application.LoadLevel("LoadingScene");
							print("Level" + StaticVariables._levelSelected);
						}
						
						else if( (hit.transform.name == "MyLevel03") &&  (PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 4) ) 
						{
							StaticVariables._levelSelected = 4;
							StaticVariables._loadScene = "MyLevel03";
							Application.LoadLevel("LoadingScene");
							print("Level" + StaticVariables._levelSelected);
						}
						
						else if( (hit.transform.name == "MyLevel04") &&  (PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 5) ) 
						{
							StaticVariables._levelSelected = 5;
							StaticVariables._loadScene = "MyLevel04";
							Application.LoadLevel("LoadingScene");
							print("Level" + StaticVariables._levelSelected);
						}
						
						else if( (hit.transform.name == "MyLevel05") &&  (PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 6) ) 
						{
							StaticVariables._levelSelected = 6;
							StaticVariables._loadScene = "MyLevel05";
							Application.LoadLevel("LoadingScene");
							print("Level" + StaticVariables._levelSelected);
						}
						
						else if((hit.transform.name == "MyLevel06") &&  (PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 7) ) 
						{
							StaticVariables._levelSelected = 7;
							StaticVariables._loadScene = "MyLevel01";
							Application.LoadLevel("LoadingScene");
							print("Level" + StaticVariables._levelSelected);
						}
						
						else if( (hit.transform.name == "MyLevel07") &&  (PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 7) ) 
						{
							StaticVariables._levelSelected = 8;
							StaticVariables._loadScene = "MyLevel03";
							Application.LoadLevel("LoadingScene");
							print("Level" + StaticVariables._levelSelected);
						}
						
						
						
               }
               
       }
    }
	
	/// <summary>
	/// Reads _cameraNumber instead of taking an argument, so callers set that field first. Every
	/// turn lasts one second with no delay. View 1 hides the lock at once because level 1 is never
	/// locked, while the other views wait for LockCheck.
	/// </summary>
	public void ChangeLevelView()
	{
		
		if(_cameraNumber == 1)
		{
			iTween.RotateTo(gameObject,iTween.Hash("y",0,"time",1,"delay",0, "easeType", iTween.EaseType.easeInOutSine));
			_lock.GetComponent<GUITexture>().enabled = false;
		}
		
		else if(_cameraNumber == 2)
		{
			iTween.RotateTo(gameObject,iTween.Hash("y",73,"time",1,"delay",0,"easeType",iTween.EaseType.easeInOutSine));
			// The one-second delay matches the tween time, so the lock changes after the turn ends
			// rather than during it.
			Invoke("LockCheck",1);
		}
		
		else if(_cameraNumber == 3)
		{
			iTween.RotateTo(gameObject,iTween.Hash("y",145,"time",1,"delay",0,"easeType",iTween.EaseType.easeInOutSine));
			Invoke("LockCheck",1);
		}
		
		else if(_cameraNumber == 4)
		{
			iTween.RotateTo(gameObject,iTween.Hash("y",217.5,"time",1,"delay",0,"easeType",iTween.EaseType.easeInOutSine));
			Invoke("LockCheck",1);
		}
		
		else if(_cameraNumber == 5)
		{
			iTween.RotateTo(gameObject,iTween.Hash("y",289.5,"time",1,"delay",0,"easeType",iTween.EaseType.easeInOutSine));
			Invoke("LockCheck",1);
		}
		
		else if(_cameraNumber == 6)
		{
			iTween.RotateTo(gameObject,iTween.Hash("y",361.5,"time",1,"delay",0,"easeType",iTween.EaseType.easeInOutSine));
			Invoke("LockCheck",1);
		}
		
		else if(_cameraNumber == 7)
		{
			iTween.RotateTo(gameObject,iTween.Hash("y",433.5,"time",1,"delay",0,"easeType",iTween.EaseType.easeInOutSine));
			Invoke("LockCheck",1);
		}
		
		else if(_cameraNumber == 8)
		{
			iTween.RotateTo(gameObject,iTween.Hash("y",505.5,"time",1,"delay",0,"easeType",iTween.EaseType.easeInOutSine));
			Invoke("LockCheck",1);
		}
	}
	
	/// <summary>
	/// For views 2 to 7, shows _lock when the saved count is below the view number and hides it
	/// otherwise; for example, a count of 4 shows it on view 5 and hides it on view 4. View 1
	/// leaves the lock as it is.
	/// </summary>
	void LockCheck()
	{
		if(_cameraNumber ==2)
		{
			if(PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 2)
			{_lock.GetComponent<GUITexture>().enabled = false;}
			
			else
			{_lock.GetComponent<GUITexture>().enabled = true;}
		}
		
		if(_cameraNumber ==3)
		{
			if(PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 3)
			{_lock.GetComponent<GUITexture>().enabled = false;}
			
			else
			{_lock.GetComponent<GUITexture>().enabled = true;}
		}
		
		if(_cameraNumber ==4)
		{
			if(PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 4)
			{_lock.GetComponent<GUITexture>().enabled = false;}
			
			else
			{_lock.GetComponent<GUITexture>().enabled = true;}
		}
		
		if(_cameraNumber ==5)
		{
			if(PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 5)
			{_lock.GetComponent<GUITexture>().enabled = false;}
			
			else
			{_lock.GetComponent<GUITexture>().enabled = true;}
		}
		
		if(_cameraNumber ==6)
		{
			if(PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 6)
			{_lock.GetComponent<GUITexture>().enabled = false;}
			
			else
			{_lock.GetComponent<GUITexture>().enabled = true;}
		}
		
		if(_cameraNumber ==7)
		{
			if(PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 7)
			{_lock.GetComponent<GUITexture>().enabled = false;}
			
			else
			{_lock.GetComponent<GUITexture>().enabled = true;}
		}
		
		if(_cameraNumber ==8)
		{
			if(PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked) >= 7)
			{_lock.GetComponent<GUITexture>().enabled = false;}
			
			else
			{_lock.GetComponent<GUITexture>().enabled = true;}
		}
	}
}
