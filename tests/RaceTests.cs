/*
 * These tests race on both tracks through Play's helpers, checking drawn panels, tagged props,
 * coin counts, PlayerPrefs unlock keys and the positions of traffic cars. Drive commands move the
 * player's car to a point and run frames, so coins, the finish, the boost pad and the wrong-way
 * check all trigger by position along x. Button 8 on the start panel is Go, 17 retries, 18 goes to
 * the menu, 21 goes to the next level and 40 pauses.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Races on both tracks: start panel, props, coins, results and unlocks, pause, traffic, the
/// wrong-way warning and boost sparkles.
/// </summary>
public class RaceTests : Play {

	/// <summary>
	/// Driving to x 20, 30, 40, 50 and 60 picks up five coins, and x 200 passes the finish; the
	/// frame after that holds the result ad.
	/// </summary>
	static string CollectFiveAndFinish () {
		for (int x = 20; x <= 60; x += 10)
			Run ("drive " + x + " 0 0");
		Run ("drive 200 0 0");
		return Run ("frames 1");
	}

	[Fact]
	public void StartPanelGoStartsTheCountdownWithTheGoClipOnceAndMenuLeaves () {
		ToRace (1, 1);
		Assert.True (Shows ("Button", "8") && Shows ("Button", "18"));
		Assert.Contains ("Label 41 \"Coins Collected: 0\"", string.Join ("\n", Engine.screen));
		Tap ("Button", "18");
		Assert.Equal ("GameStartScene", Application.loadedLevelName);
		ToRace (1, 1);
		// Exactly one "Sound go" line may appear in the Go tap's output and the next 60 frames
		// together.
		string go = Tap ("Button", "8") + Run ("frames 60");
		Assert.Single (go.Split ('\n'), line => line == "Sound go");
		Assert.False (Shows ("Box", "26"));
		Assert.Equal (2, GameTimer.countdown);
	}

	[Theory]
	[InlineData (1, "")]
	[InlineData (2, "r1")]
	[InlineData (3, "w1 y1")]
	[InlineData (4, "w1 y1 st")]
	[InlineData (5, "w1 y1 st r1")]
	public void EachLevelShowsItsProps (int level, string shown) {
		// Opening the level's D_ key lets ToRace tap its button.
		PlayerPrefs.SetInt ("D_" + level, 1);
		ToRace (1, level);
		List<string> props = new List<string> ();
		// Props are listed in this fixed order, so each expected string names only the tags found,
		// in that order.
		foreach (string prop in new string[] { "nitrogun", "parti", "w1", "y1", "st", "r1" })
			if (GameObject.FindWithTag (prop) != null)
				props.Add (prop);
		Assert.Equal (shown, string.Join (" ", props));
	}

	[Fact]
	public void CoinsCountOnlyForThePlayerAndSpawnAheadWhileNear () {
		ToRace (1, 1);
		// Taking the coin at x 20 leaves four coin1 objects.
		Assert.Contains ("Sound coin", Run ("drive 20 0 0"));
		Assert.Equal (1, GameTimer.dollar_count);
		Assert.Equal (4, GameObject.FindGameObjectsWithTag ("coin1").Length);
		// A collider that is not the player's car, set on the coin at x 30, must neither add to
		// the count nor spawn a new coin.
		new GameObject ("Truck").AddComponent<Collider> ().transform.position = new Vector3 (30, 0, 0);
		Run ("frames 1");
		Assert.Equal (1, GameTimer.dollar_count);
		Assert.Equal (4, GameObject.FindGameObjectsWithTag ("coin1").Length);
		Assert.Null (Engine.scene.Find (obj => obj.name == "Coin(Clone)"));
		// At 27.5 the car is within reach of the coin at 30, yet the sound plays once, not on each
		// of the next two frames.
		Assert.Contains ("Sound coin", Run ("drive 27.5 0 0"));
		Assert.DoesNotContain ("Sound coin", Run ("frames 2"));
		Run ("drive 75 0 0");
		Run ("frames 3");
		// After the car reaches 75, a single new coin sits ahead at x 140; positions are compared
		// as strings.
		Assert.Equal (new Vector3 (140, 0, 0).ToString (), Assert.Single (Engine.scene.FindAll (obj => obj.name == "Coin(Clone)")).transform.position.ToString ());
		Assert.Contains ("Sound score", Run ("drive 99 0 0"));
		Assert.DoesNotContain ("Sound score", Run ("frames 2"));
	}

	[Theory]
	[InlineData (1, "D_2")]
	[InlineData (2, "S_2")]
	public void WinningShowsTheSuccessPanelOnceAndOpensTheNextLevel (int mode, string key) {
		ToRace (mode, 1);
		Go ();
		// The finish frame shows the success ad and Box 23, and the next five frames show no more
		// ads.
		Assert.Contains ("Ad showUNityAndApplovin", CollectFiveAndFinish ());
		Assert.True (Shows ("Box", "23"));
		Assert.Equal (1, PlayerPrefs.GetInt (key));
		Assert.DoesNotContain ("Ad", Run ("frames 5"));
		// The next level starts with its count at zero and the r1 prop seen in level 2.
		Tap ("Button", "21");
		Assert.Equal (2, GameTimer.gamelevel);
		Assert.Equal (0, GameTimer.dollar_count);
		Assert.NotNull (GameObject.FindWithTag ("r1"));
		Assert.True (Shows ("Box", "26"));
	}

	[Fact]
	public void SuccessRetryReplaysTheLevelAndMenuClearsTheCoins () {
		ToRace (1, 1);
		Go ();
		CollectFiveAndFinish ();
		Tap ("Button", "17");
		Assert.Equal (1, GameTimer.gamelevel);
		Assert.Equal (0, GameTimer.dollar_count);
		// A retry brings back all five coins.
		Assert.Equal (5, GameObject.FindGameObjectsWithTag ("coin1").Length);
		Go ();
		CollectFiveAndFinish ();
		Tap ("Button", "18");
		Assert.Equal ("GameStartScene", Application.loadedLevelName);
		Assert.Equal (0, GameTimer.dollar_count);
	}

	[Fact]
	public void FewerThanFiveCoinsOrAPenaltyFailsTheLevel () {
		ToRace (1, 1);
		Go ();
		// One coin is fewer than five, so the finish fails the level and does not write D_2.
		Run ("drive 20 0 0");
		Run ("drive 200 0 0");
		Assert.Contains ("Ad showADmobUnity", Run ("frames 1"));
		Assert.Contains ("Label label \"Level Failed\"", string.Join ("\n", Engine.screen));
		Assert.True (Shows ("Box", "22"));
		Assert.Equal (0, PlayerPrefs.GetInt ("D_2"));
		Tap ("Button", "17");
		Assert.True (Shows ("Box", "26"));
		Assert.False (GameTimer.isGamefailed);
		Go ();
		// Setting issecond in the middle of a race fails the level on the next frame; Menu clears
		// it again.
		GameTimer.issecond = true;
		Run ("frames 1");
		Assert.True (Shows ("Box", "22"));
		Tap ("Button", "18");
		Assert.False (GameTimer.issecond);
		Assert.Equal ("GameStartScene", Application.loadedLevelName);
	}

	[Fact]
	public void PausingWhileRacingStopsTimeUntilResume () {
		ToRace (1, 1);
		// Pause does nothing before Go.
		Tap ("Button", "40");
		Assert.False (Shows ("Box", "24"));
		Go ();
		Tap ("Button", "40");
		Assert.True (Shows ("Box", "24") && Shows ("Button", "16") && Shows ("Button", "17") && Shows ("Button", "18"));
		Assert.Equal (0f, Time.timeScale);
		string[] cars = { "MoveAround", "MoveAroundShort", "MoveObject" };
		// The three traffic cars' positions are taken as strings while paused, must stay the same
		// over 30 frames and must differ once the race is resumed.
		string before = string.Join (" ", System.Array.ConvertAll (cars, car => Where (car).ToString ()));
		Run ("frames 30");
		Assert.Equal (before, string.Join (" ", System.Array.ConvertAll (cars, car => Where (car).ToString ())));
		Tap ("Button", "16");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Shows ("Box", "24"));
		Assert.NotEqual (before, string.Join (" ", System.Array.ConvertAll (cars, car => Where (car).ToString ())));
		// Retry and Menu on the pause box lead back to the start panel and to GameStartScene.
		Tap ("Button", "40");
		Tap ("Button", "17");
		Assert.True (Shows ("Box", "26"));
		Go ();
		Tap ("Button", "40");
		Tap ("Button", "18");
		Assert.Equal ("GameStartScene", Application.loadedLevelName);
	}

	/// <summary>
	/// Adds the point, of those given, that the car is now within reach of, unless it was the last.
	/// </summary>
	static void Reach (List<string> route, string car, float reach, params string[] points) {
		// The last-entry check stops a point from being added on every frame the car stays near
		// it, but lets it be added again after another point.
		foreach (string point in points)
			if (Vector3.Distance (Where (car), Where (point)) <= reach && (route.Count == 0 || route[route.Count - 1] != point))
				route.Add (point);
	}

	/// <summary>
	/// MoveAround keeps one pace, speed 10 a second, on each leg: 19 units to the first waypoint,
	/// then legs of about 6.6 units round the ring. A second shuttle, which faces away from its ends,
	/// steers by its own flag.
	/// </summary>
	[Fact]
	public void TrafficFollowsItsRoutes () {
		ToRace (2, 1);
		// The second shuttle starts where MoveObject stands and uses the same two ends.
		MoveObject second = new GameObject ("SecondShuttle").AddComponent<MoveObject> ();
		second.transform.position = Where ("MoveObject");
		second.target = Engine.scene.Find (obj => obj.name == "EndA").transform;
		second.target2 = Engine.scene.Find (obj => obj.name == "EndB").transform;
		List<string> ring = new List<string> ();
		for (int i = 1; i <= 19; i++)
			ring.Add ("Waypoint" + i);
		string[] corners = { "Corner1", "Corner2", "Corner3", "Corner4" };
		List<string> around = new List<string> (), square = new List<string> (), shuttle = new List<string> (), other = new List<string> ();
		List<int> reached = new List<int> ();
		// Frames are run one by one, and reached records the frame on which each new entry joined
		// the around route.
		for (int i = 0; i < 1500; i++) {
			Engine.Frame ();
			Reach (around, "MoveAround", 1f, ring.ToArray ());
			Reach (square, "MoveAroundShort", 1f, corners);
			Reach (shuttle, "MoveObject", 5.01f, "EndA", "EndB");
			Reach (other, "SecondShuttle", 5.01f, "EndA", "EndB");
			if (around.Count > reached.Count)
				reached.Add (i);
		}
		// The first 20 entries must be one whole lap in order, then Waypoint1 again.
		Assert.Equal (new List<string> (ring) { "Waypoint1" }, around.GetRange (0, 20));
		Assert.InRange (reached[0], 113, 115);
		for (int leg = 1; leg < 19; leg++)
			Assert.InRange (reached[leg] - reached[leg - 1], 30, 45);
		Assert.Equal (new List<string> (corners) { "Corner1" }, square.GetRange (0, 5));
		// Both shuttles must go from EndA to EndB and back.
		Assert.Equal (new List<string> { "EndA", "EndB", "EndA" }, shuttle.GetRange (0, 3));
		Assert.Equal (new List<string> { "EndA", "EndB", "EndA" }, other.GetRange (0, 3));
	}

	[Fact]
	public void DrivingTowardLowerXShowsTheWrongWayWarning () {
		ToRace (1, 1);
		Run ("drive 10 0 0");
		Assert.False (Shows ("Label", "36"));
		// Moving from x 10 down to 5 shows Label 36, and moving up to 8 hides it again.
		Run ("drive 5 0 0");
		Assert.True (Shows ("Label", "36"));
		Run ("drive 8 0 0");
		Assert.False (Shows ("Label", "36"));
	}

	[Fact]
	public void BoostPadSparklesLastFiveSeconds () {
		ToRace (1, 1);
		// The pad near x 120 adds sparkles that remain after 290 frames and are gone 15 frames
		// later.
		Run ("drive 120 0 0");
		Assert.NotNull (Engine.scene.Find (obj => obj.name == "BoostSparkles(Clone)"));
		Run ("frames 290");
		Assert.NotNull (Engine.scene.Find (obj => obj.name == "BoostSparkles(Clone)"));
		Run ("frames 15");
		Assert.Null (Engine.scene.Find (obj => obj.name == "BoostSparkles(Clone)"));
	}

	[Fact]
	public void WinningLevelOneOpensLevelTwoForGood () {
		ToRace (2, 1);
		Go ();
		CollectFiveAndFinish ();
		Tap ("Button", "18");
		ToLevelList (2);
		Assert.True (Shows ("Button", "12"));
		// Restart resets static fields but keeps the prefs file, so level 2 stays open only
		// through the saved S_2 key.
		Restart ();
		ToLevelList (2);
		Assert.True (Shows ("Button", "12"));
	}
}
