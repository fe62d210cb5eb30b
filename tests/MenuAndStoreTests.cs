/*
 * Runs the menu, store, ad, sound and animation scripts on a small engine clock and checks what
 * they leave in the log, PlayerPrefs, the loaded level, active flags and transforms. Each test
 * builds objects, fills the script's public fields, then advances time with Engine.Step or
 * Engine.Run and asserts at chosen moments. Two Run calls around an assertion pair fix the window
 * in which an event must happen: not yet at the first check, already at the second. Static state
 * such as Advertisement.isInitialized can outlast a test, so checks that depend on it read it
 * first.
 */
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuAndStoreTests : SceneTest
{
	/// <summary>
	/// Log texts the ad tests look for: an interstitial request, a shown interstitial, and a shown
	/// Unity ad.
	/// </summary>
	const string Requested = "AdMob interstitial requested", Interstitial = "AdMob interstitial shown", UnityAd = "Advertisement shown";

	[Fact]
	public void BootRequestsAnAdThenLoadsTheMenuAndStays()
	{
		GameConfigs config = new GameObject("GameConfigs").AddComponent<GameConfigs>();
		Engine.Run(0.4f);
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstTime"));
		Assert.DoesNotContain(Requested, Log);
		Engine.Run(0.2f);
		Assert.Contains(Requested, Log);
		Level("");
		Engine.Run(0.5f);
		Level("Menu");
		// The implicit bool is false for a destroyed object, so this proves GameConfigs survived
		// the menu load and is still the static instance.
		Assert.True(config);
		Assert.Same(config, GameConfigs.mee);
	}

	[Fact]
	public void BootWithNoAdsBoughtRequestsNoAd()
	{
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		new GameObject("GameConfigs").AddComponent<GameConfigs>();
		// 1.1 s is the same point at which the boot test sees the menu loaded, so an ad request
		// would already have shown by then.
		Engine.Run(1.1f);
		Level("Menu");
		Assert.DoesNotContain(Requested, Log);
	}

	[Fact]
	public void MenuShowsTheReadyInterstitial()
	{
		new GameObject("GameConfigs").AddComponent<GameConfigs>();
		// Boots to the menu first, so an interstitial has been requested before the Menu script
		// starts.
		Engine.Run(1.1f);
		Menu menu = Obj("Menu").AddComponent<Menu>();
		menu.title = Obj("Title");
		menu.playbtn = Obj("Play");
		menu.settingsbtn = Obj("Settings");
		menu.store = Obj("Store");
		// The interstitial must appear between 2.4 s and 2.6 s after the menu is built, and no
		// Unity ad may be used in its place.
		Engine.Run(2.4f);
		Assert.DoesNotContain(Interstitial, Log);
		Engine.Run(0.2f);
		Assert.Contains(Interstitial, Log);
		Assert.DoesNotContain(UnityAd, Log);
	}

	[Fact]
	public void WithoutAReadyInterstitialAUnityAdShowsAndAnotherIsRequestedLater()
	{
		// Requesting and then showing right away uses up the one interstitial. When the win screen
		// asks for an ad 2.6 s later, none is ready and a Unity ad is shown. A fresh request only
		// appears within the following 240 s.
		GameConfigs config = Obj("GameConfigs").AddComponent<GameConfigs>();
		config.enabled = false;
		AdMobAndroid.requestInterstital("test");
		config.ShowAd();
		ClearLog();
		winanim win = Obj("Win").AddComponent<winanim>();
		win.tittle = Obj("Title");
		win.home = Obj("Home");
		win.next = Obj("Next");
		win.more = Obj("More");
		Engine.Run(2.6f);
		Assert.Contains(UnityAd, Log);
		Assert.DoesNotContain(Requested, Log);
		Engine.Run(240);
		Assert.Contains(Requested, Log);
	}

	[Fact]
	public void NoAdsBoughtShowsNoAdAndUnityAdsStartOnce()
	{
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		GameConfigs config = Obj("GameConfigs").AddComponent<GameConfigs>();
		config.enabled = false;
		AdMobAndroid.requestInterstital("test");
		ClearLog();
		config.ShowAd();
		// With NoAdsBuy set, ShowAd must write nothing at all, even with an interstitial
		// requested.
		Assert.Equal("", Log);

		// isInitialized may already be true from an earlier test. So one Initialize is expected
		// only if it was not. The two UnityAdsExample objects together must never initialize
		// twice.
		int expected = Advertisement.isInitialized ? 0 : 1;
		Obj("Ads").AddComponent<UnityAdsExample>();
		Obj("MoreAds").AddComponent<UnityAdsExample>();
		Engine.Step();
		// Split on the text gives one more piece than there are occurrences, so subtracting 1
		// counts the Initialize calls.
		Assert.Equal(expected, Log.Split("Advertisement.Initialize").Length - 1);
		Assert.True(Advertisement.isInitialized);
	}

	[Fact]
	public void MoreGamesOpensTheDevelopersStorePage()
	{
		new GameObject("GameConfigs").AddComponent<GameConfigs>().enabled = false;
		Obj("Settings").AddComponent<settingsscene>().More();
		// The settings screen's More button must open the developer page on the store, written to
		// the log as an OpenURL line.
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Pelleno+Software+Solutions", Log);
	}

	[Fact]
	public void UnpaidStoreUnlocksNothingAndAsksForTheProductsAgain()
	{
		Obj("Billing").AddComponent<AndroidInApps>();
		storescene store = Obj("Store").AddComponent<storescene>();
		// One step lets the billing script initialise and query the four products, none of them
		// owned.
		Engine.Step();
		Assert.Contains("GoogleIAB.init", Log);
		Assert.Contains("total purchases: 0, total skus: 4", Log);
		foreach (string button in new[] { "Noads", "unlockall", "unlocklevels", "unlocksharks" })
		{
			ClearLog();
			// Each store button, sent by name as the UI would, must query the products again and
			// unlock nothing.
			store.gameObject.SendMessage(button);
			Assert.Contains("total purchases: 0, total skus: 4", Log);
		}
		Unlocked(false, false, false);
		ClearLog();
		store.Restore();
		Assert.Equal("restore..", Log.Trim());
	}

	/// <summary>
	/// Checks the unlock keys together: NoAdsBuy is 1 or 0, UnlockedLevels is 50 or 0, and every
	/// shark key is 1 or 0.
	/// </summary>
	static void Unlocked(bool noAds, bool levels, bool sharks)
	{
		Assert.Equal(noAds ? 1 : 0, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(levels ? 50 : 0, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.All(SharkGameEnum._sharkBought, key => Assert.Equal(sharks ? 1 : 0, PlayerPrefs.GetInt(key)));
	}

	[Theory]
	[InlineData("Noads", "com.pelleno.hungryshark.noads", true, false, false)]
	[InlineData("unlocklevels", "com.pelleno.hungryshark.unlockalllevels", false, true, false)]
	[InlineData("unlocksharks", "com.pelleno.hungryshark.unlockallsharks", false, false, true)]
	[InlineData("unlockall", "com.pelleno.hungryshark.unlockalllevelsandsharks", false, true, true)]
	public void OwnedProductUnlocksAtStartAndOnPurchase(string button, string sku, bool noAds, bool levels, bool sharks)
	{
		// The product is marked as already owned before billing starts. The first check proves the
		// unlock happens at start-up. After DeleteAll, the button press must restore the same keys
		// through a purchase.
		GoogleIAB.ownedSkusSetByTestsOnly.Add(sku);
		Obj("Billing").AddComponent<AndroidInApps>();
		Engine.Step();
		Unlocked(noAds, levels, sharks);
		PlayerPrefs.DeleteAll();
		Obj("Store").AddComponent<storescene>().gameObject.SendMessage(button);
		Unlocked(noAds, levels, sharks);
	}

	static void Press<T>(string button, string level) where T : MonoBehaviour, new()
	{
		// Reset gives each press a fresh scene, so one screen's load cannot leak into the next
		// check.
		Engine.Reset();
		Obj("Screen").AddComponent<T>().gameObject.SendMessage(button);
		Engine.Step();
		Level(level);
	}

	[Fact]
	public void ScreenButtonsOpenTheirScenes()
	{
		Press<menuscne>("Play", "Sharkselection");
		Press<menuscne>("Settings", "Settings");
		Press<menuscne>("Store", "Store");
		Press<settingsscene>("Home", "Menu");
		Press<storescene>("Home", "Menu");
		Press<winscene>("Next", "LevelSelectionMain");
		Press<winscene>("Home", "Menu");
		// The win screen's More loads no level (empty name) and only logs "more..".
		Press<winscene>("More", "");
		Assert.Contains("more..", Log);
		Press<themeselection>("theme1", "Theme01");
		Press<themeselection>("theme2", "Theme02");
	}

	[Fact]
	public void SoundButtonsSetTheVolumeAndTheirIcon()
	{
		soundon_off sound = Obj("Sound").AddComponent<soundon_off>();
		sound.sound_on = Obj("SoundOn");
		sound.sound_off = Obj("SoundOff");
		Engine.Step();
		// The asserts pin the pairing as the code has it: AudioUnMute gives volume 0 with the off
		// icon shown, and AudioMute gives volume 1 with the on icon.
		sound.AudioUnMute();
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(sound.sound_off.activeSelf && !sound.sound_on.activeSelf);
		sound.AudioMute();
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(sound.sound_on.activeSelf && !sound.sound_off.activeSelf);
	}

	[Fact]
	public void PopOutPanelsShowHideAndShowAgain()
	{
		achievements panels = Obj("Achievements").AddComponent<achievements>();
		panels.one = Obj("One", 0, 5);
		panels.two = Obj("Two");
		panels.three = Obj("Three");
		panels.four = Obj("Four");
		achievementsNew menu = Obj("PopOut").AddComponent<achievementsNew>();
		menu.More = Obj("More");
		menu.Rate = Obj("Rate");
		menu.Share = Obj("Share");
		menu.Patch = Obj("Patch");
		Engine.Step();
		// After the first step both pop-out sets start hidden.
		Assert.False(panels.one.activeSelf || menu.More.activeSelf);
		Vector3 open = new Vector3(0.33f, 0.33f, 1);

		panels.ChangeButton();
		menu.ChangeButton();
		Assert.True(panels.four.activeSelf && menu.Share.activeSelf);
		// Opening moves panel one up to y 1075 at once; within 1.1 s it slides back to its scene
		// height of 5. The menu items grow to a third of full size.
		Assert.Equal(1075f, panels.one.transform.position.y);
		Engine.Run(1.1f);
		Assert.Equal(5f, panels.one.transform.position.y);
		Assert.Equal(open, menu.More.transform.localScale);

		panels.ChangeButton();
		menu.ChangeButton();
		// The second press closes. Panels are switched off, and the menu items shrink to zero
		// height. Patch keeps its x scale of 1 while the others reach 0 in x too.
		Engine.Run(1.1f);
		Assert.False(panels.one.activeSelf);
		Assert.Equal(new Vector3(0, 0, 1), menu.More.transform.localScale);
		Assert.Equal(new Vector3(1, 0, 1), menu.Patch.transform.localScale);

		// A third press must open everything again, which proves closing leaves the panels ready
		// to reopen.
		panels.ChangeButton();
		menu.ChangeButton();
		Engine.Run(1.1f);
		Assert.True(panels.one.activeSelf);
		Assert.Equal(open, menu.More.transform.localScale);
	}

	[Fact]
	public void HelpPopUpGrowsInAndOkHidesIt()
	{
		helppopupani help = Obj("Help").AddComponent<helppopupani>();
		help.helppopup = Obj("Popup");
		helpobj ok = Obj("Ok").AddComponent<helpobj>();
		Engine.Step();
		// The popup starts flat at (0, 0, 1) and reaches full scale within 1.3 s. Ok then
		// deactivates the help object itself, not just the popup.
		Assert.Equal(new Vector3(0, 0, 1), help.helppopup.transform.localScale);
		Engine.Run(1.3f);
		Assert.Equal(Vector3.one, help.helppopup.transform.localScale);
		ok.Ok();
		Assert.False(help.gameObject.activeSelf);
	}

	[Fact]
	public void LoadingScreenCountsDotsTurnsWhiteAndSpins()
	{
		GameObject screen = new GameObject("Loading");
		// The screen stays inactive while the fields are filled. Awake only runs once the object
		// is active, and it needs them set; SetActive(true) is what wakes it.
		screen.SetActive(false);
		PromiseLoading loading = screen.AddComponent<PromiseLoading>();
		loading.timuzlogo = Obj("Logo");
		loading.plystore = Obj("PlayStore");
		loading.plystore.AddComponent<SpriteRenderer>();
		loading.loadingTxt = Obj("Text").AddComponent<TextMesh>();
		loading.thisCam = Obj("Camera").AddComponent<Camera>();
		screen.SetActive(true);
		Assert.Equal("Loading.", loading.loadingTxt.text);
		Engine.Run(0.1f);
		// The background turns white between 0.1 s and 0.26 s, and the text turns black at the
		// same time.
		Assert.NotEqual(Color.white, loading.thisCam.backgroundColor);
		Engine.Run(0.16f);
		Assert.Equal(Color.white, loading.thisCam.backgroundColor);
		Assert.Equal(Color.black, loading.loadingTxt.color);
		// The screen turns negatively; -39 degrees reads back as 321 because eulerAngles reports 0
		// to 360.
		Near(360 - 3 * 13, screen.transform.eulerAngles.z);
		foreach (string text in new[] { "Loading..", "Loading...", "Loading." })
		{
			// The dots cycle at 1.06 s (two), 1.56 s (three) and 2.06 s (back to one), after the
			// 0.26 s already run.
			Engine.Run(text == "Loading.." ? 0.8f : 0.5f);
			Assert.Equal(text, loading.loadingTxt.text);
		}
	}

	[Fact]
	public void IntroAnimationsEndWhereTheScenePutThem()
	{
		new GameObject("GameConfigs").AddComponent<GameConfigs>().enabled = false;
		Menu menu = Obj("Menu").AddComponent<Menu>();
		menu.title = Obj("Title");
		menu.playbtn = Obj("Play", 3);
		menu.settingsbtn = Obj("Settings", 3, -2);
		menu.store = Obj("Store", 3, 2);
		titleanim title = Obj("TitleAnim").AddComponent<titleanim>();
		title.title = Obj("BigTitle");
		failanim fail = Obj("FailAnim").AddComponent<failanim>();
		fail.tittle = Obj("FailTitle");
		fail.retry = Obj("Retry", 0, -1);
		fail.home = Obj("Home");
		fail.more = Obj("More");
		MoveDogs dogs = Obj("DogsRun").AddComponent<MoveDogs>();
		dogs.Dog1 = Obj("Dog1");
		dogs.Dog2 = Obj("Dog2");
		dogs.Dog3 = Obj("Dog3");
		dogs.caveModel = Obj("Cave");
		Engine.Step();
		Assert.Equal(new Vector3(0, 0, 1), menu.title.transform.localScale);
		// At the first step each intro starts away from its place. The title is flat, the play
		// button is at x -1500, and retry is at y -300.
		Assert.Equal(-1500f, menu.playbtn.transform.localPosition.x);
		Assert.Equal(-300f, fail.retry.transform.position.y);

		// By 3.6 s every animation has ended exactly on the position or scale given when the
		// object was built. Examples are play at x 3 and retry at y -1. The dogs are still running
		// then, and all dog and cave objects are off by 4.1 s.
		Engine.Run(3.6f);
		Assert.Equal(Vector3.one, menu.title.transform.localScale);
		Assert.Equal(3f, menu.playbtn.transform.localPosition.x);
		Assert.Equal(-1f, fail.retry.transform.position.y);
		Assert.Equal(new Vector3(1.5f, 1.5f, 1), title.title.transform.localScale);
		Assert.Equal(-180f, dogs.Dog2.transform.position.z);
		Assert.True(dogs.Dog1.activeSelf);
		Engine.Run(0.5f);
		Assert.False(dogs.Dog1.activeSelf || dogs.Dog2.activeSelf || dogs.Dog3.activeSelf || dogs.caveModel.activeSelf);
	}

	[Fact]
	public void MenuCameraGlidesToEachAnchorAndBack()
	{
		CameraEffect cam = Obj("Camera").AddComponent<CameraEffect>();
		cam._initialPosi = Obj("Start").transform;
		cam._storePosi = Obj("StoreAnchor", 10).transform;
		cam._themePosi = Obj("ThemeAnchor", 0, 10).transform;
		Engine.Step();
		cam.GoToStore();
		Engine.Run(1);
		// After 1 s the camera is between x 1 and 9, partway to the store anchor at x 10, so it
		// glides rather than jumps.
		Assert.InRange(cam.transform.position.x, 1, 9);
		// Each move gets 6 s to settle within 0.1 of its target. The last move, back from the
		// store, must leave the target on the initial anchor.
		foreach (System.Action go in new System.Action[] { cam.GoToTheme, cam.GoToMenuFromTheme, cam.GoToStore, cam.GoToMenuFromStore })
		{
			go();
			Engine.Run(6);
			Assert.InRange(Vector3.Distance(cam._targetPosi.position, cam.transform.position), 0, 0.1f);
		}
		Assert.Same(cam._initialPosi, cam._targetPosi);
	}

	[Fact]
	public void IntroCameraFliesTheMenuPathAndStartsItsTurnLater()
	{
		iTweenPath path = Obj("Path").AddComponent<iTweenPath>();
		path.pathName = "MenuCamIn";
		path.nodes.Add(new Vector3(0, 0, 10));
		path.nodes.Add(new Vector3(10, 0, 10));
		CameraMenu cam = Obj("Camera").AddComponent<CameraMenu>();
		cam._endCameraRotation = Obj("EndView").transform;
		// The end view looks down 10 degrees and turns 145 degrees, the angles checked at the end.
		cam._endCameraRotation.rotation = Quaternion.Euler(10, 145, 0);
		// The turn must not start before 1.4 s and must have started by 1.6 s. The camera nears
		// the first path node by 5.1 s and sits on the last node at 10.2 s. The end view's angles
		// are reached by 11.6 s.
		Engine.Run(1.4f);
		Assert.Equal(Quaternion.identity, cam.transform.rotation);
		Engine.Run(0.2f);
		Assert.NotEqual(Quaternion.identity, cam.transform.rotation);
		Engine.Run(3.5f);
		Assert.InRange(Vector3.Distance(new Vector3(0, 0, 10), cam.transform.position), 0, 0.5f);
		Engine.Run(5.1f);
		Assert.Equal(new Vector3(10, 0, 10), cam.transform.position);
		Engine.Run(1.4f);
		Near(10, cam.transform.eulerAngles.x);
		Near(145, cam.transform.eulerAngles.y);
		Near(0, cam.transform.eulerAngles.z);
	}

	[Fact]
	public void ArrowButtonsShiftTheCameraOnlyWhileHeldOverThem()
	{
		CameraShift cam = Obj("Camera").AddComponent<CameraShift>();
		cam.btn_Up = Obj("Up", 0.5f, 0.9f).AddComponent<GUITexture>();
		cam.btn_Up.pixelInset = new Rect(-40, -40, 80, 80);
		cam.btn_Down = Obj("Down", 0.5f, 0.1f).AddComponent<GUITexture>();
		cam.btn_Down.pixelInset = new Rect(-40, -40, 80, 80);
		// The pointer rests over the up button, but nothing moves until the button is held.
		Input.mousePosition = new Vector3(610, 678, 0);
		Engine.Run(1);
		Assert.Equal(0f, cam.transform.position.y);
		Input.SetMouseButton(0, true);
		// While held, the camera moves at 10 units per second. One second over up gives y 10, and
		// half a second over down brings it back to 5.
		Engine.Run(1);
		Near(10, cam.transform.position.y, 0.05f);
		Input.mousePosition = new Vector3(610, 40, 0);
		Engine.Run(0.5f);
		Near(5, cam.transform.position.y, 0.05f);
		// Held away from both buttons, the camera stays at 5.
		Input.mousePosition = new Vector3(500, 500, 0);
		Engine.Run(1);
		Near(5, cam.transform.position.y, 0.05f);
	}

	[Fact]
	public void BackgroundStretchesToFillTheView()
	{
		MainCamera();
		Screen.width = 1280;
		Screen.height = 720;
		GameObject background = new GameObject("Background");
		AutoStretchSprite fill = background.AddComponent<AutoStretchSprite>();
		background.GetComponent<SpriteRenderer>().sprite = Resources.Load("Play", typeof(Sprite)) as Sprite;
		Engine.Step();
		// The numbers fit a view 17.78 units wide and 10 high (1280 by 720). A 2 by 1 sprite needs
		// 8.89 across and 10 up. Keeping the aspect ratio uses the larger, 10, for both axes;
		// without it, each axis gets its own value.
		Near(17.78f, background.transform.localScale.x);
		Near(17.78f, background.transform.localScale.y);
		background.GetComponent<SpriteRenderer>().sprite = new Sprite { bounds = new Bounds { size = new Vector3(2, 1, 0) } };
		Engine.Step();
		Near(10, background.transform.localScale.x);
		Near(10, background.transform.localScale.y);
		fill.KeepAspectRatio = false;
		Engine.Step();
		Near(8.89f, background.transform.localScale.x);
		Near(10, background.transform.localScale.y);
	}
}
