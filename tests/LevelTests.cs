/*
 * Checks level select and play by driving the Player with its click, wait, trigger and ground
 * commands, then reading state back from the scene's scripts, PlayerPrefs and the printed log. The
 * tables below give the mission, vehicle and target time for levels 1 to 20, and levels 21 to 40
 * repeat them. One test compares all 40 levels against the tables. The other tests each follow one
 * flow: page sliding, the pausing clock, moving between scenes, retry, steering sensitivity, the
 * controls chooser, alerts and the vehicles' starting state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class LevelTests : Game
{
	/// <summary>
	/// Indexed by the letters of MissionOf, where 'A' gives 0; level 3 reads 'C', so it expects the
	/// third text.
	/// </summary>
	private static readonly string[] Missions = {
		"Drive the Crane to the JunkYard & Take JunkCar into Hook !",
		"Drive the Truck loaded with JunkCar to the Yard !",
		"Drive the Truck and Reach to the Destination Place !",
		"Drive the ForkLift and Reach to the JunkCar !",
		"Drive the Crane loaded with JunkCar and Reach to the Yard !",
		"Drive the Truck loaded with JunkCar & Reach to the Yard !",
		"Drive the Truck to the Yard & Load the Junk Car into it !",
		"Drive the ForkLift loaded with JunkCar and Reach to the Yard !",
		"Drive the ForkLift and Take the JunkCar !" };
	// Per level 1..20, and again for 21..40: the mission (a letter for Missions), vehicle and target time.
	private const string MissionOf = "ABCDEFDECGHACIEADECA";
	/// <summary>
	/// The index into UserTruck of the one vehicle left active for the level.
	/// </summary>
	private static readonly int[] VehicleOf = { 3, 0, 1, 2, 3, 0, 2, 3, 1, 0, 2, 3, 1, 2, 3, 3, 2, 3, 1, 3 };
	/// <summary>
	/// Seconds; the starting score is twice this.
	/// </summary>
	private static readonly int[] TargetOf = { 120, 70, 132, 80, 77, 127, 115, 87, 213, 180, 106, 135, 132, 130, 83, 115, 75, 75, 132, 135 };

	/// <summary>
	/// Name of the junk car that must be active on the level's vehicle once the mission closes,
	/// each level paired with the one 20 higher; "" means none, which matches the empty join when
	/// no car is active.
	/// </summary>
	private static string LoadedCar(int level)
	{
		switch (level)
		{
			case 2: case 22: return "TruckCar1";
			case 6: case 26: return "TruckCar2";
			case 5: case 25: case 18: case 38: return "CraneCar2";
			case 8: case 28: case 15: case 35: return "CraneCar3";
			case 11: case 31: return "ForkLiftCar3";
			default: return "";
		}
	}

	/// <summary>
	/// Two unit quaternions give the same rotation when their dot product is near 1 or −1, since q
	/// and −q agree, hence the absolute value.
	/// </summary>
	private static void Near(Quaternion expected, Quaternion actual)
	{
		Assert.True(System.Math.Abs(expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w) > 0.9999f);
	}

	/// <summary>
	/// There are four pages: three clicks forward reach the last page, which disables Right, and
	/// three clicks back return to the first page, which disables Left again.
	/// </summary>
	[Fact]
	public void LevelSelectUnlocksLevelOneAndSlidesItsPages()
	{
		ToLevelSelect();
		Assert.Equal(1, PlayerPrefs.GetInt("unlockLevel"));
		Assert.False(Area.LockImg[0].enabled);
		Assert.True(Area.LockImg[1].enabled);
		Assert.False(Area.Left.interactable);
		Run("click MainCamera next1");
		Assert.True(Area.Panel1.IsPlaying("Panel1-1") && Area.Panel4.IsPlaying("Panel4-1"));
		Assert.True(Area.Left.interactable);
		Run("click MainCamera next1", "click MainCamera next1");
		Assert.True(Area.Panel2.IsPlaying("Panel2-3"));
		Assert.False(Area.Right.interactable);
		Run("click MainCamera previous1");
		Assert.True(Area.Panel3.IsPlaying("Panel3-4"));
		Assert.True(Area.Right.interactable);
		Run("click MainCamera previous1", "click MainCamera previous1");
		Assert.True(Area.Panel1.IsPlaying("Panel1-6"));
		Assert.False(Area.Left.interactable);
		Run("click MainCamera SelectLevelBackClick", "wait 0.02");
		Assert.Equal("splash", Engine.Scene);
		Assert.NotNull(Find<AudioListener>("forSound"));
	}

	/// <summary>
	/// Each level is first clicked while locked, with the unlock one short, then clicked again once
	/// unlocked, and its setup is checked before the test returns to level select.
	/// </summary>
	[Fact]
	public void EachLevelStartsLockedUntilUnlockedThenSetsItsVehicleMissionAndPlaces()
	{
		ToLevelSelect();
		for (int level = 1; level <= 40; level++)
		{
			int i = (level - 1) % 20;
			// Split gives one more piece than there are matches, so this counts how often the
			// bottom banner has been hidden so far.
			int hidden = Printed.Split("banner Bottom hidden").Length;
			// With the unlock one short, clicking the level must leave level select open; level 1
			// only checks that level select is open.
			PlayerPrefs.SetInt("unlockLevel", level - 1);
			if (level > 1) Run("click MainCamera Level" + level);
			Assert.True(Area.SelectLevel.enabled);
			PlayerPrefs.SetInt("unlockLevel", level);
			Run("click MainCamera Level" + level);
			Assert.Equal(level, PlayerPrefs.GetInt("ParkingPlace"));
			Assert.Equal(VehicleOf[i], PlayerPrefs.GetInt("UserTruck"));
			Assert.Equal(new[] { VehicleOf[i] }, Enumerable.Range(0, 4).Where(t => Truck(t).activeSelf));
			Assert.Same(Truck(VehicleOf[i]).transform, Find<CarCamera>("MainCamera").target);
			Assert.Equal(Missions[MissionOf[i] - 'A'], Area.MissionText.text);
			Assert.Equal(TargetOf[i], Area.targetTime);
			// For level 1, a target of 120 gives a starting score of 240.
			Assert.Equal(2 * TargetOf[i], Area.ScoreL);
			Assert.Same(Area.LevelT[level - 1], Area.LevelImg.texture);
			Assert.Same(Area.MissionT[level - 1], Area.MissionImg.texture);
			Assert.Equal(Area.TruckPos[level - 1], Truck(VehicleOf[i]).transform.position);
			Near(Quaternion.Euler(Area.TruckRot[level - 1]), Truck(VehicleOf[i]).transform.rotation);
			Assert.Equal("Level" + level, Area.LevelPoints[0].parent.name);
			// Only the first of the 30 path points under the level's parent is shown, and of the
			// 40 park places only the level's own.
			Assert.Equal(new[] { 0 }, Enumerable.Range(0, 30).Where(p => Area.LevelPoints[p].gameObject.activeSelf));
			Assert.Equal(new[] { level - 1 }, Enumerable.Range(0, 40).Where(p => Area.ParkObj[p].gameObject.activeSelf));
			// The life bar appears only on levels 1 to 20.
			Assert.Equal(level < 21, Area.LifeBar.activeSelf);
			// Choosing a level hides the bottom banner exactly once.
			Assert.Equal(hidden + 1, Printed.Split("banner Bottom hidden").Length);
			// The game stays paused at timeScale 0 until the mission alert is closed.
			Assert.Equal(0, Time.timeScale);
			Assert.True(Area.MissionAlert.enabled && Area.PlayAreaMenu.enabled && !Area.SelectLevel.enabled);
			Run("click MainCamera CloseMission", "wait 0.12");
			// Joins, with commas, the names of the active junk cars across all four vehicles.
			string loaded = string.Join(",", Area.UserTruck.SelectMany(t => t.transform.GetComponentsInChildren<JunkCar>())
				.Where(c => c.gameObject.activeSelf).Select(c => c.name));
			Assert.Equal(LoadedCar(level), loaded);
			// The third truck body's animation runs exactly when the loaded car is a crane car.
			Assert.Equal(loaded.StartsWith("Crane"), Find<BodyRotation>("MainCamera").SnowPlowTruckBody3.GetComponent<Animation>().isPlaying);
			// Returning to level select prepares the next round of the loop.
			Run("click MainCamera choose_level", "wait 0.02");
		}
	}

	[Fact]
	public void ClockCountsOnlyWhileTheGameRuns()
	{
		ToLevelSelect();
		// Before the alert closes timeScale is 0, so two seconds pass without the clock moving.
		Run("click MainCamera Level1", "wait 2");
		Assert.Equal("00:00", Area.Timer.text);
		Run("click MainCamera CloseMission");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Area.MissionAlert.enabled);
		Run("wait 3.02");
		Assert.Equal("00:03", Area.Timer.text);
		// Level 1's score starts at 2 × 120 = 240 and has lost one point for each of the 3
		// seconds.
		Assert.Equal(237, Area.ScoreL);
		// Pausing freezes the clock through 5 seconds; after resuming, one more second shows
		// 00:04.
		Run("click MainCamera pause", "wait 5");
		Assert.Equal("00:03", Area.Timer.text);
		Assert.True(Area.Pause_Alert.enabled);
		Run("click MainCamera Resume", "wait 1.02");
		Assert.False(Area.Pause_Alert.enabled);
		Assert.Equal("00:04", Area.Timer.text);
	}

	[Fact]
	public void RestartHomeAndChooseLevelMoveBetweenScenesWithTheListener()
	{
		Play(3);
		// Restart reloads the level with a zeroed clock. The audio listener is then on the play
		// area's camera rather than on the sound object, which gets it back with the menu.
		Run("wait 2", "click MainCamera restart", "wait 0.02");
		Assert.Equal(0, Area.TimeS);
		Assert.Equal(Missions[2], Area.MissionText.text);
		Assert.NotNull(Find<AudioListener>("MainCamera"));
		Assert.Null(Find<AudioListener>("forSound"));
		Run("click MainCamera choose_level", "wait 0.02");
		Assert.True(Area.SelectLevel.enabled);
		// Home prints the interstitial and shows the banner at once, but the scene changes only
		// after a further frame is run, hence the wait.
		Run("click MainCamera home");
		Assert.EndsWith("ads: banner Bottom shown", Printed.Trim());
		Assert.Contains("HandleInterstitialOpened", Printed);
		Run("wait 0.02");
		Assert.Equal("splash", Engine.Scene);
		Assert.NotNull(Find<AudioListener>("forSound"));
	}

	[Fact]
	public void RetryReplaysTheLevelJustCompletedAndLevelFortyItself()
	{
		Play(3);
		Arrive("Truck_2", "ParkPlace");
		// Reaching the park place on level 3 saves the next level, 4, and retry steps back to 3.
		Assert.Equal(4, PlayerPrefs.GetInt("ParkingPlace"));
		Run("click MainCamera RetryClick", "wait 0.02");
		Assert.Equal(3, PlayerPrefs.GetInt("ParkingPlace"));
		Assert.Equal(Missions[2], Area.MissionText.text);
		Run("click MainCamera choose_level", "wait 0.02");
		// Retry on level 40, the last level, replays 40 itself, with its vehicle at index 3.
		Play(40);
		Run("click MainCamera RetryClick", "wait 0.02");
		Assert.Equal(40, PlayerPrefs.GetInt("ParkingPlace"));
		Assert.True(Truck(3).activeSelf);
	}

	[Fact]
	public void FirstPlayLightsSevenSensitivityBarsAndArrowsSteer()
	{
		ToLevelSelect();
		// Sensitivity defaults to 6 and lights bars 0 to 6, seven in all. The steer angle is 31
		// plus the sensitivity: 6 gives 37, 7 gives 38, 9 gives 40 and 0 gives 31.
		Assert.Equal(6, PlayerPrefs.GetInt("Sensivity"));
		Assert.Equal(7, Area.SensivityR.Count(r => r.texture == Area.SensivityOnT));
		Assert.Equal(37, Truck(0).GetComponent<RCC_CarControllerV3>().steerAngle);
		Play(3);
		// The sensitivity alert pauses the game and closing it resumes play. One step up from 6
		// gives 7, which lights bar 7 and sets the angle to 38, while the high-speed angle stays
		// 15.
		Run("click MainCamera sensitivity");
		Assert.True(Area.Sensitivity_Alert.enabled);
		Assert.Equal(0, Time.timeScale);
		Run("click MainCamera RightClickSensivity", "click MainCamera close");
		RCC_CarControllerV3 controller = Truck(1).GetComponent<RCC_CarControllerV3>();
		Assert.Equal(7, PlayerPrefs.GetInt("Sensivity"));
		Assert.Same(Area.SensivityOnT, Area.SensivityR[7].texture);
		Assert.Equal(38, controller.steerAngle);
		Assert.Equal(15, controller.highspeedsteerAngle);
		Assert.False(Area.Sensitivity_Alert.enabled);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SensitivityStaysWithinItsBarsAndIsRestored()
	{
		ToLevelSelect();
		// Four clicks up from 6 stop at 9, the top. Ten clicks down stop at 0, which still lights
		// one bar, so the lit bars always number the sensitivity plus 1.
		for (int i = 0; i < 4; i++) Run("click MainCamera RightClickSensivity");
		Assert.Equal(9, PlayerPrefs.GetInt("Sensivity"));
		Assert.Equal(40, Truck(0).GetComponent<RCC_CarControllerV3>().steerAngle);
		for (int i = 0; i < 10; i++) Run("click MainCamera LeftClickSensivity");
		Assert.Equal(0, PlayerPrefs.GetInt("Sensivity"));
		Assert.Equal(31, Truck(0).GetComponent<RCC_CarControllerV3>().steerAngle);
		Assert.Equal(1, Area.SensivityR.Count(r => r.texture == Area.SensivityOnT));
		// After choosing a level again, the saved sensitivity of 1 is applied again: two bars and
		// an angle of 31 + 1 = 32.
		Run("click MainCamera RightClickSensivity", "click MainCamera choose_level", "wait 0.12");
		Assert.Equal(2, Area.SensivityR.Count(r => r.texture == Area.SensivityOnT));
		Assert.Equal(32, Truck(0).GetComponent<RCC_CarControllerV3>().steerAngle);
	}

	[Fact]
	public void ControlsChooserSavesAndShowsTheControls()
	{
		ToLevelSelect();
		Assert.True(Area.SteeringImg.enabled && !Area.LeftImg.enabled);
		// Controller is saved as 2 for buttons, 1 for tilt and 0 for the steering wheel. The
		// chosen option's button shows texture 0, an unchosen one shows texture 1, and only the
		// matching on-screen controls are enabled, with none for tilt.
		Run("click MainCamera button");
		Assert.Equal(2, PlayerPrefs.GetInt("Controller"));
		Assert.True(Area.LeftImg.enabled && Area.RightImg.enabled && !Area.SteeringImg.enabled);
		Assert.Same(Area.ButtonT[0], Area.ButtonB.texture);
		Assert.Same(Area.SteeringT[1], Area.SteeringB.texture);
		Run("click MainCamera tile");
		Assert.Equal(1, PlayerPrefs.GetInt("Controller"));
		Assert.False(Area.LeftImg.enabled || Area.RightImg.enabled || Area.SteeringImg.enabled);
		Assert.Same(Area.TiltT[0], Area.TiltB.texture);
		Run("click MainCamera stearing");
		Assert.Equal(0, PlayerPrefs.GetInt("Controller"));
		Assert.True(Area.SteeringImg.enabled && !Area.RightImg.enabled);
		Assert.Same(Area.SteeringT[0], Area.SteeringB.texture);
		Assert.Same(Area.ButtonT[1], Area.ButtonB.texture);
	}

	/// <summary>
	/// Opening either alert closes the other, and closeall closes both.
	/// </summary>
	[Fact]
	public void SoundAndRateAlertsShowOneAtATime()
	{
		ToLevelSelect();
		Run("click MainCamera sound");
		Assert.True(Area.Sound_Alert.enabled && !Area.RateUs_Alert.enabled);
		Run("click MainCamera rateus");
		Assert.True(Area.RateUs_Alert.enabled && !Area.Sound_Alert.enabled);
		Run("click MainCamera closeall");
		Assert.False(Area.RateUs_Alert.enabled || Area.Sound_Alert.enabled);
	}

	[Fact]
	public void VehiclesStartInNeutralWithJunkCarsHiddenAndControlsWired()
	{
		// Before any level starts, every vehicle is in neutral with its own camera off and every
		// junk car hidden.
		ToLevelSelect();
		foreach (GameObject truck in Area.UserTruck)
		{
			Assert.True(truck.GetComponent<RCC_CarControllerV3>().NGear);
			Assert.False(truck.transform.GetComponentInChildren<Camera>().enabled);
		}
		Assert.All(Area.UserTruck.SelectMany(t => t.transform.GetComponentsInChildren<JunkCar>()), c => Assert.False(c.gameObject.activeSelf));
		Play(3);
		RCC_CarControllerV3 controller = Truck(1).GetComponent<RCC_CarControllerV3>();
		// The engine is still off 0.96 s after the mission closes and running by 1.02 s.
		Run("wait 0.96");
		Assert.False(controller.engineRunning);
		Run("wait 0.06");
		Assert.True(controller.engineRunning);
		WheelCollider collider = Named(Truck(1), "ColliderFL").GetComponent<WheelCollider>();
		// The FL wheel model copies its collider's steer angle. 10 rpm is 60 degrees a second, so
		// 0.02 s of it gives the expected 1.2-degree turn.
		collider.steerAngle = 20;
		collider.rpm = 10;
		Run("wait 0.02");
		WheelAlignment wheel = Named(Truck(1), "FL").GetComponent<WheelAlignment>();
		Near(Quaternion.Euler(0, 20, 0), wheel.transform.rotation);
		Assert.Equal(1.2f, wheel.rotationValue, 4);
		EventTriggerSetUp controls = Find<EventTriggerSetUp>("MainCamera");
		// Each of the four control elements gets a pointer-down trigger and then a pointer-up one,
		// in that order.
		foreach (var element in new[] { controls.UI_Element, controls.UI_Element1, controls.UI_Element2, controls.UI_Element3 })
			Assert.Equal(new[] { EventTriggerType.PointerDown, EventTriggerType.PointerUp },
				element.GetComponent<EventTrigger>().triggers.Select(t => t.eventID));
	}
}
