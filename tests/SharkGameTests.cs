/*
 * Exercises the shark game's menu buttons, shark row, paged level grid, island camera, fish
 * eating, fish schools and side-scrolling camera, each on a scene built from named objects. Input
 * comes either from Click through the main camera or from OnMouseDown sent straight to an object.
 * The engine is then run for set times before the loaded level, PlayerPrefs and StaticVariables
 * are checked. Menu buttons act by their object name, so the names in these scenes carry meaning.
 * StaticVariables and SharkGameEnum keys outlive a test, so a test that reads one sets it first.
 */
using UnityEngine;
using Xunit;

public class SharkGameTests : SceneTest
{
	/// <summary>
	/// Each button gets a unit box collider so Click through the camera can hit it. Hit below skips
	/// the camera and sends OnMouseDown directly.
	/// </summary>
	static GameObject Button<T>(string name, float x = 0, float y = 0) where T : MonoBehaviour, new()
	{
		GameObject button = Box(name, x, y);
		button.AddComponent<T>();
		return button;
	}

	[Fact]
	public void MenuButtonActsByItsNameWhenThePunchEnds()
	{
		MainCamera();
		GameObject surface = Button<Onbtnclick>("surfacebtn");
		// A second click 0.06 s into the first is expected to leave the scale still changed. The
		// level loads only once the effect ends, between 0.06 and 0.26 s, and the scale is then
		// back to one.
		Click(surface);
		Engine.Run(0.06f);
		Click(surface);
		Assert.NotEqual(Vector3.one, surface.transform.localScale);
		Level("");
		Engine.Run(0.2f);
		Level("Sharkselection");
		Assert.Equal(1, StaticVariables.kk_theme);
		Assert.Equal(Vector3.one, surface.transform.localScale);
	}

	[Theory]
	[InlineData("underwaterbtn", "Sharkselection")]
	[InlineData("playbtn", "Sharkselection")]
	[InlineData("NextBtn", "Sharkselection")]
	[InlineData("settingsbtn", "Settings")]
	[InlineData("storebtn", "Store")]
	[InlineData("homebtn", "Menu")]
	[InlineData("moregamesbtn", "")]
	[InlineData("noads", "")]
	[InlineData("somethingelse", "")]
	public void MenuButtonNames(string name, string level)
	{
		new GameObject("GameConfigs").AddComponent<GameConfigs>().enabled = false;
		// Theme starts at 1, so only underwaterbtn's switch to 2 shows in the assertion.
		StaticVariables.kk_theme = 1;
		Obj(name).AddComponent<Onbtnclick>().gameObject.SendMessage("OnMouseDown");
		Engine.Run(0.3f);
		Level(level);
		Assert.Equal(name == "underwaterbtn" ? 2 : 1, StaticVariables.kk_theme);
		// Only moregamesbtn logs the store link and only noads logs its purchase line; every other
		// name logs neither.
		Assert.Equal(name == "moregamesbtn", Log.Contains("OpenURL https://play.google.com/store/apps/developer"));
		Assert.Equal(name == "noads", Log.Contains("Noads buy..."));
	}

	/// <summary>The Sharkselection screen: a row of five sharks and its buttons.</summary>
	static (GameObject row, GameObject[] buttons) SharkScreen()
	{
		// SelectShark moves this row. The five buttons sit on y -3 at x -4, -2, 0, 2 and 4.
		GameObject row = Obj("sharks");
		new GameObject("SelectShark").AddComponent<SelectShark>().sharks = row;
		var buttons = new[] { "rightarrow", "leftarrow", "shark1", "shark3", "shark3buy" };
		var made = new GameObject[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
			made[i] = Button<Onbtnclick>(buttons[i], i * 2 - 4, -3);
		Engine.Step();
		return (row, made);
	}

	/// <summary>
	/// Because Hit bypasses the camera, tests that use only Hit need no MainCamera.
	/// </summary>
	static void Hit(GameObject button, float seconds)
	{
		button.SendMessage("OnMouseDown");
		Engine.Run(seconds);
	}

	[Fact]
	public void FirstSharkOpensTheLevelChoice()
	{
		MainCamera();
		var (_, buttons) = SharkScreen();
		// shark1 needs no purchase, opens the level choice and saves SelectedShark 1.
		Click(buttons[2]);
		Engine.Run(0.3f);
		Level("LevelSelectionMain");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedShark"));
	}

	[Fact]
	public void SharkRowMovesOnePlaceAndStopsAtTheEnds()
	{
		var (row, buttons) = SharkScreen();
		// Each right arrow moves the row 20 to the left, waiting 0.8 s per move. With five sharks
		// it stops at -80 after four moves, so extra presses do nothing, and the left arrow walks
		// it back to 0.
		Hit(buttons[0], 0.8f);
		Assert.Equal(-20f, row.transform.position.x);
		for (int i = 0; i < 5; i++)
			Hit(buttons[0], 0.8f);
		Assert.Equal(-80f, row.transform.position.x);
		Hit(buttons[1], 0.8f);
		Assert.Equal(-60f, row.transform.position.x);
		for (int i = 0; i < 5; i++)
			Hit(buttons[1], 0.8f);
		Assert.Equal(0f, row.transform.position.x);
	}

	[Fact]
	public void SharkNotBoughtDoesNothingAndItsBuyButtonOpensTheStore()
	{
		var (_, buttons) = SharkScreen();
		// shark3 loads nothing while _sharkBought[1] is unset. Once that flag is 1, it opens the
		// level choice and saves SelectedShark 3.
		Hit(buttons[3], 0.3f);
		Level("");
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1], 1);
		Hit(buttons[3], 0.3f);
		Level("LevelSelectionMain");
		Assert.Equal(3, PlayerPrefs.GetInt("SelectedShark"));
		// A fresh screen is built, and its shark3buy button opens the Store.
		SharkScreen().buttons[4].SendMessage("OnMouseDown");
		Engine.Run(0.3f);
		Level("Store");
	}

	static LeveSelection LevelGrid()
	{
		// Fifty level buttons with matching lock objects are made, indexed so that Levels[i] is
		// level i + 1, along with six page groups and a forward and a back button.
		LeveSelection grid = new GameObject("LevelSelection").AddComponent<LeveSelection>();
		grid.Levels = new GameObject[50];
		grid.LevelLocked = new GameObject[50];
		for (int i = 0; i < 50; i++)
		{
			grid.Levels[i] = Obj("Level" + (i + 1));
			grid.Levels[i].AddComponent<LevelSelectionClickEvent>();
			grid.LevelLocked[i] = Obj("Lock" + (i + 1));
		}
		grid.LevelGroups = new GameObject[6];
		for (int g = 0; g < 6; g++)
			grid.LevelGroups[g] = Obj("Group" + g);
		grid.Buttons = new[] { Obj("FwdButton"), Obj("BwdButton") };
		foreach (GameObject b in grid.Buttons)
			b.AddComponent<LevelSelectionClickEvent>();
		Engine.Step();
		return grid;
	}

	[Fact]
	public void LevelGridShowsTheUnlockedLevelsAndPagesAndOpensALevel()
	{
		LeveSelection grid = LevelGrid();
		// With no stored count, the grid saves UnlockedLevels as 1, shows only level 1, locks the
		// rest and hides the back button on the first page.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.True(grid.Levels[0].activeSelf);
		Assert.False(grid.LevelLocked[0].activeSelf);
		for (int i = 1; i < 50; i++)
			Assert.True(!grid.Levels[i].activeSelf && grid.LevelLocked[i].activeSelf);
		Assert.False(grid.Buttons[1].activeSelf);

		foreach (float x in new[] { -15f, -40.7f, -57.7f, -74.9f })
		{
			// Each forward press moves group 5 to the next listed x within 1.1 s. After four
			// presses both buttons show, and one back press returns the group to -57.7.
			Hit(grid.Buttons[0], 1.1f);
			Assert.Equal(x, grid.LevelGroups[5].transform.position.x);
		}
		Assert.True(grid.Buttons[0].activeSelf && grid.Buttons[1].activeSelf);
		Hit(grid.Buttons[1], 1.1f);
		Assert.Equal(-57.7f, grid.LevelGroups[5].transform.position.x);

		// Level 1 loads LoadingScene and stores currentlevel 1, selection 1 and scene MyLevel00.
		Hit(grid.Levels[0], 0.02f);
		Level("LoadingScene");
		Assert.Equal(1, PlayerPrefs.GetInt("currentlevel"));
		Assert.Equal(1, StaticVariables._levelSelected);
		Assert.Equal("MyLevel00", StaticVariables._loadScene);
	}

	[Fact]
	public void StoredUnlockCountOpensThatManyLevels()
	{
		// A stored count of 3 shows exactly levels 1 to 3.
		PlayerPrefs.SetInt("UnlockedLevels", 3);
		LeveSelection grid = LevelGrid();
		for (int i = 0; i < 50; i++)
			Assert.Equal(i < 3, grid.Levels[i].activeSelf);
	}

	[Theory]
	[InlineData(28, 5, "MyLevel04")]
	[InlineData(29, 4, "MyLevel03")]
	public void LevelButtonsStoreTheirLevelAndScene(int n, int selected, string scene)
	{
		// Neighbouring levels 28 and 29 map to the selection and scene pairs pinned in the rows
		// above.
		Hit(LevelGrid().Levels[n - 1], 0.02f);
		Level("LoadingScene");
		Assert.Equal(n, PlayerPrefs.GetInt("currentlevel"));
		Assert.Equal(selected, StaticVariables._levelSelected);
		Assert.Equal(scene, StaticVariables._loadScene);
	}

	/// <summary>The island screen: the camera with CamLevelSelection, the level GUI, the lock and two islands.</summary>
	static CamLevelSelection Islands()
	{
		// Time scale is set to 0 first so IslandReleasedOnLoadsItsLevel can show that starting the
		// screen sets it back to 1.
		Time.timeScale = 0;
		Camera cam = MainCamera();
		CamLevelSelection islands = cam.gameObject.AddComponent<CamLevelSelection>();
		islands._levelSelectUI = Obj("LevelGUI").AddComponent<UIparent>();
		islands._lock = Obj("Lock").AddComponent<GUITexture>();
		// The two islands sit at z 10, in front of the camera, at x -3 and 3, so a click through
		// the camera hits one.
		Box("MyLevel00", -3, 0, 10);
		Box("MyLevel01", 3, 0, 10);
		Engine.Step();
		return islands;
	}

	[Fact]
	public void IslandReleasedOnLoadsItsLevel()
	{
		CamLevelSelection islands = Islands();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(islands._lock.enabled);
		// The level GUI starts at x -1500 and is expected to slide to 0 within 1.1 s.
		Assert.Equal(-1500f, islands._levelSelectUI.transform.position.x);
		Engine.Run(1.1f);
		Assert.Equal(0f, islands._levelSelectUI.transform.position.x);

		Click(GameObject.Find("MyLevel00"));
		Level("LoadingScene");
		Assert.Equal(1, StaticVariables._levelSelected);
		Assert.Equal("MyLevel00", StaticVariables._loadScene);
	}

	[Theory]
	[InlineData("MyLevel01", 2, 2, "MyLevel01")]
	[InlineData("MyLevel06", 7, 7, "MyLevel01")]
	[InlineData("MyLevel07", 8, 7, "MyLevel03")]
	public void LockedIslandOpensOnceUnlocked(string name, int level, int unlocked, string scene)
	{
		Islands();
		// Islands places only MyLevel00 and MyLevel01, so higher islands are added at y 3 in front
		// of the camera. With one fewer unlocked than the row's count a click loads nothing, and
		// at the count it loads.
		GameObject island = GameObject.Find(name) ?? Box(name, 0, 3, 10);
		PlayerPrefs.SetInt(SharkGameEnum._islandUnlocked, unlocked - 1);
		Click(island);
		Level("");
		PlayerPrefs.SetInt(SharkGameEnum._islandUnlocked, unlocked);
		Click(island);
		Level("LoadingScene");
		Assert.Equal(level, StaticVariables._levelSelected);
		Assert.Equal(scene, StaticVariables._loadScene);
	}

	[Fact]
	public void TurningToAnIslandShowsItsLockWhileLocked()
	{
		CamLevelSelection islands = Islands();
		// Turning to camera 3 with 2 islands unlocked shows the lock only when the turn ends,
		// between 0.9 and 1.1 s, at about 145 degrees. With 3 unlocked, the same turn leaves the
		// lock hidden.
		islands._cameraNumber = 3;
		PlayerPrefs.SetInt(SharkGameEnum._islandUnlocked, 2);
		islands.ChangeLevelView();
		Engine.Run(0.9f);
		Assert.False(islands._lock.enabled);
		Engine.Run(0.2f);
		Near(145, islands.transform.eulerAngles.y);
		Assert.True(islands._lock.enabled);
		PlayerPrefs.SetInt(SharkGameEnum._islandUnlocked, 3);
		islands.ChangeLevelView();
		Engine.Run(1.1f);
		Assert.False(islands._lock.enabled);
	}

	[Fact]
	public void EatingAFishScoresHidesItAndBleeds()
	{
		GameManagerUW level = new GameObject("GameManagerUW").AddComponent<GameManagerUW>();
		SharkController shark = Obj("Shark").AddComponent<SharkController>();
		shark._blood = Obj("Blood").AddComponent<ParticleSystem>();
		// The mouth is a trigger whose EatFishEffect points at the shark. Moving the SmallFish
		// onto it feeds it.
		Box("Mouth", 0, 0, 0, true).AddComponent<EatFishEffect>()._sharkCall = shark;
		GameObject fish = Box("Fish", 10);
		fish.tag = "SmallFish";
		SkinnedMeshRenderer body = fish.AddComponent<SkinnedMeshRenderer>();
		Engine.Step();

		fish.transform.position = Vector3.zero;
		Engine.Step();
		// Eating scores 30, hides the fish body and starts the blood, which stops between 1.9 and
		// 2.1 s later.
		Assert.Equal(30f, level._score);
		Assert.False(body.enabled);
		Assert.True(shark._blood.isPlaying);

		fish.transform.position = new Vector3(10, 0, 0);
		Engine.Run(1.9f);
		Assert.True(shark._blood.isPlaying);
		Engine.Run(0.2f);
		Assert.False(shark._blood.isPlaying);

		// The already eaten fish scores nothing when it touches the mouth again.
		fish.transform.position = Vector3.zero;
		Engine.Step();
		Assert.Equal(30f, level._score);
	}

	/// <summary>A school of two fish swimming between x 0 and x 10, 1 s a leg; the shark's body far off.</summary>
	static FishGroupMovement School(out GameObject body)
	{
		// The shark body starts 100 above the school, far enough not to disturb it.
		body = Obj("SharkBody", 0, 100);
		body.tag = "PlayerBody";
		FishGroupMovement school = Box("School", 0, 0, 0, true).AddComponent<FishGroupMovement>();
		school._iniPosi = Obj("Start").transform;
		school._endPosi = Obj("End", 10).transform;
		school._speed = 10;
		for (int i = 0; i < 2; i++)
			Obj("Fish" + i, i, 0, 0, school.gameObject).AddComponent<SkinnedMeshRenderer>();
		Engine.Step();
		return school;
	}

	[Fact]
	public void FishSchoolSwimsToTheEndAndBack()
	{
		FishGroupMovement school = School(out _);
		foreach (float x in new[] { 10f, 0f, 10f })
		{
			Engine.Run(1);
			// The 0.5 tolerance allows for the last step overshooting at each turn.
			Near(x, school.transform.position.x, 0.5f);
		}
	}

	[Fact]
	public void SharkEnteringTheSchoolScattersIt()
	{
		FishGroupMovement school = School(out _);
		Engine.Run(0.5f);
		// The Player-tagged shark is moved into the school's trigger. From then on the school
		// stays where it stopped, its speed drops to 4 and the fish get a nonzero local z.
		Box("Shark", 50, 0, 0).tag = "Player";
		GameObject.Find("Shark").transform.position = school.transform.position;
		Engine.Step();
		float stoppedAt = school.transform.position.x;
		Engine.Run(1);
		Assert.Equal(stoppedAt, school.transform.position.x);
		Assert.Equal(4f, school._speed);
		// GetComponentsInChildren lists the school's own Transform first, so index 1 is the first
		// fish.
		Assert.NotEqual(0f, school.gameObject.GetComponentsInChildren<Transform>()[1].localPosition.z);
	}

	[Fact]
	public void HiddenSchoolShowsAgainOnlyWithTheSharkFarOff()
	{
		FishGroupMovement school = School(out GameObject body);
		foreach (SkinnedMeshRenderer fish in school._visibleFish)
			fish.enabled = false;
		// With the fish hidden and the body 10 above, the school keeps its speed of 10 a second,
		// moving 2 units in 0.2 s, but stays hidden. Moving the body to 15 above shows the fish
		// again.
		body.transform.position = school.transform.position + new Vector3(0, 10, 0);
		Engine.Step();
		float x = school.transform.position.x;
		Engine.Run(0.2f);
		Near(x + 2, school.transform.position.x, 0.25f);
		Assert.All(school._visibleFish, f => Assert.False(f.enabled));
		body.transform.position = school.transform.position + new Vector3(0, 15, 0);
		Engine.Step();
		Assert.All(school._visibleFish, f => Assert.True(f.enabled));
	}

	static SideScrollCam SideCamera(out GameObject player)
	{
		// The player is at (10, -2), the camera at (0, -1) and the ground limit at y -5.
		player = Obj("Player", 10, -2);
		player.tag = "PlayerBody";
		SideScrollCam cam = Obj("Camera", 0, -1).AddComponent<SideScrollCam>();
		cam._groundLimit = Obj("Ground", 0, -5).transform;
		Engine.Step();
		return cam;
	}

	[Fact]
	public void SideCameraFollowsThePlayerSmoothly()
	{
		SideScrollCam cam = SideCamera(out _);
		// After one step the camera has moved only part of the way to x 10; within 3 s it reaches
		// x 10, y -2.
		Assert.InRange(cam.transform.position.x, 0.01f, 5);
		Engine.Run(3);
		Near(10, cam.transform.position.x);
		Near(-2, cam.transform.position.y);
	}

	[Fact]
	public void SideCameraHeightRules()
	{
		SideScrollCam cam = SideCamera(out GameObject player);
		// A player below the ground limit leaves the camera height unchanged.
		player.transform.position = new Vector3(10, -8, 0);
		float y = cam.transform.position.y;
		Engine.Run(2);
		Assert.Equal(y, cam.transform.position.y);

		player.transform.position = new Vector3(10, 3, 0);
		Engine.Run(2);
		// With the player above, the height settles on this pinned value.
		Assert.Equal(0.007565975f, cam.transform.position.y);

		// After NoPlayer, the camera no longer follows the player.
		cam.NoPlayer();
		float x = cam.transform.position.x;
		player.transform.position = new Vector3(40, 3, 0);
		Engine.Run(1);
		Assert.Equal(x, cam.transform.position.x);
	}
}
