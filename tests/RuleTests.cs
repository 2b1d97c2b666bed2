/*
 * Checks game rules over many preset states: prices and level gates in the shop, locked cars, goal
 * choice, levelling up at the tenth stage, turbo on the third pack, the per-map timer, and which
 * crash counter a collision raises. Most tests loop over cases and reload a level with chosen
 * prefs for each one, so each case starts from its own saved state. They then compare prefs,
 * static counters or drawn output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void Prices_and_level_requirements()
	{
		// Each case is the button message, the pref it unlocks, the currency pref, the price and
		// the ExperirnceLevel required.
		var cases = new[] {
			("Unlock2", "UnlockScene2", "TotalCoins", 50000, 7), ("Unlock3", "UnlockScene3", "TotalCoins", 100000, 15),
			("Unlock4", "UnlockScene4", "TotalCoins", 150000, 23), ("UnclockCar1Coins", "Car1", "TotalCoins", 10000, 0),
			("UnclockCar2Coins", "Car2", "TotalCoins", 15000, 10), ("UnclockCar2Daimond", "Car2", "TotalDaimonds", 40, 0),
			("UnclockCar3Daimond", "Car3", "TotalDaimonds", 90, 0), ("UnclockCar4Daimond", "Car4", "TotalDaimonds", 180, 0) };
		foreach (var (button, key, money, price, level) in cases)
			foreach (int shortBy in new[] { 0, 1, 2 })
			{
				if (shortBy == 2 && level == 0)
					continue;
				int owned = price - (shortBy == 1 ? 1 : 0);
				Game.Load(0, "FirstTime", 1, money, owned, "ExperirnceLevel", level - (shortBy == 2 ? 1 : 0));
				Game.Find<CanvasButtons>().gameObject.SendMessage(button);
				// A purchase sets the key to 1 and leaves 0 money; a refusal leaves the key 0 and
				// the money as it was, e.g. Unlock3 with 99999 coins keeps 99999.
				Assert.Equal(shortBy == 0 ? 1 : 0, Game.Pref(key));
				Assert.Equal(shortBy == 0 ? 0 : owned, Game.Pref(money));
			}
	}

	[Fact]
	public void Locked_cars_do_not_start_and_a_bought_fifth_car_does()
	{
		for (int car = 1; car <= 4; car++)
		{
			// Each car in turn is locked while the others are owned; choosing it must keep the
			// menu, level 0, loaded.
			Game.Load(0, "Car1", 1, "Car2", 1, "Car3", 1, "Car4", 1, "Car" + car, 0);
			Game.Tap("playBtn");
			Game.Run("press playScene1", "page " + car, "press PlayCar", "wait 1");
			Assert.Equal(0, Application.loadedLevel);
		}
		// With only Car4 owned, page 4 starts level 1 and saves EnableCar as 4.
		Game.Load(0, "Car4", 1);
		Game.Tap("playBtn");
		Game.Run("press playScene1", "page 4", "press PlayCar", "wait 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(4, Game.Pref("EnableCar"));
	}

	[Fact]
	public void Goal_choice_skips_stages_done_at_this_level()
	{
		foreach (int[] open in new[] { new[] { 3, 5 }, new[] { 0, 3, 9 } })
			for (int run = 0; run < 10; run++)
			{
				// At ExperirnceLevel 2 every stage except the open ones is marked done, and the
				// 1stage5 key from level 1 must not block stage 5; each set is tried ten times.
				Game.Load(5, Enumerable.Range(0, 10).Where(n => !open.Contains(n)).SelectMany(n => new object[] { "2stage" + n, 1 }).Concat(new object[] { "ExperirnceLevel", 2, "1stage5", 1 }).ToArray());
				// A fresh gamemanager chooses the goal during its first frame.
				new GameObject("Car", typeof(gamemanager));
				Player.Frame();
				Assert.Contains((int)gamemanager.stageLevel, open);
			}
	}

	[Fact]
	public void Goal_accomplished_at_the_tenth_stage_raises_the_level()
	{
		foreach (int stage in new[] { 9, 10 })
		{
			Game.Load(1, "ExperirnceLevel", 1, "TotalDaimonds", 5, "stage", stage);
			Game.Quiet();
			// Every counter is set to 100000 so that any goal is met at once.
			powerUpsTrigger.bigCoinsInc = powerUpsTrigger.coinsInc = powerUpsTrigger.turboInc = powerUpsTrigger.distanceCovered = 100000;
			powerUpsTrigger.truckHitCars = powerUpsTrigger.turboCounter = powerUpsTrigger.truchHitPolice = 100000;
			powerUpsTrigger.truckCounter = powerUpsTrigger.policeCar = powerUpsTrigger.shieldInc = 100000;
			Game.Run("wait 0.1");
			// From stage 9 the counter moves to 10 with no reward; from 10 it resets to 0, raises
			// level 1 to 2, adds 2 diamonds (5 to 7) and reports the level 2 achievement.
			Assert.Equal(stage == 9 ? 10 : 0, Game.Pref("stage"));
			Assert.Equal(stage == 9 ? 1 : 2, Game.Pref("ExperirnceLevel"));
			Assert.Equal(stage == 9 ? 5 : 7, Game.Pref("TotalDaimonds"));
			Assert.Equal(stage == 10, Game.Printed.Contains("achievement ACHIEVEMENT_ID_LEVEL_2 100"));
		}
	}

	[Fact]
	public void Turbo_fires_on_the_third_pack_only()
	{
		Game.Load(1);
		Game.Quiet();
		Transform turbo = Game.Find<InstantiatePowerUps>().turbo;
		// Two packs raise turboCount to 2 without firing the turbo.
		Game.Place(turbo, 20);
		Game.Place(turbo, 30);
		Game.Run("wait 1.5");
		var car = Game.Car.GetComponent<PlayerControll>();
		Assert.Equal(2, powerUpsTrigger.turboCount);
		Assert.False(powerUpsTrigger.turbo || car.speed > 56 || Game.Drawn("texture turboBlue"));
		// The third pack fires the turbo at speed 75 with its effects; after 10 s it ends, speed
		// settles near 55 and the count resets to 0.
		Game.Place(turbo, Game.Car.transform.position.z + 15);
		Game.Run("wait 0.5");
		Assert.True(powerUpsTrigger.turbo && car.speed == 75 && Game.Shown("cameraTurboFx") && Game.Drawn("texture turboBlue"));
		Game.Run("wait 10");
		Assert.False(powerUpsTrigger.turbo || Game.Shown("turboFx"));
		Assert.InRange(car.speed, 55, 55.5f);
		Assert.Equal(0, powerUpsTrigger.turboCount);
	}

	[Fact]
	public void Map_four_gives_25_seconds_and_the_others_21()
	{
		// Map 3 draws 20'' and map 4 draws 24'' on the first frame, and map 4 shows 24'' again
		// after its first checkpoint.
		Game.Load(3);
		Player.Frame();
		Assert.True(Game.Drawn("textfield timeStyle \"20''\""));
		Game.Load(4);
		Player.Frame();
		Assert.True(Game.Drawn("textfield timeStyle \"24''\""));
		Game.Quiet();
		for (int i = 0; i < 600 && powerUpsTrigger.distanceCovered == 0; i++)
			Player.Frame();
		Player.Frame();
		Assert.True(Game.Drawn("textfield timeStyle \"24''\""));
	}

	[Fact]
	public void Crashes_count_by_power_up_and_police()
	{
		// Each power-up state is tried against an ordinary car and a police car placed at z = 30.
		foreach (string power in new[] { "turbo", "shield", "truck", "none" })
			foreach (bool police in new[] { false, true })
			{
				Game.Load(1);
				Game.Quiet();
				powerUpsTrigger.turbo = power == "turbo";
				powerUpsTrigger.shield = power == "shield";
				powerUpsTrigger.truck = power == "truck";
				Game.Place(Game.TrafficCar(police), 30);
				Game.Run("wait 1.5");
				int[] counts = { powerUpsTrigger.turboInc, powerUpsTrigger.shieldInc, powerUpsTrigger.truckHitCars, powerUpsTrigger.policeCar, powerUpsTrigger.truchHitPolice };
				// hit is the index in counts expected to be 1: turbo 0, shield 1, truck 2 against
				// ordinary cars; against police, 3, or 4 when the truck is on; with no power-up
				// all stay 0 and the hit message is printed instead.
				int hit = power == "none" ? -1 : police ? (power == "truck" ? 4 : 3) : new[] { "turbo", "shield", "truck" }.ToList().IndexOf(power);
				Assert.Equal(Enumerable.Range(0, 5).Select(i => i == hit ? 1 : 0), counts);
				Assert.Equal(power == "none", Game.Printed.Contains("vehicle hit"));
			}
	}
}
