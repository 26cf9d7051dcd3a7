// What the tests share: each starts the Player afresh (engine state is static, so they run one at a time)
// and drives it with the Player's own commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
	private readonly StringWriter output = new StringWriter();

	protected Game()
	{
		// Redirected before Player.Start so the startup logs are kept for Dispose to scan.
		Console.SetOut(output);
		Player.Start();
	}

	protected string Printed { get { return output.ToString(); } }

	// A script that threw is logged, as Unity does; here it fails the test.
	public void Dispose() { Assert.DoesNotContain("Exception: ", Printed); }

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Player.Run(line);
	}

	protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	protected static playarea Area { get { return Find<playarea>("MainCamera"); } }

	protected static GameObject Truck(int index) { return Area.UserTruck[index]; }

	protected static GameObject Named(GameObject within, string name)
	{
		return within.transform.GetComponentsInChildren<Transform>().First(t => t.name == name).gameObject;
	}

	// Through the menu and the loading screen to level select.
	protected static void ToLevelSelect() { Run("click Splash play", "wait 10.2"); }

	// The level, unlocked, started and its mission alert closed.
	protected static void Play(int level)
	{
		ToLevelSelect();
		// Set before the click, since a locked level leaves level select open.
		PlayerPrefs.SetInt("unlockLevel", level);
		Run("click MainCamera Level" + level, "click MainCamera CloseMission");
	}

	// From a level in the play area, straight to another one (as restart does), its mission alert closed.
	protected static void Replay(int level)
	{
		PlayerPrefs.SetInt("ParkingPlace", level);
		// The restart load happens on the next frame, hence the short wait before closing the
		// alert.
		Run("click MainCamera restart", "wait 0.02", "click MainCamera CloseMission");
	}

	protected static void CheckPoints(string vehicle, int count)
	{
		for (int i = 0; i < count; i++) Run("trigger " + vehicle + " CheckP");
	}

	protected static void Arrive(string vehicle, string place) { Run("ground " + vehicle + " " + place, "wait 0.02"); }
}
