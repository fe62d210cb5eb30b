/*
 * Drives the runner game's character screen, its arrow carousel, the quick-pick buttons and the
 * coins through scenes built from named objects. Each test then checks saved PlayerPrefs, the
 * loaded level, positions and the printed sound log. The builders CharacterScreen, Carousel and
 * Coin return the pieces a test needs. Swipe, Play and ClickAndWait each turn mouse input and a
 * wait into one step. The swipe control is reached through the static Example3DObjectCharacter.mee
 * and the choice through CharacterSelection.selectedCharacter, so a builder must run before either
 * is read.
 */
using UnityEngine;
using Xunit;

public class RunnerTests : SceneTest
{
	/// <summary>
	/// The character screen: its named buttons in a row below the swipe area, the panels, the
	/// coin text, the sounds (GuyScream for a button, GirlScream for a purchase) and the swipe control.
	/// </summary>
	static CharacterSelection CharacterScreen()
	{
		// Clicks hit objects by projecting their positions through the main camera, so the camera
		// has to exist before any button is pressed.
		MainCamera();
		SoundManager sound = Obj("SoundManager").AddComponent<SoundManager>();
		// The two clips are told apart in the log: GuyScream marks a button press and GirlScream a
		// completed purchase.
		sound.buttonClip = Resources.Load("GuyScream") as AudioClip;
		sound.buyCharClip = Resources.Load("GirlScream") as AudioClip;
		Example3DObjectCharacter holder = Obj("Characters").AddComponent<Example3DObjectCharacter>();
		// The swipe control sits on the same object as the holder, and the tests reach it again
		// through Example3DObjectCharacter.mee.
		holder.swipeCtrl = holder.gameObject.AddComponent<SwipeControl>();
		CharacterSelection screen = Obj("CharacterSelection").AddComponent<CharacterSelection>();
		screen.characterSelBtns = Obj("CharacterButtons");
		screen.storeSelBtns = Obj("StoreButtons");
		screen.abilitiesBtns = Obj("AbilityButtons");
		screen.shiningStar = Obj("Star");
		screen.abilitiesChar = Obj("AbilityCharacter");
		screen.NotEnoughCoins = Obj("NotEnoughCoins");
		screen.AreYouSure = Obj("AreYouSure");
		// AreYouSure needs a renderer because the locked-character test reads its material alpha.
		screen.AreYouSure.AddComponent<SpriteRenderer>();
		screen.totalCoins = Obj("Coins").AddComponent<TextMesh>();
		screen.costNumber = Obj("Cost").AddComponent<TextMesh>();
		// The buttons form one row at y -3 with x = i * 1.5 - 6, so StoreBtn is at -6 and NoButton
		// at 6. At 1.5 apart, no button's unit collider overlaps its neighbour's.
		string[] names = { "StoreBtn", "AddAbility", "CHARACTER", "ABILITY", "BuyChar", "BuyAbility", "PlayButton", "YesButton", "NoButton" };
		for (int i = 0; i < names.Length; i++)
			Box(names[i], i * 1.5f - 6, -3).AddComponent<SpriteRenderer>();
		// PlayButton is looked up after the loop because Box creates it there; Shown reads its
		// sprite.
		screen.PlayButton = GameObject.Find("PlayButton");
		// Scaled, the swipe area spans x -8 to 8 and y -1 to 3, so its centre at (0, 1) lies above
		// the button row and a drag starting there hits no button.
		Box("HitTestSwipe", 0, 1, 5).transform.localScale = new Vector3(16, 4, 1);
		// One step runs the screen's start-up, which the first test checks through the saved
		// player1 flag and allowInput.
		Engine.Step();
		return screen;
	}

	/// <summary>
	/// The tests expect "Play" here for an owned character and "Buy" for a locked one.
	/// </summary>
	static string Shown(CharacterSelection screen) => screen.PlayButton.GetComponent<SpriteRenderer>().sprite.name;

	/// <summary>Drags sideways over the swipe area by that many pixels.</summary>
	static void Swipe(float pixels)
	{
		// The press is aimed at the swipe area's centre, but the release is not re-aimed, so the
		// drag ends the given pixels to the side. Swipe(-100) takes currentValue from 0 to 1, and
		// Swipe(100) takes it back.
		Press(GameObject.Find("HitTestSwipe"));
		Input.mousePosition += new Vector3(pixels, 0, 0);
		Input.SetMouseButton(0, false);
		Engine.Step();
	}

	static void Play(CharacterSelection screen)
	{
		// The level is still empty 0.2 s after the click and is checked by the caller 0.1 s later,
		// so a load is expected in that window. For a locked character no load comes and the
		// confirmation opens instead.
		Click(screen.PlayButton);
		Engine.Run(0.2f);
		Level("");
		Engine.Run(0.1f);
	}

	[Fact]
	public void CharacterScreenStartsOnTheFirstCharacterAndPlaysIt()
	{
		// A stored FinalScore of 42 is expected to show as the coin total once 1.1 s have passed.
		PlayerPrefs.SetInt("FinalScore", 42);
		CharacterSelection screen = CharacterScreen();
		SwipeControl swipe = Example3DObjectCharacter.mee.swipeCtrl;
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.player1));
		Assert.True(swipe.allowInput);
		Engine.Run(1.1f);
		Assert.Equal("42", screen.totalCoins.text);
		Assert.Equal("Play", Shown(screen));
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentPlayer"));
		Swipe(-100);
		Assert.Equal(1, swipe.currentValue);
		Assert.Equal("Buy", Shown(screen));
		Swipe(100);
		Assert.Equal(0, swipe.currentValue);
		Play(screen);
		Level("Game_Green");
		// CharID is saved one above the selected index: index 0 gives 1 here, and index 1 gives 2
		// and index 5 gives 6 in the tests below.
		Assert.Equal(1, PlayerPrefs.GetInt("CharID"));
		Assert.Equal(0, CharacterSelection.selectedCharacter);
	}

	[Fact]
	public void LockedCharacterAsksToBuyAndOnlyYesUnlocksIt()
	{
		CharacterSelection screen = CharacterScreen();
		Swipe(-100);
		Play(screen);
		Assert.True(screen.areYouSureEnabled);
		Engine.Run(0.2f);
		// After 0.2 s the confirmation is expected to be fully opaque.
		Assert.Equal(1f, screen.AreYouSure.GetComponent<Renderer>().material.color.a);
		Click(GameObject.Find("NoButton"));
		Assert.False(screen.areYouSureEnabled);
		// NoButton leaves player2 unset, so GetString returns its empty default.
		Assert.Equal("", PlayerPrefs.GetString(GameEnums.player2));

		Play(screen);
		// Clearing the log makes the purchase sound the only GirlScream the next assertion can
		// match.
		ClearLog();
		Click(GameObject.Find("YesButton"));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.player2));
		Assert.False(screen.areYouSureEnabled);
		Assert.Contains("PlayClipAtPoint GirlScream", Log);
		Play(screen);
		Level("Game_Boxy");
		Assert.Equal(2, PlayerPrefs.GetInt("CharID"));
		Assert.Equal(1, CharacterSelection.selectedCharacter);
	}

	[Fact]
	public void AllUnlockedAndTheSixthCharacterPlaysTheFirstSceneAgain()
	{
		CharacterSelection screen = CharacterScreen();
		// Unlocking writes "true" under each of the ten GameEnums player fields, which are read
		// back by reflection on their names.
		screen.unlockAllCharacters();
		for (int i = 1; i <= 10; i++)
			Assert.Equal("true", PlayerPrefs.GetString((string)typeof(GameEnums).GetField("player" + i).GetValue(null)));
		for (int i = 0; i < 5; i++)
			Swipe(-100);
		// After five forward swipes the selection is index 5, yet CurrentPlayer reads 1 and the
		// Game_Green scene loads again.
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentPlayer"));
		Play(screen);
		Level("Game_Green");
		Assert.Equal(6, PlayerPrefs.GetInt("CharID"));
		Assert.Equal(5, CharacterSelection.selectedCharacter);
	}

	[Fact]
	public void ButtonsDimWhileHeldAndTheStoreTabStopsSwiping()
	{
		CharacterSelection screen = CharacterScreen();
		SwipeControl swipe = Example3DObjectCharacter.mee.swipeCtrl;
		GameObject store = GameObject.Find("StoreBtn");
		ClearLog();
		Press(store);
		// Holding the button tints it to 0.6 red and plays GuyScream; releasing restores white.
		Assert.Equal(0.6f, store.GetComponent<Renderer>().material.color.r);
		Assert.Contains("PlayClipAtPoint GuyScream", Log);
		Release(store);
		Assert.Equal(Color.white, store.GetComponent<Renderer>().material.color);
		// Half a second after the store tab, the swipe value is expected at 20 with swiping turned
		// off, and the CHARACTER tab restores 0 with swiping on.
		Engine.Run(0.5f);
		Assert.Equal(20, swipe.currentValue);
		Assert.False(swipe.allowInput);
		Assert.Equal("Buy", Shown(screen));

		Click(GameObject.Find("CHARACTER"));
		Engine.Run(0.4f);
		Assert.Equal(0, swipe.currentValue);
		Assert.True(swipe.allowInput);
		Assert.Equal("Play", Shown(screen));
	}

	/// <summary>The carousel: "chars", both arrows, the Play sprite, the price and the swipe value.</summary>
	static GameObject Carousel(out GameObject right, out GameObject left, out OnBtnClickNew arrow)
	{
		MainCamera();
		Example3DObjectCharacter holder = Obj("Characters").AddComponent<Example3DObjectCharacter>();
		holder.swipeCtrl = holder.gameObject.AddComponent<SwipeControl>();
		holder.swipeCtrl.currentValue = 6;
		GameObject chars = Obj("chars");
		GameObject play = Obj("Play");
		play.AddComponent<SpriteRenderer>();
		GameObject cost = Obj("CostBg");
		TextMesh price = Obj("Price").AddComponent<TextMesh>();
		right = Box("ArrowRight", 5, -3);
		left = Box("ArrowLeft", -5, -3);
		// Both arrows share one play sprite, one price background and one price text, so either
		// arrow's fields show the same state. The out parameter ends on the right arrow's
		// component.
		foreach (GameObject a in new[] { right, left })
		{
			arrow = a.AddComponent<OnBtnClickNew>();
			arrow.PlayButton = play;
			arrow.costBg = cost;
			arrow.costNumber = price;
		}
		arrow = right.GetComponent<OnBtnClickNew>();
		return chars;
	}

	static void ClickAndWait(GameObject arrow)
	{
		Click(arrow);
		Engine.Run(0.6f);
	}

	[Fact]
	public void CarouselStepsToTheNextCharacterWithItsPrice()
	{
		GameObject chars = Carousel(out GameObject right, out _, out OnBtnClickNew arrow);
		// One right click moves chars from x 0 to -16.5 and a second moves it to -29.5. That
		// character is priced 700 and shows "Buy".
		ClickAndWait(right);
		Assert.Equal(-16.5f, chars.transform.position.x);
		Assert.Equal("Play", arrow.PlayButton.GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(arrow.costBg.activeSelf);
		ClickAndWait(right);
		Assert.Equal(-29.5f, chars.transform.position.x);
		Assert.Equal("Buy", arrow.PlayButton.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(arrow.costBg.activeSelf);
		Assert.Equal("700", arrow.costNumber.text);
		// ButtonShop is expected to load SelectCharactr after one step.
		arrow.ButtonShop();
		Engine.Step();
		Level("SelectCharactr");
	}

	[Fact]
	public void CarouselGoesBackAndStopsAtBothEnds()
	{
		GameObject chars = Carousel(out GameObject right, out GameObject left, out OnBtnClickNew arrow);
		// Starting at -16.5, right then left comes back to -16.5, and two more left clicks stop at
		// 0. From -121.5 a right click stays put, so 0 and -121.5 are the two ends.
		chars.transform.position = new Vector3(-16.5f, 0, 0);
		ClickAndWait(right);
		ClickAndWait(left);
		Assert.Equal(-16.5f, chars.transform.position.x);
		ClickAndWait(left);
		ClickAndWait(left);
		Assert.Equal(0f, chars.transform.position.x);
		Assert.Equal("Play", arrow.PlayButton.GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(arrow.costBg.activeSelf);
		chars.transform.position = new Vector3(-121.5f, 0, 0);
		ClickAndWait(right);
		Assert.Equal(-121.5f, chars.transform.position.x);
	}

	[Fact]
	public void QuickPickStoresTheChosenPlayer()
	{
		string[] names = { "01", "02", "03" };
		for (int i = 0; i < names.Length; i++)
		{
			// CurrentPlayer is reset to 9 before each pick, so the assertion proves that "01",
			// "02" and "03" wrote 0, 1 and 2.
			PlayerPrefs.SetInt("CurrentPlayer", 9);
			Obj(names[i]).AddComponent<loadchar>().gameObject.SendMessage("OnMouseDown");
			Engine.Step();
			Level("Game_Green");
			Assert.Equal(i, PlayerPrefs.GetInt("CurrentPlayer"));
		}
	}

	/// <summary>A coin, the coin sound (BLOOD SPLASH here), the runner's camera and the runner 30 away.</summary>
	static GameObject Coin(out GameObject runner)
	{
		Obj("Sounds").AddComponent<coinSoundScript>().coinClip = Resources.Load("BLOOD SPLASH") as AudioClip;
		Obj("RunnerCamera").AddComponent<SmooothCamera>();
		// The runner starts 30 units from the coin at the origin, which is too far for a pickup or
		// the magnet.
		runner = Box("Runner", 30);
		runner.tag = "Zombie";
		GameObject coin = Box("Coin", 0, 0, 0, true);
		coin.AddComponent<coinScript>();
		Engine.Step();
		return coin;
	}

	[Fact]
	public void RunnerPicksUpASpinningCoinThatComesBack()
	{
		GameObject coin = Coin(out GameObject runner);
		float spin = coin.transform.eulerAngles.y;
		// The coin turns between 3 and 5 degrees in its first step and about twice that after the
		// next, so its spin per step is steady.
		Assert.InRange(spin, 2.99f, 5.01f);
		Engine.Step();
		Near(2 * spin, coin.transform.eulerAngles.y);
		runner.transform.position = Vector3.zero;
		Engine.Step();
		Assert.False(coin.activeSelf);
		Assert.Contains("PlayClipAtPoint BLOOD SPLASH", Log);
		// One pickup adds 1 to FinalScore, which starts at 0 because SceneTest clears the prefs.
		Assert.Equal(1, PlayerPrefs.GetInt("FinalScore"));
		runner.transform.position = new Vector3(30, 0, 0);
		// The picked coin stays hidden through 1.9 s and is back before 2.1 s.
		Engine.Run(1.9f);
		Assert.False(coin.activeSelf);
		Engine.Run(0.2f);
		Assert.True(coin.activeSelf);
	}

	[Fact]
	public void MagnetPullsOnlyNearCoinsToTheRunner()
	{
		GameObject coin = Coin(out GameObject runner);
		// With the magnet on, 30 units is still out of range but 10 is close enough to pull the
		// coin.
		PlayerScript.magnetEnabled = true;
		Engine.Step();
		Assert.True(coin.activeSelf);
		runner.transform.position = new Vector3(10, 0, 0);
		Engine.Step();
		Assert.False(coin.activeSelf);
		// The pulled coin hides, and a CoinMagnet clone starts at its spot and moves toward the
		// runner. The score rises only once the clone is gone, between 0.1 and 0.26 s.
		GameObject copy = GameObject.Find("CoinMagnet(Clone)");
		Assert.Equal(Vector3.zero, copy.transform.position);
		Engine.Run(0.1f);
		Assert.True(copy.transform.position.x > 0);
		Assert.Equal(0, PlayerPrefs.GetInt("FinalScore"));
		Engine.Run(0.16f);
		Assert.False(copy);
		Assert.Equal(1, PlayerPrefs.GetInt("FinalScore"));
		// The runner stays in magnet range, so the coin comes back and is pulled again, making the
		// score 2.
		Engine.Run(2.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("FinalScore"));
	}

	[Fact]
	public void FlyingCoinTouchingTheRunnerIsRemoved()
	{
		GameObject runner = Box("Runner", 10);
		runner.tag = "Zombie";
		// A destroyed object compares false through UnityEngine.Object's bool conversion, which is
		// how the removal on touching the Zombie-tagged runner is checked.
		GameObject flying = Box("CoinMagnet", 0, 0, 0, true);
		flying.AddComponent<destroyCoinMagnet>();
		Engine.Step();
		runner.transform.position = Vector3.zero;
		Engine.Step();
		Assert.False(flying);
	}
}
