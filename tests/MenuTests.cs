/*
 * Each test starts at the main menu, finds buttons by the kind and style of what the last frame
 * drew, taps their middles, and checks the host's printed output, PlayerPrefs, the loaded scene
 * and the scripts' static fields. Button 8 leads from the main menu to ModeScene, and there
 * Buttons 5 and 6 pick mode 1 or 2 and open the level list.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Main menu, track choice, level list, loading screens and backdrop.
/// </summary>
public class MenuTests : Play {

	[Fact]
	public void MainMenuAsksForItsBannerOpensTheStoresAndPlays () {
		// The banner is asked for in the output of the very first frame, which Play keeps in
		// opening.
		Assert.Contains ("Ad ShowAppLovinBannerAtTop", opening);
		// Only the start of each store address is checked.
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", Tap ("Button", "9"));
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=", Tap ("Button", "10"));
		Assert.Contains ("Sound buttonsound", Tap ("Button", "8"));
		Assert.Equal ("ModeScene", Application.loadedLevelName);
	}

	[Fact]
	public void SoundButtonTurnsSoundOffThenOnInOnePlace () {
		// Substring(11) cuts off the kind, style and label part of Button 1's line, leaving its
		// place and size for the EndsWith check below.
		string place = Drawn ("Button", "1").Substring (11);
		string off = Tap ("Button", "1");
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundOn"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundOff"));
		Assert.True (AudioListener.pause);
		// Turning sound off plays no click, while turning it back on does.
		Assert.DoesNotContain ("Sound", off);
		// Button 0 takes Button 1's exact spot, so the two act as one toggle.
		Assert.EndsWith (place, Drawn ("Button", "0"));
		Assert.False (Shows ("Button", "1"));
		string on = Tap ("Button", "0");
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundOn"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundOff"));
		Assert.False (AudioListener.pause);
		Assert.Contains ("Sound buttonsound", on);
		Assert.True (Shows ("Button", "1"));
		Assert.False (Shows ("Button", "0"));
	}

	[Fact]
	public void EscapeOpensTheExitDialogWhoseNoClosesItAndYesQuits () {
		// Escape on the main menu shows an ad and Box 25, and the menu's own Button 8 is hidden
		// while the box is open.
		Assert.Contains ("Ad showHeyzapUnityApplovin", Run ("key escape"));
		Assert.True (Shows ("Box", "25"));
		Assert.False (Shows ("Button", "8"));
		// Button 20 closes the dialog, while Button 19, further down, quits.
		Tap ("Button", "20");
		Assert.False (Shows ("Box", "25"));
		Assert.True (Shows ("Button", "8"));
		Run ("key escape");
		Assert.Contains ("Quit", Tap ("Button", "19"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void TrackChoiceSetsTheModeAndOpensTheLevelList () {
		Tap ("Button", "8");
		Assert.Contains ("Sound buttonsound", Tap ("Button", "5"));
		Assert.Equal (1, ModeSelection.GameMode);
		Assert.Equal ("Game Levels", Application.loadedLevelName);
		// Escape from the level list goes back to ModeScene, where Button 6 can be tapped.
		Run ("key escape");
		Tap ("Button", "6");
		Assert.Equal (2, ModeSelection.GameMode);
		Assert.Equal ("Game Levels", Application.loadedLevelName);
		Run ("key escape");
		// A second escape leaves ModeScene for GameStartScene.
		Run ("key escape");
		Assert.Equal ("GameStartScene", Application.loadedLevelName);
	}

	[Fact]
	public void OpenLevelLoadsItsTrackWhileTheBarIsDrawnInReferenceUnits () {
		// S_ keys open mode 2's levels, and level buttons are styled 10 plus the level, so Button
		// 13 is level 3.
		PlayerPrefs.SetInt ("S_3", 1);
		Screen.width = 1280;
		Screen.height = 2272;
		Run ("frames 1");
		ToLevelList (2);
		string pressed = Tap ("Button", "13");
		Assert.Contains ("Ad hideBanner", pressed);
		// The level number is set at the tap, before the track has loaded.
		Assert.Equal (3, GameTimer.gamelevel);
		Assert.StartsWith ("DrawTexture levelsBar \"\" 80,2000 ", Drawn ("DrawTexture", "levelsBar"));
		Run ("frames 3");
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal ("MyFirstTrack", Application.loadedLevelName);
	}

	[Fact]
	public void LevelOneIsOpenAndOthersOnlyByTheirTracksKeys () {
		// D_2 and D_5 open levels 2 and 5 in mode 1, and S_4 opens level 4 in mode 2; each key
		// acts only in its own mode.
		PlayerPrefs.SetInt ("D_2", 1);
		PlayerPrefs.SetInt ("D_5", 1);
		PlayerPrefs.SetInt ("S_4", 1);
		ToLevelList (1);
		Assert.True (Shows ("Button", "11") && Shows ("Button", "12") && Shows ("Button", "15"));
		Assert.False (Shows ("Button", "13") || Shows ("Button", "14"));
		Run ("key escape");
		// Leaving the level list resets the mode to 0.
		Assert.Equal (0, ModeSelection.GameMode);
		Assert.Equal ("ModeScene", Application.loadedLevelName);
		Tap ("Button", "6");
		Assert.True (Shows ("Button", "11") && Shows ("Button", "14"));
		Assert.False (Shows ("Button", "12") || Shows ("Button", "13") || Shows ("Button", "15"));
		// Button 4 plays no sound and, after five frames, neither loads a scene nor draws the
		// levels bar.
		Assert.DoesNotContain ("Sound", Tap ("Button", "4"));
		Run ("frames 5");
		Assert.Equal ("Game Levels", Application.loadedLevelName);
		Assert.False (Shows ("DrawTexture", "levelsBar"));
		Tap ("Button", "11");
		Run ("frames 3");
		Assert.Equal (1, GameTimer.gamelevel);
		Assert.Equal ("MyFirstTrack", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreensLoadTheirScenesAndDrawTheirBars () {
		ToLevelList (1);
		Run ("send Levels 3");
		Assert.True (Shows ("DrawTexture", "loadingBar"));
		Run ("frames 3");
		Assert.Equal ("dessertScene", Application.loadedLevelName);
		// A second LoadingBar is added, and sending Levels again must throw nothing.
		new GameObject ("LoadingBar").AddComponent<LoadingBar> ();
		Assert.DoesNotContain ("Exception", Run ("send Levels 3"));
		Tap ("Button", "18");
		ToLevelList (1);
		Run ("send myLevel");
		Assert.True (Shows ("DrawTexture", "carBar"));
		// The car scene's load brings a zero time scale back to 1.
		Time.timeScale = 0f;
		Run ("frames 3");
		Assert.Equal ("Car", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		// Box 7 fills the whole 640x1136 area from the origin.
		Assert.Equal ("Box 7 \"\" 0,0 640x1136", Drawn ("Box", "7"));
		Run ("send LoadLevel");
		Assert.Equal ("ModeScene", Application.loadedLevelName);
	}
}
