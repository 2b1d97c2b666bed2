/*
 * Drives the racing levels frame by frame and checks steering, traffic, crashes, pickups,
 * checkpoints, goals, time-outs, pausing and the HUD. Each test loads a level through Game, often
 * silences it with Game.Quiet, and advances time with Game.Run waits or Player.Frame loops. It
 * then asserts on static state in powerUpsTrigger, gamemanager and PlayerControll, on saved prefs,
 * or on what was drawn or printed. Loops that wait for an event are capped by a frame count, so a
 * missing event ends in a failed assertion rather than a hang.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	/// <summary>
	/// Lateral position of the player car; traffic lanes sit at x = -4, 0 and 4, so the ranges
	/// below accept a car near one lane.
	/// </summary>
	static float CarX { get { return Game.Car.transform.position.x; } }

	[Fact]
	public void J13_Drive()
	{
		Game.Load(1);
		Game.Quiet();
		Game.Run("wait 2.5");
		var car = Game.Car.GetComponent<PlayerControll>();
		// After 2.5 seconds the car must be at speed 55 or more and past z = 60.
		Assert.True(car.speed >= 55 && Game.Car.transform.position.z > 60);
		// Engine pitch follows speed: at speed 55 it is 1 + 55/75 ≈ 1.733, compared to three
		// decimal places.
		Assert.Equal(1 + car.speed / 75, car.camera.GetComponent<AudioSource>().pitch, 3);
		Game.Run("swipe right", "wait 1");
		Assert.InRange(CarX, 3, 5);
		// A second right swipe from the right lane leaves the car there, so lane changes stop at
		// the edge.
		Game.Run("swipe right", "wait 1");
		Assert.InRange(CarX, 3, 5);
		// Two left swipes carry the car from the right lane across the middle to the left lane.
		Game.Run("swipe left", "swipe left", "wait 1.5");
		Assert.InRange(CarX, -5, -3);
		Assert.Equal(0, Game.Pref("Skid"));
		// Runs up to 2000 frames until the Skid pref turns nonzero; the waypoint check then pins
		// where that happens to waypoints 144–150.
		for (int i = 0; i < 2000 && Game.Pref("Skid") == 0; i++)
			Player.Frame();
		Assert.InRange(PlayerControll.currentWaypoint, 144, 150);
	}

	[Fact]
	public void J14_Traffic()
	{
		Game.Load(1);
		float coins = gamemanager.coins;
		var cars = Object.FindObjectsOfType(typeof(AlwaysForward)).Cast<AlwaysForward>().ToList();
		// One traffic car starts in each lane, and only the car heading for x = -4 is reversed.
		Assert.Equal(new float[] { -4, 0, 4 }, cars.Select(c => c.targetx).OrderBy(x => x));
		Assert.All(cars, c => Assert.True(c.transform.position.z >= 100 && c.reverse == (c.targetx == -4)));
		var names = new HashSet<string>();
		// Names of all AlwaysForward objects are gathered over 500 frames, so both the ordinary
		// and the police prefabs must spawn.
		for (int i = 0; i < 500; i++, Player.Frame())
			names.UnionWith(Object.FindObjectsOfType(typeof(AlwaysForward)).Select(c => c.name));
		Assert.Contains("traf_police(Clone)", names);
		Assert.Contains("traf_car(Clone)", names);
		Assert.True(gamemanager.coins > coins);
		// A non-police car placed in lane 4 at z = 10 × (current waypoint − 13), behind the player
		// (waypoint 20 gives z = 70), must be destroyed within 0.1 s; a destroyed object converts
		// to false.
		GameObject behind = Game.Place(Game.TrafficCar(false), 10 * (PlayerControll.currentWaypoint - 13), 4);
		Game.Run("wait 0.1");
		Assert.False(behind);
	}

	[Fact]
	public void J15_Crash()
	{
		Game.Load(1);
		Game.Quiet();
		// A non-police car at z = 30 is driven into; the loop waits up to 100 frames for the hit
		// message.
		GameObject other = Game.Place(Game.TrafficCar(false), 30);
		for (int i = 0; i < 100 && !Game.Printed.Contains("vehicle hit"); i++)
			Player.Frame();
		// An unshielded hit drops speed to 15 and attaches a collision particle to the other car.
		Assert.Equal(15, Game.Car.GetComponent<PlayerControll>().speed);
		Assert.NotNull(other.transform.FindChild("collidepartice(Clone)"));
		// With the shield on, a hit in the right lane throws the other car upward, counts once in
		// shieldInc, and the car is gone three seconds later.
		powerUpsTrigger.shield = true;
		Game.Run("swipe right");
		other = Game.Place(Game.TrafficCar(false), Game.Car.transform.position.z + 20, 4);
		Game.Run("wait 1");
		Assert.True(other.transform.position.y > 1);
		Assert.Equal(1, powerUpsTrigger.shieldInc);
		Game.Run("wait 3");
		Assert.False(other);
	}

	[Fact]
	public void J16_PowerUpsAppear()
	{
		Game.Load(1);
		// Each distinct spawned power-up or non-traffic mover is checked once, when first seen:
		// more than 50 units ahead of the car and in a lane.
		var seen = new HashSet<Component>();
		for (int i = 0; i < 640; i++, Player.Frame())
			foreach (Component p in Object.FindObjectsOfType(typeof(powerUpsScript)).Concat(Object.FindObjectsOfType(typeof(AlwaysForward))))
				if (!p.name.StartsWith("traf") && seen.Add(p))
				{
					Assert.True(p.transform.position.z > Game.Car.transform.position.z + 50);
					Assert.Contains(p.transform.position.x, new float[] { -4, 0, 4 });
				}
		var names = new HashSet<string>(seen.Select(p => p.name));
		Assert.Superset(new HashSet<string> { "magnet(Clone)", "turbo(Clone)", "shield(Clone)", "bon_bigfoot(Clone)" }, names);
		Assert.True(names.Contains("money(Clone)") || names.Contains("BigCoins(Clone)"));
		// Exactly three turbo packs spawn within the 640 frames.
		Assert.Equal(3, seen.Count(p => p.name == "turbo(Clone)"));
		// Remaining power-ups may lag the player by at most 3 waypoints.
		Assert.All(Object.FindObjectsOfType(typeof(powerUpsScript)), p => Assert.True(((powerUpsScript)p).currentWaypoint + 3 >= PlayerControll.currentWaypoint));
	}

	[Fact]
	public void J17_Pickups()
	{
		Game.Load(1, "EnableCar", 3);
		Game.Quiet();
		var spawner = Game.Find<InstantiatePowerUps>();
		// Pickups come from the spawner's own prefabs, laid 5 units apart from z = 10 to 30.
		Game.Place(spawner.coins[0], 10);
		Game.Place(spawner.coins[1], 15);
		Game.Place(spawner.magnet, 20);
		Game.Place(spawner.shield, 25);
		Game.Place(spawner.truckPower[0], 30);
		Game.Run("wait 2");
		// coins[0] counts as a coin and coins[1] as a big coin.
		Assert.Equal(1, powerUpsTrigger.coinsInc);
		Assert.Equal(1, powerUpsTrigger.bigCoinsInc);
		Assert.True(powerUpsTrigger.magnet && powerUpsTrigger.shield && powerUpsTrigger.truck);
		Assert.True(Game.Shown("magnetFx") && Game.Shown("sheildFx"));
		var blink = Game.Car.GetComponent<BlinkStartScript>();
		Assert.True(blink.enabled);
		// At 7 s in total the magnet and shield have ended but the truck and its bigFootCar model
		// remain; by 18 s the truck and blinking end and playerCar3, from EnableCar 3, returns.
		Game.Run("wait 5");
		Assert.False(powerUpsTrigger.magnet || powerUpsTrigger.shield || Game.Shown("magnetFx"));
		Assert.True(powerUpsTrigger.truck);
		Assert.Equal("bigFootCar", Host.ModelsShown(Game.Car));
		Game.Run("wait 11");
		Assert.False(powerUpsTrigger.truck || blink.enabled);
		Assert.Equal("playerCar3", Host.ModelsShown(Game.Car));
	}

	[Fact]
	public void J18_Checkpoints()
	{
		Game.Load(1);
		Game.Quiet();
		// Waits up to 600 frames for the first checkpoint, which sets the distance to 200.
		for (int i = 0; i < 600 && powerUpsTrigger.distanceCovered == 0; i++)
			Player.Frame();
		Assert.Equal(200, powerUpsTrigger.distanceCovered);
		GameObject text = GameObject.Find("DistanceCovered(Clone)");
		Assert.Equal("200", text.GetComponent<TextMesh>().text);
		float y = text.transform.position.y;
		// One frame after the checkpoint the timer reads 20''; the floating distance text rises
		// and is destroyed within about 5 seconds.
		Player.Frame();
		Assert.True(Game.Drawn("textfield timeStyle \"20''\""));
		Game.Run("wait 1");
		Assert.True(text.transform.position.y > y);
		Game.Run("wait 4.1");
		Assert.False(text);
	}

	[Fact]
	public void J19_Goals()
	{
		// Marks every level 0 stage done except stage 3 and sets the stage counter to 4, so the
		// chosen goal is cover distance with a target of 600.
		Game.Load(1, Enumerable.Range(0, 10).Where(n => n != 3).SelectMany(n => new object[] { "0stage" + n, 1 }).Concat(new object[] { "stage", 4 }).ToArray());
		Assert.Equal(gamemanager.enStageLevel.coverDistance, gamemanager.stageLevel);
		Assert.True(Game.Drawn("\"Cover Distance\"") && Game.Drawn("\"0 / 600\""));
		// Reaching 600 marks stage 3 done, moves the stage counter from 4 to 5 and leaves
		// ExperirnceLevel at 0.
		powerUpsTrigger.distanceCovered = 600;
		Player.Frame();
		Assert.True(Game.Drawn("\"Goal Accomplished\""));
		Assert.Equal(1, Game.Pref("0stage3"));
		Assert.Equal(5, Game.Pref("stage"));
		Assert.Equal(0, Game.Pref("ExperirnceLevel"));
	}

	[Fact]
	public void J20_TimeOut()
	{
		Game.Load(1, "TotalCoins", 100);
		// Disabling the spawner keeps pickups away, so the run's coins stay at the preset 7.
		Game.Find<InstantiatePowerUps>().enabled = false;
		powerUpsTrigger.coinsInc = 7;
		// Runs until the game fails on time, at most 3000 frames; the 7 coins are added once (100
		// + 7 = 107) and are not added again during the next 12 seconds.
		for (int i = 0; i < 3000 && !gamemanager.gamefailed; i++)
			Player.Frame();
		Assert.Equal(107, Game.Pref("TotalCoins"));
		Assert.False(GUIManagerScript.showUI);
		Game.Run("wait 12");
		Assert.Equal(107, Game.Pref("TotalCoins"));
		// After the delay the car is frozen, the UI returns with an interstitial, and the coins,
		// the 200 m distance, and the home and restart buttons are drawn.
		Assert.True(Game.Car.GetComponent<Rigidbody>().isKinematic && GUIManagerScript.showUI);
		Assert.Contains("ad adbuddiz interstitial", Game.Printed);
		Assert.True(Game.Drawn("label coinStyle \" 7\"") && Game.Drawn("label coinStyle \" 200 m\""));
		Assert.True(Game.Drawn("button homeBtn") && Game.Drawn("button restartBtn"));
	}

	[Fact]
	public void J21_Pause()
	{
		Game.Load(2);
		Game.Quiet();
		Game.Run("wait 1");
		// Pausing stops time and shows a banner and an interstitial; the car's z must not change
		// while paused.
		Game.Tap("pauseBtnTex");
		Assert.True(Time.timeScale == 0 && gamemanager.gamepaused);
		Assert.Contains("ad banner shown\nad heyzap interstitial", Game.Printed);
		float z = Game.Car.transform.position.z;
		Game.Run("wait 1");
		Assert.Equal(z, Game.Car.transform.position.z);
		Game.Tap("resumeBtn");
		Assert.True(Time.timeScale == 1 && !gamemanager.gamepaused);
		// The back action toggles pause; from the paused menu, restart reloads level 2 unpaused
		// and home goes to level 0.
		Game.Run("back");
		Assert.True(gamemanager.gamepaused);
		Game.Run("back");
		Assert.False(gamemanager.gamepaused);
		Game.Run("wait 1", "back");
		Game.Tap("restartBtn");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Time.timeSinceLevelLoad < 0.1f && !gamemanager.gamepaused);
		Game.Run("back");
		Game.Tap("homeBtn");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void J22_Hud()
	{
		Game.Load(1);
		// HUD values are set directly and drawn on the next frame.
		powerUpsTrigger.coinsInc = 5;
		powerUpsTrigger.distanceCovered = 400;
		powerUpsTrigger.turboCount = 2;
		Player.Frame();
		Assert.True(Game.Drawn("textfield coinStyle \"5\"") && Game.Drawn("textfield distanceStyle \"400+\""));
		Assert.True(Game.Drawn("textfield timeStyle \"20''\"") && Game.Drawn("texture timeBlue"));
		// Three turbo slots are drawn: turboCount lit and the rest unlit, here 2 and 1.
		Assert.Equal(2, Player.screen.Count(l => l.StartsWith("texture turboOn")));
		Assert.Equal(1, Player.screen.Count(l => l.StartsWith("texture turboOff")));
	}

	[Fact]
	public void J23_Scenery()
	{
		// soundOff = 1 must mute AudioListener.volume and disable the camera's listener.
		Game.Load(1, "soundOff", 1);
		Game.Quiet();
		Assert.Equal(0, AudioListener.volume);
		Assert.False(GameObject.Find("Camera").GetComponent<AudioListener>().enabled);
		Material road = GameObject.Find("road").renderer.materials[0];
		// The road texture offset is reset to zero within 0.04 s, and a barely moving traffic car
		// still turns its first wheel.
		road.mainTextureOffset = new Vector2(0.5f, 0.5f);
		GameObject traffic = Game.Place(Game.TrafficCar(false), 500);
		traffic.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0.1f);
		Game.Run("wait 0.04");
		Assert.Equal(Vector2.zero, road.mainTextureOffset);
		Assert.NotEqual(0, traffic.transform.FindChild("wheels").GetChild(0).localRotation.x);
	}
}
