/*
 * Runs the example scenes through Scenes.Start and Scenes.Play and checks what the game's scripts
 * do to GUI objects, the loaded level and the quit flag. Engine and input state are static, so
 * tests run one at a time and the constructor, which xUnit runs before each test, clears that
 * state first. Most tests play an empty line first so new components get Start before any input.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	public JobTests() {
		Engine.Reset();
		// Sets the private static field created on inGameMenuManagerNew back to false, since a
		// static value would otherwise carry from one test into the next.
		typeof(inGameMenuManagerNew).GetField("created", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
	}

	static void Play(params string[] lines) {
		// Each line must be accepted, so a misspelt command fails the test instead of skipping its
		// frame.
		foreach (string line in lines) Assert.True(Scenes.Play(line));
	}

	static GUITexture Texture(string name) {
		// GameObject.Find skips inactive objects, so asking for a hidden one throws a
		// NullReferenceException.
		return (GUITexture)GameObject.Find(name).GetComponent(typeof(GUITexture));
	}

	static GUIText Caption() {
		return (GUIText)GameObject.Find("caption").GetComponent(typeof(GUIText));
	}

	[Fact]
	public void TitleScreenCoversTheScreenLoadsTheMenuOnClickAndEscapeQuits() {
		// Build makes the background 1024x768; the test expects it fitted to the 800x600 screen
		// after one frame.
		Scenes.Start(0, 800, 600, false);
		Play("");
		Assert.Equal(new Rect(0, 0, 800, 600), Texture("background").pixelInset);
		Play("key Escape");
		Assert.True(Engine.quit);
		// Play does not stop on quit as Program.Main does, so this click still runs; 790,590 lies
		// inside the 800x600 background and is expected to open level 21.
		Play("click 790 590");
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void CaptionOnAPhoneShowsTheTouchHintSizedToTheScreen() {
		Scenes.Start(1, 2048, 1536, true);
		Play("");
		Assert.StartsWith("Bewege den Motorradfahrer mit den Pfeiltasten,\n Gib Gas", Caption().text);
		Assert.Equal(44, Caption().fontSize);
	}

	[Fact]
	public void CaptionOnTheDesktopKeepsItsTextOnSceneOneAndShowsTheLevelElsewhere() {
		Scenes.Start(1, 1024, 768, false);
		Play("");
		Assert.Equal("Bewege den Motorradfahrer mit den Pfeiltasten", Caption().text);
		Scenes.Start(3, 1024, 768, false);
		Play("");
		Assert.Equal("LEVEL 3", Caption().text);
	}

	[Fact]
	public void MobileControlsAreRemovedForADesktopBike() {
		Scenes.Start(2, 1024, 768, false);
		Play("");
		Assert.Null(GameObject.Find("MobileControlsManager"));
		Assert.Null(GameObject.Find("undo"));
	}

	[Fact]
	public void MobileControlsAreLaidOutToThePhoneScreen() {
		Scenes.Start(2, 2048, 1536, true);
		Play("");
		// At 1024x768 the throttle is 878,15 110x120; on this 2048x1536 phone it is expected at
		// 1757,30 220x240.
		Assert.Equal(new Rect(1757, 30, 220, 240), Texture("throttle").pixelInset);
		Assert.Equal(new Rect(1757, 300, 220, 240), Texture("brake").pixelInset);
		Assert.Equal(new Rect(180, 300, 240, 240), Texture("ollie").pixelInset);
		Assert.Equal(new Rect(30, 44, 240, 240), Texture("left").pixelInset);
		Assert.Equal(new Rect(340, 44, 240, 240), Texture("right").pixelInset);
		Assert.Equal(new Rect(1817, 1341, 190, 190), Texture("undo").pixelInset);
		Assert.Equal(new Rect(15, 1341, 190, 190), Texture("esc").pixelInset);
	}

	[Fact]
	public void MobileControlsUndoReloadsAndEscLeavesForTheTitle() {
		Scenes.Start(2, 1024, 768, true);
		GameObject bike = GameObject.Find("Motorcycle");
		Play("", "tap 500 400");
		// Assert.True uses Object's bool conversion, which turns false once a load removes the
		// object.
		Assert.True(bike);
		// 950,700 lies in undo (908 to 1003, 670 to 765), so level 2 is expected to load again;
		// 50,700 later lies in esc.
		Play("tap 950 700");
		Assert.False(bike);
		Assert.Equal(2, Application.loadedLevel);
		Play("", "tap 50 700");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void WinScreenShowsOnFinishAndTheLastLevelsOnSceneTwenty() {
		Scenes.Start(5, 1024, 768, false);
		Play("finish", "");
		Assert.NotNull(GameObject.Find("WinScreen"));
		Assert.Null(GameObject.Find("WinScreenLastLevel"));
		Scenes.Start(20, 1024, 768, false);
		Play("", "finish");
		Assert.Null(GameObject.Find("WinScreen"));
		Assert.NotNull(GameObject.Find("WinScreenLastLevel"));
	}

	[Fact]
	public void CrashShowsTheRestartScreenAndHidesTheWinScreen() {
		Scenes.Start(5, 1024, 768, false);
		Play("finish", "crash");
		Assert.NotNull(GameObject.Find("RestartScreen"));
		Assert.Null(GameObject.Find("WinScreen"));
	}

	[Fact]
	public void InGameMenuIsKeptAcrossLoadsAndItsCopyDestroysItself() {
		Scenes.Start(5, 1024, 768, false);
		Object menu = Object.FindObjectsOfType(typeof(inGameMenuManagerNew))[0];
		Play("", "crash", "click 212 384", "");
		// Object does not override Equals, so the arrays match only if the same menu instance is
		// the single one left.
		Assert.Equal(new[] { menu }, Object.FindObjectsOfType(typeof(inGameMenuManagerNew)));
		Assert.Null(GameObject.Find("RestartScreen"));
	}

	[Fact]
	public void LevelEndScreenRemovesTheControlsCoversTheScreenAndATapLeadsOn() {
		Scenes.Start(5, 2048, 1536, true);
		Play("finish", "");
		Assert.Null(GameObject.Find("MobileControlsManager"));
		Assert.Null(GameObject.Find("brake"));
		Assert.Equal(new Rect(0, 0, 2048, 1536), Texture("finishedLevel").pixelInset);
		Play("tap 1000 1000");
		Assert.Equal(5, Application.loadedLevel);
		Play("tap 100 100");
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void LevelEndScreenOfTheLastLevelLeadsBackToTheFirst() {
		Scenes.Start(20, 1024, 768, true);
		Play("finish", "");
		Assert.Equal("firstLevel", Texture("nextLevel").texture.name);
		Play("tap 100 100");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelEndScreenClickOnTheLowerRightLoadsTheLevelMenu() {
		Scenes.Start(5, 1024, 768, false);
		Play("finish", "", "click 900 100");
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void LevelEndButtonsRestartOpenTheMenuAndLeadOn() {
		Scenes.Start(20, 1024, 768, false);
		GameObject bike = GameObject.Find("Motorcycle");
		Play("crash", "click 212 384");
		Assert.False(bike);
		Assert.Equal(20, Application.loadedLevel);
		Play("crash", "click 512 384");
		Assert.Equal(21, Application.loadedLevel);
		Scenes.Start(20, 1024, 768, false);
		// On level 20 next is expected to lead back to level 1, as the last level's end screen
		// does.
		Play("crash", "click 812 384");
		Assert.Equal(1, Application.loadedLevel);
	}
}
