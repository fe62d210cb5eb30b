/*
 * Covers the truck game's truck carousel, truck and level pickers, lock displays, level start-up,
 * menu buttons, pedestrian strikes, traffic cars and collision handlers. Most buttons are
 * triggered by sending OnMouseDown or a named message straight to an object; only the carousel
 * arrows are clicked through the camera. Progress passes through PlayerPrefs keys such as
 * TotalTrucksUnlocked, TotalLevelsUnlocked, TruckID and LevelID. It also passes through statics
 * such as LoadingMenu.Levelname and GameManager.TargetsFinished, which tests set first so earlier
 * tests cannot affect them.
 */
using UnityEngine;
using Xunit;

public class TruckGameTests : SceneTest
{
	/// <summary>
	/// OnMouseDown is sent without the camera, then 0.02 s run by default.
	/// </summary>
	static void Hit(Component button, float seconds = 0.02f)
	{
		button.gameObject.SendMessage("OnMouseDown");
		Engine.Run(seconds);
	}

	/// <summary>
	/// The object's name matters to some scripts: "t3" saves TruckID 2 and "t1" saves 0.
	/// </summary>
	static T Script<T>(string name) where T : MonoBehaviour, new() => Obj(name).AddComponent<T>();

	[Fact]
	public void TruckCarouselMovesOnePlaceAndGrowsTheNextTruckIn()
	{
		MainCamera();
		GameObject trucks = Obj("Trucks");
		GameObject right = Box("ArrowRight", 5), left = Box("ArrowLeft", -5);
		foreach (GameObject arrow in new[] { right, left })
		{
			// Each arrow gets its own six truck objects, so shown.T2 is the right arrow's second
			// truck.
			Arrows a = arrow.AddComponent<Arrows>();
			a.T1 = Obj("T1"); a.T2 = Obj("T2"); a.T3 = Obj("T3");
			a.T4 = Obj("T4"); a.T5 = Obj("T5"); a.T6 = Obj("T6");
		}
		Arrows shown = right.GetComponent<Arrows>();
		Click(right);
		// The next truck starts at zero scale and is full size by 1.3 s, while each press moves
		// the row 20 to the left.
		Assert.Equal(Vector3.zero, shown.T2.transform.localScale);
		Engine.Run(1.3f);
		Assert.Equal(-20f, trucks.transform.position.x);
		Assert.Equal(Vector3.one, shown.T2.transform.localScale);
		Click(right);
		Engine.Run(0.6f);
		Assert.Equal(-40f, trucks.transform.position.x);
		Click(left);
		Engine.Run(0.6f);
		Assert.Equal(-20f, trucks.transform.position.x);
		Click(left);
		Engine.Run(0.6f);
		// A third left press starting from 0 is expected to leave the row at 0.
		Click(left);
		Engine.Run(0.6f);
		Assert.Equal(0f, trucks.transform.position.x);
	}

	[Fact]
	public void TruckOpensWhenUnlockedAndLocksHideUpToTheCount()
	{
		// With no stored count, t3 loads nothing. With 3 it loads Theme01 and saves TruckID 2, and
		// t1 saves TruckID 0 even with the count at 0.
		Hit(Script<truckselection>("t3"));
		Level("");
		PlayerPrefs.SetInt("TotalTrucksUnlocked", 3);
		Hit(Script<truckselection>("t3"));
		Level("Theme01");
		Assert.Equal(2, PlayerPrefs.GetInt("TruckID"));
		PlayerPrefs.SetInt("TotalTrucksUnlocked", 0);
		Hit(Script<truckselection>("t1"));
		Assert.Equal(0, PlayerPrefs.GetInt("TruckID"));

		PlayerPrefs.SetInt("TotalTrucksUnlocked", 4);
		Script<TruckLocks>("Locks");
		// The array is indexed by lock number, leaving 0 and 1 empty. With 4 unlocked, locks 2 to
		// 4 hide and 5 and 6 stay.
		var locks = new GameObject[7];
		for (int i = 2; i <= 6; i++)
			locks[i] = Obj("Lock" + i);
		Engine.Step();
		for (int i = 2; i <= 6; i++)
			Assert.Equal(i > 4, locks[i].activeSelf);
	}

	[Fact]
	public void LevelMenuGoesThroughTheLoadingScene()
	{
		// Level1 saves LevelID 1 and goes to Loading, where LoadingMenu then loads SS_Lvl1.
		Hit(Script<Menuold>("Level1"));
		Level("Loading");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelID"));
		Script<LoadingMenu>("Loading");
		Engine.Step();
		Level("SS_Lvl1");
	}

	[Fact]
	public void LevelMenusOpenOnlyUnlockedLevels()
	{
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 4);
		Hit(Script<Menuold>("Level5"));
		// With 4 unlocked, neither Level5 nor Level_15 acts. With 15 both save their LevelID, and
		// Level_15 sets LoadingMenu.Levelname to SS_Lvl1.
		Script<MenuTwo>("Menu").Level_15();
		Engine.Step();
		Level("");
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 15);
		Hit(Script<Menuold>("Level5"));
		Assert.Equal(5, PlayerPrefs.GetInt("LevelID"));
		Script<MenuTwo>("Menu").Level_15();
		Engine.Step();
		Level("Loading");
		Assert.Equal(15, PlayerPrefs.GetInt("LevelID"));
		Assert.Equal("SS_Lvl1", LoadingMenu.Levelname);
	}

	[Fact]
	public void LevelLocksHideUpToTheStoredCount()
	{
		Script<LevelLocks>("Locks");
		var locks = new GameObject[21];
		for (int i = 2; i <= 20; i++)
			locks[i] = Obj("Lock" + i);
		Engine.Step();
		// With no stored count, LevelLocks saves 1 and lock 2 stays. With 12, only locks above 12
		// stay while both lock scripts run.
		Assert.Equal(1, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.True(locks[2].activeSelf);
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 12);
		Script<LevelLocks>("Locks");
		Script<LevelLocks1>("Locks1");
		Engine.Step();
		for (int i = 2; i <= 20; i++)
			Assert.Equal(i > 12, locks[i].activeSelf);
	}

	/// <summary>The SS_Lvl1 scene: its level and vehicle templates, and their spawn points.</summary>
	static void LevelScene()
	{
		GameObject spawner = new GameObject("Spawner");
		// The spawner stays inactive while its fields are filled. Unity runs Awake and OnEnable
		// only when the object becomes active, so activation at the end runs start-up with every
		// field set.
		spawner.SetActive(false);
		ThemeOneSelection theme = spawner.AddComponent<ThemeOneSelection>();
		theme.Levels = new GameObject[11];
		var points = new Transform[11];
		for (int i = 0; i <= 10; i++)
		{
			theme.Levels[i] = Obj("Level" + i);
			// Spawn point i sits at (i * 10, 5, 0), so level 1 appears at (10, 5, 0) and level 3
			// at (30, 5, 0).
			points[i] = Obj("Spawn" + i, i * 10, 5).transform;
		}
		theme.spawnPoint1 = points[1]; theme.spawnPoint2 = points[2]; theme.spawnPoint3 = points[3];
		theme.spawnPoint4 = points[4]; theme.spawnPoint5 = points[5]; theme.spawnPoint6 = points[6];
		theme.spawnPoint7 = points[7]; theme.spawnPoint8 = points[8]; theme.spawnPoint9 = points[9];
		theme.spawnPoint10 = points[10];
		Testing testing = spawner.AddComponent<Testing>();
		testing.vehicles = new[] { Obj("Truck0"), Obj("Truck1"), Obj("Truck2") };
		testing.spawnPoint = Obj("TruckSpawn", 0, 0, 7).transform;
		spawner.SetActive(true);
	}

	[Fact]
	public void LevelStartPlacesTheChosenLevelAndTruck()
	{
		PlayerPrefs.SetInt("LevelID", 1);
		PlayerPrefs.SetInt("TruckID", 2);
		LevelScene();
		Assert.Equal(new Vector3(10, 5, 0), GameObject.Find("Level1(Clone)").transform.position);
		// Level 1 with TruckID 2 places a copy of Truck2 at the truck spawn, (0, 0, 7).
		Assert.Equal(new Vector3(0, 0, 7), GameObject.Find("Truck2(Clone)").transform.position);
	}

	[Fact]
	public void LevelStartOfAnotherLevelPlacesNoTruck()
	{
		// LevelID 3 places only Level3 and no truck, even though TruckID is left at its default 0.
		PlayerPrefs.SetInt("LevelID", 3);
		LevelScene();
		Assert.Equal(new Vector3(30, 5, 0), GameObject.Find("Level3(Clone)").transform.position);
		Assert.Null(GameObject.Find("Level10(Clone)"));
		Assert.Null(GameObject.Find("Truck0(Clone)"));
	}

	[Theory]
	[InlineData("Play", "Loading", "SelectCharacter")]
	[InlineData("Retry", "Loading", "gameWorking")]
	[InlineData("Home", "Loading", "MenuPage")]
	[InlineData("Settings", "SettingsPage", "")]
	[InlineData("Store", "Store", "")]
	[InlineData("More", "", "")]
	public void MenuScriptButtons(string button, string level, string next)
	{
		// Levelname is static, so it is cleared first; Settings, Store and More leave it empty.
		LoadingMenu.Levelname = "";
		Obj("Menu").AddComponent<menuscript>().gameObject.SendMessage(button);
		Engine.Step();
		Level(level);
		Assert.Equal(next, LoadingMenu.Levelname);
	}

	/// <summary>The truck level's named objects, one pedestrian and the player's vehicle off to the side.</summary>
	static GameObject Street(string tag, out GameObject vehicle)
	{
		// Only a tagged camera and named blood, score and heart objects are made, for the strike
		// handling to find by name.
		Obj("Main Camera").tag = "MainCamera";
		Obj("BloodParticle").AddComponent<ParticleSystem>();
		Obj("2ndCamBlood").AddComponent<ParticleSystem>();
		Obj("ScorePop").AddComponent<GUIText>();
		for (int i = 1; i <= 3; i++)
			Obj("Heart" + i);
		GameObject walker = Box("Walker", 0, 0, 0, true);
		walker.tag = tag;
		walker.AddComponent<Enemy>();
		// The Player-tagged vehicle starts 20 away so nothing touches during setup.
		vehicle = Box("Truck", 20);
		vehicle.tag = "Player";
		Engine.Step();
		return walker;
	}

	static void Strike(GameObject vehicle, GameObject walker)
	{
		vehicle.transform.position = walker.transform.position;
		Engine.Step();
	}

	[Fact]
	public void StrikingAPedestrianScores()
	{
		// Camera angle 1 uses BloodParticle and angle 2 uses 2ndCamBlood. TargetsFinished is
		// static, so it is reset to 0.
		StaticVariables._selectedCamAngle = 1;
		GameManager.TargetsFinished = 0;
		GameObject walker = Street("EnemyMale", out GameObject truck);
		Assert.Equal(3, PlayerPrefs.GetInt("health"));
		Strike(truck, walker);
		Assert.Contains("PlayClipAtPoint GuyScream", Log);
		Assert.Contains("PlayClipAtPoint BLOOD SPLASH", Log);
		Assert.Equal("+100", GameObject.Find("ScorePop").GetComponent<GUIText>().text);
		Assert.True(GameObject.Find("BloodParticle").GetComponent<ParticleSystem>().isPlaying);
		// The walker survives the strike step and is gone within 0.1 s, after which LevelScore is
		// 100 and TargetsFinished is 1.
		Assert.True(walker);
		Engine.Run(0.1f);
		Assert.False(walker);
		Assert.Equal(100, PlayerPrefs.GetInt("LevelScore"));
		Assert.Equal(1, GameManager.TargetsFinished);
	}

	[Fact]
	public void FemalePedestrianScreamsAndOtherCamerasUseTheirBlood()
	{
		StaticVariables._selectedCamAngle = 2;
		PlayerPrefs.SetInt("health", 2);
		GameObject walker = Street("EnemyFeMale", out GameObject truck);
		Assert.Equal(2, PlayerPrefs.GetInt("health"));
		Strike(truck, walker);
		Assert.Contains("PlayClipAtPoint GirlScream", Log);
		Assert.True(GameObject.Find("2ndCamBlood").GetComponent<ParticleSystem>().isPlaying);
		Assert.False(GameObject.Find("BloodParticle").GetComponent<ParticleSystem>().isPlaying);
	}

	[Fact]
	public void FailObjectsTakeALifeEachAndTheLastFails()
	{
		GameObject walker = Street("fail", out GameObject truck);
		GameObject[] hearts = { GameObject.Find("Heart1"), GameObject.Find("Heart2"), GameObject.Find("Heart3") };
		// Each strike on a fail object hides one heart, Heart1 first, and lowers health. The third
		// strike hides Heart3, resets health to 3, loads Fail and saves region 1.
		for (int health = 2; health >= 0; health--)
		{
			Strike(truck, walker);
			Assert.False(hearts[2 - health].activeSelf);
			Assert.Equal(health == 0 ? 3 : health, PlayerPrefs.GetInt("health"));
			if (health == 0)
				break;
			// Each new fail walker is placed 10 or 20 units up, apart from the earlier ones, so
			// each strike touches only one.
			walker = Box("Walker" + health, 0, 10 * health, 0, true);
			walker.tag = "fail";
			walker.AddComponent<Enemy>();
			Engine.Step();
		}
		Level("Fail");
		Assert.Equal(1, PlayerPrefs.GetInt("region"));
	}

	static void Drive<T>(Quaternion back) where T : MonoBehaviour, new()
	{
		// Reset is needed because the three drives run in one test.
		Engine.Reset();
		GameObject car = Obj("Car");
		Transform end = Obj("End", 20).transform;
		// The three car classes share these field names but no shown type, so dynamic sets them by
		// name.
		dynamic driving = car.AddComponent<T>();
		driving.mt_endPoint = end;
		driving.mf_carSpeed = 10f;
		// At speed 10 toward an end 20 away, the car is near x 10 and unrotated after 1 s. Within
		// 5 more seconds it has turned to the given rotation and stopped 20 from the end, where it
		// then stays.
		Engine.Run(1);
		Assert.Equal(Quaternion.identity, car.transform.rotation);
		Near(10, car.transform.position.x, 0.3f);
		Engine.Run(5);
		Assert.Equal(back, car.transform.localRotation);
		Vector3 stop = car.transform.position;
		Near(20, Vector3.Distance(stop, end.position), 0.3f);
		Engine.Run(1);
		Assert.Equal(stop, car.transform.position);
	}

	[Fact]
	public void TrafficDrivesToTheEndAndBackAsFarAsItStarted()
	{
		Drive<CarDriving>(Quaternion.Euler(0, 0, -90));
		Drive<CarDriving1>(Quaternion.Euler(0, 0, 0));
		Drive<CarDriving2>(Quaternion.Euler(-90, 0, 90));
	}

	[Fact]
	public void CollisionsLoadTheSettingsOrHideTheFailObject()
	{
		Box("Goal").AddComponent<cmplt>();
		Box("Rock", 5);
		Box("Wall", 10).AddComponent<fail>();
		GameObject cube = Box("Cube", 20);
		cube.tag = "fail";
		Engine.Step();
		// Rock touches the cmplt Goal and the fail-tagged Cube touches the fail Wall. The test
		// expects "Error..." in the log, no level load and a hidden cube, while a Cmpt-tagged
		// truck on the Goal loads SettingsPage.
		GameObject.Find("Rock").transform.position = Vector3.zero;
		cube.transform.position = new Vector3(10, 0, 0);
		Engine.Step();
		Assert.Contains("Error...", Log);
		Level("");
		Assert.False(cube.activeSelf);
		Box("Truck", 0).tag = "Cmpt";
		Engine.Step();
		Level("SettingsPage");
	}
}
