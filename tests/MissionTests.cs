/*
 * Drives the game through scripted commands (play a level, run waits, collisions, triggers and
 * clicks, reach checkpoints, arrive at a place) and then asserts on the scene and on PlayerPrefs.
 * The tests cover checkpoint progress, crash handling, pick-up and drop of junk cars, and level
 * completion with its scoring. Each test begins with Play, or ends a round with Replay, so it
 * works on a freshly loaded level. Timing is advanced only through "wait" commands, so asserted
 * values like TimeS follow from the waits run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Game
{
	private static BGSound Sound { get { return Find<BGSound>("forSound"); } }
	private static BodyRotation Body { get { return Find<BodyRotation>("MainCamera"); } }

	/// <summary>
	/// Returns the first Camera on the numbered truck or its children; tests use this to tell
	/// whether the view has switched into that vehicle's cab.
	/// </summary>
	private static Camera CabCamera(int truck) { return Truck(truck).transform.GetComponentInChildren<Camera>(); }

	/// <summary>
	/// Samples isPlaying after each 0.02 s wait and returns true if any sample caught the source
	/// playing. The number of samples is seconds divided by Player.FrameLength, rounded up by the i
	/// &lt; x test: a quotient of 4.5 gives five samples. A short sound that starts and stops
	/// between samples is missed.
	/// </summary>
	private static bool Heard(AudioSource source, float seconds)
	{
		bool heard = false;
		for (int i = 0; i < seconds / Player.FrameLength; i++)
		{
			Run("wait 0.02");
			heard |= source.isPlaying;
		}
		return heard;
	}

	[Fact]
	public void EachCheckpointReachedShowsTheNextWithItsSound()
	{
		Play(3);
		// Reaching one checkpoint should advance the index from 0 to 1, hide point 0 and show
		// point 1, with the checkpoint sound playing.
		CheckPoints("Truck_2", 1);
		Assert.True(Sound.CP.isPlaying);
		Assert.Equal(1, Area.IndexOfCheckPoints);
		Assert.False(Area.LevelPoints[0].gameObject.activeSelf);
		Assert.True(Area.LevelPoints[1].gameObject.activeSelf);
	}

	[Theory]
	[InlineData(1, 8)]
	[InlineData(4, 10)]
	[InlineData(7, 17)]
	[InlineData(10, 24)]
	[InlineData(12, 22)]
	[InlineData(14, 20)]
	public void CheckpointsStopWhereTheLoadIsPickedUp(int level, int stop)
	{
		Play(level);
		string vehicle = Truck(PlayerPrefs.GetInt("UserTruck")).name;
		// The truck used is read from the UserTruck pref after Play, so each level row exercises
		// its own vehicle. After stop - 1 checkpoints the stop point is still shown; one more
		// leaves no checkpoint active.
		CheckPoints(vehicle, stop - 1);
		Assert.True(Area.LevelPoints[stop - 1].gameObject.activeSelf);
		CheckPoints(vehicle, 1);
		Assert.DoesNotContain(Area.LevelPoints, p => p.gameObject.activeSelf);
	}

	[Fact]
	public void CrashesHalveTheLifeBarThenFailTheLevel()
	{
		Play(1);
		// The first collision only halves the life bar and leaves an object named Collide in the
		// scene.
		Run("collide Truck_4 GameOver");
		Assert.Equal(0.5f, Area.LifeTruck.fillAmount);
		Assert.Contains(Engine.Objects, o => o.name == "Collide");
		// A second collision one second later is checked only through the LevelFailed pref.
		Run("wait 1", "collide Truck_4 GameOver");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelFailed"));
		// The third collision, 1.02 s further on, empties the bar, stops the play-area and engine
		// sounds, shows the crash animation and an interstitial ad, and sets the camera height to
		// 8.
		Run("wait 1.02", "collide Truck_4 GameOver");
		Assert.Equal(0, Area.LifeTruck.fillAmount);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelFailed"));
		Assert.True(Area.Crashed.enabled && Area.Crashed.GetComponent<Animation>().isPlaying);
		Assert.False(Sound.playArea.isPlaying || Sound.CarEngine.isPlaying);
		Assert.Contains("ads: interstitial shown", Printed);
		Assert.Equal(8, Find<CarCamera>("MainCamera").height);
		// About two seconds later the crash graphic gives way to the failed alert; after ten more
		// seconds the clock and score are frozen and the game is paused with timeScale 0.
		Run("wait 2.02");
		Assert.False(Area.Crashed.enabled);
		Assert.True(Area.LevelFailedAlert.enabled);
		Run("wait 10");
		Assert.Equal(2, Area.TimeS);
		Assert.Equal("02:00", Area.TargetTime.text);
		Assert.Equal("142", Area.Score.text);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Find<CarCamera>("MainCamera").enabled);
	}

	[Fact]
	public void FromLevelTwentyOneOneCrashFails()
	{
		Play(21);
		// From level 21 the life bar is hidden and a single collision goes straight to the crash
		// screen.
		Assert.False(Area.LifeBar.activeSelf);
		Run("collide Truck_4 GameOver");
		Assert.Equal(0, PlayerPrefs.GetInt("LevelFailed"));
		Assert.True(Area.Crashed.enabled);
	}

	// level, where the vehicle stops (x, z), the mission, whose cab camera, the vehicle brought in, the Drop button
	[Theory]
	[InlineData(1, -4.32f, -3.83f, "Move Crane to the Right and Take Car into Hook !", 3, -1, false)]
	[InlineData(2, -5.002f, -4.2f, "Take the JunkCar into Hook of Crane !", 3, 3, false)]
	[InlineData(4, 2.3842f, 1.789f, "Move Down & Take the JunkCar !", 2, -1, false)]
	[InlineData(5, -2.94f, -8.825f, "Move to the Right & Drop the JunkCar into Truck !", 3, 0, true)]
	[InlineData(7, 0.049f, 4.2042f, "Move Down & Take the JunkCar !", 2, -1, false)]
	[InlineData(8, -9.108f, 5.272f, "Put the JunkCar into JunkBox !", 3, -1, true)]
	[InlineData(10, -8.934f, -4.39f, "Take the JunkCar into Hook of Crane !", 3, 3, false)]
	[InlineData(12, 5.383f, -1.27f, null, 3, -1, false)]
	[InlineData(14, -0.892f, 6.902f, "Move Down & Take the JunkCar !", 2, -1, false)]
	[InlineData(15, -8.41f, -4.527f, "Move to the Left & Drop JunkCar into the Truck !", 3, 0, true)]
	public void ArrivingAtThePickUpPlacePlacesTheVehicleAndSwitchesToTheCab(int level, float x, float z, string mission, int cab, int brought, bool drop)
	{
		Play(level);
		GameObject vehicle = Truck(PlayerPrefs.GetInt("UserTruck"));
		string before = Area.MissionText.text;
		Arrive(vehicle.name, "TakeCar");
		// Position is compared to four decimal places, since arrival snaps the vehicle to a fixed
		// spot and makes it kinematic.
		Assert.Equal(x, vehicle.transform.position.x, 4);
		Assert.Equal(z, vehicle.transform.position.z, 4);
		Assert.True(vehicle.GetComponent<Rigidbody>().isKinematic);
		Assert.False(vehicle.GetComponent<CarDriver>().hited);
		Assert.True(CabCamera(cab).enabled);
		Assert.False(Find<Camera>("MainCamera").enabled);
		Assert.True(Area.CabinAlert.enabled && !Area.PlayAreaMenu.enabled);
		// A null mission means the text must be unchanged. Only then does the game keep running:
		// level 12 expects its old text and timeScale 1, every other row expects 0.
		Assert.Equal(mission ?? before, Area.MissionText.text);
		Assert.Equal(mission == null ? 1 : 0, Time.timeScale);
		Assert.Equal(drop, Body.Drop.enabled);
		// brought is -1 when no other vehicle is brought in. When it is 0, truck 0 must also carry
		// the UserTruck tag.
		if (brought >= 0) Assert.True(Truck(brought).activeSelf && Truck(brought).GetComponent<Rigidbody>().isKinematic);
		if (brought == 0) Assert.Equal("UserTruck", Truck(0).tag);
		// The TakeCar object is consumed on arrival, so a second arrival cannot fire it again.
		Assert.DoesNotContain(Engine.Objects, o => o.name == "TakeCar");
	}

	[Fact]
	public void ArrivingWhereTheLevelTakesNothingChangesNothing()
	{
		Play(3);
		Arrive("Truck_2", "TakeCar");
		// On level 3 arriving at TakeCar leaves the truck in its hited state and opens no cab
		// alert.
		Assert.True(Truck(1).GetComponent<CarDriver>().hited);
		Assert.False(Area.CabinAlert.enabled);
	}

	// level, checkpoints to its stop, the tag the hook touches, the junk car it then holds, the mission
	[Theory]
	[InlineData(1, 8, "Car1", "CraneCar1", "Now Reach to the Destination Place !")]
	[InlineData(2, 0, "Car1", "CraneCar1", "Now Click on Drop Button to drop it on Ground !")]
	[InlineData(4, 10, "Car3", "ForkLiftCar1", "Now Reach to the Destination Place !")]
	[InlineData(14, 20, "Car3", "ForkLiftCar1", "Now Reach to the Yard !")]
	[InlineData(7, 17, "Car4", "ForkLiftCar2", "Now Reach to the Destination Place !")]
	[InlineData(10, 24, "Car2", "CraneCar3", "Now Move the Junk Car to the Left and Click on Drop Button to drop it on Truck !")]
	[InlineData(20, 22, "Car2", "CraneCar3", "Now Reach to the Yard !")]
	public void TheHookTakesTheTouchedJunkCar(int level, int stop, string tag, string car, string mission)
	{
		Play(level);
		GameObject vehicle = Truck(PlayerPrefs.GetInt("UserTruck"));
		CheckPoints(vehicle.name, stop);
		Arrive(vehicle.name, "TakeCar");
		// The Hook must end with exactly the expected car active: two active cars would join with
		// a comma and fail the comparison.
		Run("click MainCamera CloseMission", "trigger Hook " + tag);
		GameObject hook = GameObject.Find("Hook");
		Assert.Equal(car, string.Join(",", hook.GetComponent<Hook>().JunkCars.Where(c => c.activeSelf).Select(c => c.name)));
		Assert.Equal(mission, Area.MissionText.text);
		Assert.True(Area.MissionAlert.enabled);
		Assert.Equal(0, Time.timeScale);
		// Whether the mission continues is read from the text. For level 2, "Now Click on Drop..."
		// gives onward false, so the Drop button stays enabled, the vehicle is not set to hited
		// and the cab camera keeps the view.
		bool onward = mission.StartsWith("Now Reach");
		Assert.Equal(!onward, Body.Drop.enabled);
		Assert.Equal(onward, vehicle.GetComponent<CarDriver>().hited);
		Assert.Equal(onward, Area.PlayAreaMenu.enabled && !Area.CabinAlert.enabled);
		Assert.Equal(onward, Find<Camera>("MainCamera").enabled && !CabCamera(3).enabled && !CabCamera(2).enabled);
		// On continuing, the checkpoint after the stop is shown.
		if (onward) Assert.True(Area.LevelPoints[stop].gameObject.activeSelf);
		// On level 2 truck 0 is hidden and the steering wheel is disabled while in the cab.
		if (level == 2) Assert.False(Truck(0).activeSelf || Area.PlayAreaMenu.GetComponent<RCC_MobileButtons>().steeringWheel.enabled);
		Run("click Hook Drop");
		GameObject dropped = GameObject.Find(car);
		// Dropping detaches the car from the hook and gives it a Rigidbody, so it falls under
		// physics.
		Assert.Null(dropped.transform.parent);
		Assert.NotNull(dropped.GetComponent<Rigidbody>());
	}

	[Fact]
	public void LevelTwentyPlaysThroughTheCraneToTheGround()
	{
		Play(20);
		CheckPoints("Truck_4", 22);
		Arrive("Truck_4", "TakeCar");
		// Level 20 picks up at checkpoint 22, drives 8 more and parks, then must drop the car on
		// the ground. ParkingPlace only moves from 20 to 21 once the car touches Ground, which
		// also freezes the car and disables its JunkCar script.
		Run("trigger Hook Car2", "click MainCamera CloseMission");
		CheckPoints("Truck_4", 8);
		Arrive("Truck_4", "ParkPlace");
		Assert.Equal("Now Drop the Car on the Ground !", Area.MissionText.text);
		Assert.True(Body.Drop.enabled && Area.CabinAlert.enabled && CabCamera(3).enabled);
		Assert.Equal(20, PlayerPrefs.GetInt("ParkingPlace"));
		Run("click MainCamera CloseMission", "click Hook Drop", "collide CraneCar3 Ground");
		Assert.Equal(21, PlayerPrefs.GetInt("ParkingPlace"));
		Assert.True(GameObject.Find("CraneCar3").GetComponent<Rigidbody>().isKinematic);
		Assert.False(GameObject.Find("CraneCar3").GetComponent<JunkCar>().enabled);
	}

	// level, whether the pick-up comes first, the hook's tag, the junk car, what it lands on, whether that completes the level
	[Theory]
	[InlineData(2, true, "Car1", "CraneCar1", "Ground", true)]
	[InlineData(5, false, "", "CraneCar2", "UserTruck", true)]
	[InlineData(8, false, "", "CraneCar3", "JunkBox", true)]
	[InlineData(5, false, "", "CraneCar2", "Ground", false)]
	public void WhereTheJunkCarLandsCompletesOrFailsTheLevel(int level, bool pickUp, string tag, string car, string landing, bool completes)
	{
		Play(level);
		// Only level 2 needs a pick-up first. Its hook tag is empty in the other rows because the
		// car is already held.
		if (pickUp) Run("ground Truck_1 TakeCar", "wait 0.02", "trigger Hook " + tag);
		Run("click Hook Drop", "collide " + car + " " + landing);
		// Completion advances ParkingPlace to level + 1. A wrong landing, such as level 5 on
		// Ground, leaves it at 5 and shows the crash screen.
		Assert.Equal(completes ? level + 1 : level, PlayerPrefs.GetInt("ParkingPlace"));
		Assert.Equal(!completes, Area.Crashed.enabled);
	}

	[Fact]
	public void AtLevelTenTheJunkCarLoadsOntoTheTruck()
	{
		Play(10);
		CheckPoints("Truck_1", 24);
		Arrive("Truck_1", "TakeCar");
		// The final 0.02 s wait lets the loading complete before the checks.
		Run("trigger Hook Car2", "click Hook Drop", "collide CraneCar3 UserTruck", "wait 0.02");
		Assert.True(Truck(0).GetComponent<Truck_1>().JunkCars[2].activeSelf);
		Assert.True(Truck(0).GetComponent<CarDriver>().hited);
		Assert.False(Truck(0).GetComponent<Rigidbody>().isKinematic);
		Assert.False(Truck(3).activeSelf);
		Assert.True(Find<Camera>("MainCamera").enabled && Area.PlayAreaMenu.enabled);
		Assert.Equal("Now Reach to the Yard !", Area.MissionText.text);
		Assert.True(Area.LevelPoints[24].gameObject.activeSelf);
		// GameObject.Find returns null here, so CraneCar3 is no longer an active object once its
		// copy on the truck is shown. ParkingPlace stays 10 because the level goes on to the yard.
		Assert.Null(GameObject.Find("CraneCar3"));
		Assert.Equal(10, PlayerPrefs.GetInt("ParkingPlace"));
	}

	[Fact]
	public void ParkingCompletesTheLevelAndCountsUpItsFigures()
	{
		Play(3);
		// Waiting 30.02 s makes the clock read 30 s at parking. The expected figures (best time,
		// high score, three stars, unlock and ParkingPlace both 4) are those of a first completion
		// of level 3.
		Run("wait 30.02");
		Arrive("Truck_2", "ParkPlace");
		Run("wait 2");
		Assert.Equal(30, Area.TimeS);
		Assert.Equal(30, PlayerPrefs.GetInt("BestTime3"));
		Assert.Equal(68353, PlayerPrefs.GetInt("HighScore3"));
		Assert.Equal(3, PlayerPrefs.GetInt("StarScore3"));
		Assert.Equal(4, PlayerPrefs.GetInt("unlockLevel"));
		Assert.Equal(4, PlayerPrefs.GetInt("ParkingPlace"));
		Assert.Equal(8, Find<CarCamera>("MainCamera").height);
		Assert.Contains("ads: interstitial shown", Printed);
		Assert.True(Find<GameOver>("MainCamera").levelcompleted.enabled);
		// The star sound is polled over ten seconds because the result screen counts up before it
		// plays.
		Assert.True(Heard(Sound.StarSound, 10));
		GameOver result = Find<GameOver>("MainCamera");
		Assert.Equal("00:30", result.YourTime.text);
		Assert.Equal("00:30", result.BestTime.text);
		Assert.Equal("02:12", result.TargetTime.text);
		Assert.Equal("68353", result.HighScore.text);
		// The star texture shown must be the very instance at index 2 of starsT, checked by
		// reference.
		Assert.Same(result.starsT[2], result.stars.texture);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Find<CarCamera>("MainCamera").enabled);
	}

	[Fact]
	public void StarsBestTimeAndHighScoreKeepTheBestOfEachPlay()
	{
		Play(3);
		PlayerPrefs.SetInt("unlockLevel", 10);
		// Each row holds TimeS, ScoreL, expected Stars, BestTime3, HighScore3 and StarScore3. The
		// second play (150 s, score 2) earns one star yet keeps 100, 47906 and 2 from the first.
		// The third (90 s) beats all of them.
		int[,] plays = { { 100, 164, 2, 100, 47906, 2 }, { 150, 2, 1, 100, 47906, 2 }, { 90, 174, 3, 90, 50827, 3 } };
		for (int play = 0; play < 3; play++)
		{
			Area.TimeS = plays[play, 0];
			Area.ScoreL = plays[play, 1];
			Arrive("Truck_2", "ParkPlace");
			Assert.Equal(plays[play, 2], PlayerPrefs.GetInt("Stars"));
			Assert.Equal(plays[play, 3], PlayerPrefs.GetInt("BestTime3"));
			Assert.Equal(plays[play, 4], PlayerPrefs.GetInt("HighScore3"));
			Assert.Equal(plays[play, 5], PlayerPrefs.GetInt("StarScore3"));
			// unlockLevel was set to 10, so completing level 3 must not lower it.
			Assert.Equal(10, PlayerPrefs.GetInt("unlockLevel"));
			Replay(3);
		}
		Replay(40);
		PlayerPrefs.SetInt("unlockLevel", 40);
		// Calling gameover on level 40 with unlockLevel 40 must leave both ParkingPlace and
		// unlockLevel at 40.
		Find<GameOver>("MainCamera").gameover();
		Assert.Equal(40, PlayerPrefs.GetInt("ParkingPlace"));
		Assert.Equal(40, PlayerPrefs.GetInt("unlockLevel"));
	}

	[Fact]
	public void StarSoundFollowsTheSoundEffectsSetting()
	{
		// The splash click is made before Play, so the muted setting is in place when level 3
		// loads and the star sound is never heard.
		Run("click Splash musicOnOff1");
		Play(3);
		Arrive("Truck_2", "ParkPlace");
		Assert.False(Heard(Sound.StarSound, 4));
		// These two clicks turn sound effects back on before the replay, after which the star
		// sound is heard.
		Run("click MainCamera musicOnOff1", "click MainCamera musicOnOff");
		Replay(3);
		Arrive("Truck_2", "ParkPlace");
		Assert.True(Heard(Sound.StarSound, 4));
	}
}
