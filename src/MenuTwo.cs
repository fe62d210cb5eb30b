/*
 * Holds button handlers for levels 11 to 20, and each one starts its level only if the saved
 * unlock count reaches it. Each handler stores the chosen level in LevelID, names the gameplay
 * scene in LoadingMenu.Levelname and loads the Loading scene, whose LoadingMenu then loads that
 * name. Every level uses the same scene and differs only by LevelID.
 */
using UnityEngine;

public class MenuTwo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A missing key reads as 0, so nothing here opens until the count is saved. With a count of
	/// 15, Level_11 to Level_15 load and Level_16 to Level_20 do nothing.
	/// </summary>
	public void Level_11(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=11)
			{
			PlayerPrefs.SetInt("LevelID",11);
			LoadingMenu.Levelname = "SS_Lvl1";
			// Levelname is set before this load because LoadingMenu reads it in its Start.
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_12(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=12)
			{
			PlayerPrefs.SetInt("LevelID",12);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_13(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=13)
			{
			PlayerPrefs.SetInt("LevelID",13);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_14(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=14)
			{
			PlayerPrefs.SetInt("LevelID",14);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_15(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=15)
			{
			PlayerPrefs.SetInt("LevelID",15);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_16(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=16)
			{
			PlayerPrefs.SetInt("LevelID",16);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_17(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=17)
			{
			PlayerPrefs.SetInt("LevelID",17);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_18(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=18)
			{
			PlayerPrefs.SetInt("LevelID",18);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_19(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=19)
			{
			PlayerPrefs.SetInt("LevelID",19);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}
	public void Level_20(){
			if(PlayerPrefs.GetInt ("TotalLevelsUnlocked")>=20)
			{
			PlayerPrefs.SetInt("LevelID",20);
			LoadingMenu.Levelname = "SS_Lvl1";
			Application.LoadLevel ("Loading");
			}
	}



}
