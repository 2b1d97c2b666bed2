/*
 * Builds every level's objects in code and lists the builders in the order levels are loaded. Each
 * object comes from one helper that creates it with its components, parents it and then sets its
 * position relative to that parent. Smaller helpers stack on it to build UI pages, snapping scroll
 * views, inactive templates and sphere colliders. The menu builder wires its buttons, scroll views
 * and show room into the menu scripts' fields. The race builder lays waypoints along a closed
 * circuit, makes the traffic and pickup templates, then builds the player's car and hands it those
 * templates; names matter, since other code finds objects such as "Car" and the scroll views by
 * name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Builds each level in code, as its scene file would be: only what the scripts look up, are
/// wired to or are placed on. Prefabs are kept inactive; art is the stand-in's placeholder.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Program hands this array to Player.levels and loads entry 0 first, so the order fixes which
	/// builder each level number runs: four entries share the one race layout.
	/// </summary>
	public static readonly Action[] All = { Menu, Race, Race, Race, Race, AdsTest };

	/// <summary>
	/// The parent is set before the local position, so the position is relative to the parent; with
	/// a null parent it is simply the world position.
	/// </summary>
	static GameObject Make(string name, Transform parent, Vector3 position, params Type[] components)
	{
		var go = new GameObject(name, components);
		go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}

	/// <summary>
	/// offsetMax of (480, 800) sizes every page alike, whether it is a scroll view's content or one
	/// of the pages inside it.
	/// </summary>
	static GameObject Page(string name, Transform parent)
	{
		GameObject page = Make(name, parent, Vector3.zero, typeof(RectTransform));
		page.GetComponent<RectTransform>().offsetMax = new Vector2(480, 800);
		return page;
	}

	/// <summary>
	/// Pages are added in order as children of the content, so page n is content child n - 1;
	/// Host.Page divides by childCount - 1, so with 5 pages, page 2 scrolls to 2 / 4 = 0.5. Wiring
	/// content into the ScrollRect is what lets both of them reach the pages.
	/// </summary>
	static GameObject ScrollView(string name, Transform parent, int pages)
	{
		GameObject view = Make(name, parent, Vector3.zero, typeof(RectTransform), typeof(ScrollRect), typeof(ScrollSnap));
		GameObject content = Page("Content", view.transform);
		content.AddComponent<SetPannelWidth>();
		view.GetComponent<ScrollRect>().content = content.GetComponent<RectTransform>();
		for (int i = 1; i <= pages; i++)
			Page("page" + i, content.transform);
		return view;
	}

	/// <summary>
	/// Host.Press sends a shown button's name as a message to CanvasButtons, so each name here must
	/// match the method it is meant to run.
	/// </summary>
	static GameObject Button(string name, Transform parent)
	{
		return Make(name, parent, Vector3.zero, typeof(RectTransform));
	}

	/// <summary>
	/// Map page 1 gets only a play button; pages 2 to 4 each get a play and an unlock button,
	/// stored at index n - 2 so that CanvasScript's entry i reads key UnlockScene(i + 2). For
	/// example, n = 3 fills index 1, which updateCanvas checks against UnlockScene3.
	/// </summary>
	public static void Menu()
	{
		Make("Main Camera", null, Vector3.zero, typeof(AudioListener), typeof(AudioSource), typeof(CameraScript));
		Transform canvas = Make("Canvas", null, Vector3.zero, typeof(RectTransform)).transform;
		GameObject pannel = Make("pannel", canvas, Vector3.zero, typeof(RectTransform), typeof(Image), typeof(CanvasScript));

		GameObject maps = ScrollView("scrollViewMaps", canvas, 4);
		Transform mapPages = maps.GetComponent<ScrollRect>().content;
		var canvasScript = pannel.GetComponent<CanvasScript>();
		canvasScript.playButtons = new GameObject[3];
		canvasScript.unlockButtons = new GameObject[3];
		Button("playScene1", mapPages.GetChild(0));
		for (int n = 2; n <= 4; n++)
		{
			canvasScript.playButtons[n - 2] = Button("playScene" + n, mapPages.GetChild(n - 1));
			canvasScript.unlockButtons[n - 2] = Button("Unlock" + n, mapPages.GetChild(n - 1));
		}

		GameObject cars = ScrollView("scrollViewCars", canvas, 5);
		Transform pannelButton = Make("pannelButton", canvas, Vector3.zero, typeof(RectTransform)).transform;
		GameObject startDrive = Button("PlayCar", pannelButton);
		// The unlock buttons for cars 1 to 4, by car: car 1 by coins, car 2 by coins or diamonds,
		// cars 3 and 4 by diamonds; each group goes under its own car<n>Lock holder.
		string[][] unlocks = {
			new[] { "UnclockCar1Coins" }, new[] { "UnclockCar2Coins", "UnclockCar2Daimond" },
			new[] { "UnclockCar3Daimond" }, new[] { "UnclockCar4Daimond" } };
		for (int car = 1; car <= 4; car++)
		{
			Transform holder = Make("car" + car + "Lock", pannelButton, Vector3.zero, typeof(RectTransform)).transform;
			foreach (string name in unlocks[car - 1])
				Button(name, holder);
		}

		GameObject showRoom = Make("ShowRoom", null, new Vector3(-318, 0, 10));
		GameObject showRoomCamera = Make("ShowRoomCamera", null, new Vector3(-304, 2, 0), typeof(MainMenuCamera));
		showRoomCamera.GetComponent<MainMenuCamera>().scroller = cars;
		// The show-room cars are children of the show-room camera, spaced 7 apart along x; with
		// the camera unrotated, car 2 sits at local (14, -2, 10), that is world (-290, 0, 10).
		for (int car = 0; car < 5; car++)
			Make("showroomCar" + car, showRoomCamera.transform, new Vector3(7 * car, -2, 10));

		var menu = Make("CanvasButtons", null, Vector3.zero, typeof(CanvasButtons), typeof(AudioSource)).GetComponent<CanvasButtons>();
		menu.pannel = pannel.transform;
		menu.scrollViewCars = cars.transform;
		menu.scrollViewMaps = maps.transform;
		menu.ShowRoom = showRoom.transform;
		menu.ShowRoomCamera = showRoomCamera.transform;
		menu.pannelButton = pannelButton;
		menu.loadingParticle = Make("loadingParticle", null, Vector3.zero).transform;
		menu.fireWorkParticle = Make("fireWorkParticle", null, Vector3.zero).transform;
		menu.startDriveBtn = startDrive.transform;
		// The cast is needed because the untyped Load returns Object.
		menu.XpStyle.normal.background = (Texture2D)Resources.Load("XP");
	}

	/// <summary>
	/// Deactivated right after it is made, so the template itself stays out of the live scene;
	/// scripts are handed its Transform to copy from.
	/// </summary>
	static Transform Prefab(string name, params Type[] components)
	{
		GameObject prefab = Make(name, null, Vector3.zero, components);
		prefab.SetActive(false);
		return prefab.transform;
	}

	/// <summary>
	/// A trigger reports overlaps instead of blocking: pickups and start points get triggers, while
	/// the cars' bodies and the traffic's particle sphere are solid.
	/// </summary>
	static Collider Sphere(GameObject go, float radius, bool trigger)
	{
		var collider = go.AddComponent<Collider>();
		collider.radius = radius;
		collider.isTrigger = trigger;
		return collider;
	}

	/// <summary>
	/// Every traffic template shares the one collidepartice template, has a Force marker 1 unit
	/// ahead, a wider 1.5 particle sphere around its 0.5 body, and two wheels 1 unit ahead and
	/// behind under a wheelScript.
	/// </summary>
	static GameObject Traffic(string name, Transform collidepartice)
	{
		Transform car = Prefab(name, typeof(Rigidbody), typeof(AudioSource), typeof(AlwaysForward));
		car.GetComponent<AlwaysForward>().collidepartice = collidepartice;
		Sphere(car.gameObject, 0.5f, false);
		Make("Force", car, new Vector3(0, 0, 1));
		Sphere(Make("particle", car, Vector3.zero), 1.5f, false);
		GameObject wheels = Make("wheels", car, Vector3.zero, typeof(wheelScript));
		wheels.GetComponent<wheelScript>().wheels = new[] {
			Make("wheel0", wheels.transform, new Vector3(0, 0, 1)).transform,
			Make("wheel1", wheels.transform, new Vector3(0, 0, -1)).transform };
		return car.gameObject;
	}

	static Transform Pickup(string name)
	{
		Transform pickup = Prefab(name, typeof(powerUpsScript));
		Sphere(pickup.gameObject, 1.5f, true);
		return pickup;
	}

	/// <summary>
	/// One lap is 3000 units long, and both turns are half-circles of radius 20.
	/// </summary>
	const float Lap = 3000, TurnRadius = 20;

	/// <summary>The point s along the race's circuit: up the z axis from the origin, a half-circle to
	/// the right, back down beside it, and a half-circle to the start.</summary>
	static Vector3 Circuit(float s)
	{
		// Each turn is a half-circle of length pi x 20, about 62.83, so each straight is 1500 -
		// 62.83, about 1437.17. Halfway round the first turn, s = 1468.6 gives an angle of about
		// 1.571 rad, so the point is (20, 0, about 1457.17). The back straight runs down x = 40,
		// and the last turn dips to z = -20 before closing at the origin.
		float turn = Mathf.PI * TurnRadius, straight = Lap / 2 - turn;
		// Larger s wraps to the same lap; a negative s keeps its sign under %, so it falls into
		// the first case and gives a point behind the origin.
		s %= Lap;
		if (s < straight)
			return new Vector3(0, 0, s);
		if (s < straight + turn)
			return new Vector3(TurnRadius - TurnRadius * Mathf.Cos((s - straight) / TurnRadius), 0, straight + TurnRadius * Mathf.Sin((s - straight) / TurnRadius));
		if (s < Lap - turn)
			return new Vector3(2 * TurnRadius, 0, Lap - turn - s);
		return new Vector3(TurnRadius + TurnRadius * Mathf.Cos((s - Lap + turn) / TurnRadius), 0, -TurnRadius * Mathf.Sin((s - Lap + turn) / TurnRadius));
	}

	public static void Race()
	{
		GameObject road = Make("road", null, Vector3.zero, typeof(Renderer), typeof(TextureShifter));
		road.tag = "waypoint";
		// 300 waypoints 10 apart cover exactly one 3000-unit lap, and each faces the next point.
		// The last one, at s = 2990, faces Circuit(3000), which wraps back to the origin.
		for (int i = 0; i < 300; i++)
			Make("waypoint" + i, road.transform, Circuit(10 * i)).transform.rotation = Quaternion.LookRotation(Circuit(10 * i + 10) - Circuit(10 * i));
		// Start points at 300 and 900 lie on the first straight; 1550, 2150 and 2750 lie on the
		// back straight at x = 40, since all three are past 1500 and below 2937.17.
		foreach (float s in new float[] { 300, 900, 1550, 2150, 2750 })
			Sphere(Make("startPoint", null, Circuit(s)), 6, true);

		Transform collidepartice = Prefab("collidepartice");
		GameObject trafficCar = Traffic("traf_car", collidepartice);
		GameObject police = Traffic("traf_police", collidepartice);

		var spawner = Make("PowerUps", null, Vector3.zero, typeof(InstantiatePowerUps)).GetComponent<InstantiatePowerUps>();
		spawner.magnet = Pickup("magnet");
		spawner.turbo = Pickup("turbo");
		spawner.shield = Pickup("shield");
		// Unlike the other pickups, the big coin's trigger sits on its big_coin child and not on
		// the template's root.
		Transform bigCoin = Prefab("BigCoins", typeof(powerUpsScript));
		Sphere(Make("big_coin", bigCoin, Vector3.zero), 1.5f, true);
		spawner.coins = new[] { Pickup("money"), bigCoin };
		Transform bigFoot = Prefab("bon_bigfoot", typeof(Rigidbody), typeof(AlwaysForward));
		Sphere(bigFoot.gameObject, 1.5f, true);
		spawner.truckPower = new[] { bigFoot };
		spawner.coinsDutation = 2;
		spawner.turboDutation = 4;
		spawner.magnetDutation = 6;
		spawner.shieldDutation = 8;
		spawner.truckDuration = 10;

		// The race camera starts 3 up and 8 behind the origin, where the car is placed; its turbo
		// effect child starts hidden.
		GameObject camera = Make("Camera", null, new Vector3(0, 3, -8), typeof(AudioListener), typeof(AudioSource), typeof(CameraScript));
		GameObject cameraTurboFx = Make("cameraTurboFx", camera.transform, Vector3.zero);
		cameraTurboFx.SetActive(false);

		GameObject car = Make("Car", null, Vector3.zero, typeof(Rigidbody), typeof(AudioSource), typeof(PlayerControll),
			typeof(powerUpsTrigger), typeof(GUIManagerScript), typeof(gamemanager), typeof(SwipeControls), typeof(BlinkStartScript));
		Sphere(car, 1, false);
		car.GetComponent<PlayerControll>().camera = camera.transform;

		var pickups = car.GetComponent<powerUpsTrigger>();
		pickups.particlePoint = Make("particlePoint", car.transform, new Vector3(0, 1, 1)).transform;
		pickups.magnetFx = Make("magnetFx", car.transform, Vector3.zero).transform;
		pickups.turboFx = Make("turboFx", car.transform, Vector3.zero).transform;
		pickups.sheildFx = Make("sheildFx", car.transform, Vector3.zero).transform;
		// The three effect children start hidden.
		pickups.magnetFx.active = pickups.turboFx.active = pickups.sheildFx.active = false;
		pickups.cameraTurboFx = cameraTurboFx.transform;
		pickups.magnetCollide = Prefab("magnetCollide");
		pickups.turboCollide = Prefab("turboCollide");
		pickups.shieldCollide = Prefab("shieldCollide");
		pickups.coinsCollide = Prefab("coinsCollide");
		pickups.DistanceCovered = Prefab("DistanceCovered", typeof(TextMesh), typeof(text3DScript));

		// The goal counts are the same for every race level.
		var goals = car.GetComponent<GUIManagerScript>();
		goals.bigCoins = 2;
		goals.coins = 10;
		goals.destroyVehicleTurbo = 2;
		goals.CoverDistance = 600;
		goals.destroyVehicleTrcuk = 2;
		goals.CollectNOS = 3;
		goals.destroyPoliceTruck = 1;
		goals.collectTruck = 1;
		goals.destroyPoliceTurbo = 1;
		goals.destroyVehiclesShield = 2;

		var blink = car.GetComponent<BlinkStartScript>();
		blink.enabled = false;
		blink.playeraCar = new Transform[5];
		for (int i = 0; i < 5; i++)
			blink.playeraCar[i] = Make("playerCar" + i, car.transform, Vector3.zero).transform;
		// The big-foot model starts inactive, so Host.ModelsShown, which keeps only models active
		// in the hierarchy, first lists the five player models alone.
		blink.secondCar = Make("bigFootCar", car.transform, Vector3.zero).transform;
		blink.secondCar.active = false;

		// One lane object per line is parented to the car and named after its line; only the left
		// lane is reversed. Each lane's pool lists the traffic car twice and the police car once.
		SingleLineTraffic.Line[] lines = { SingleLineTraffic.Line.Leftline, SingleLineTraffic.Line.Centerline, SingleLineTraffic.Line.Rightline };
		foreach (SingleLineTraffic.Line line in lines)
		{
			var lane = Make(line.ToString(), car.transform, Vector3.zero, typeof(SingleLineTraffic)).GetComponent<SingleLineTraffic>();
			lane.CurrentLine = line;
			lane.reverse = line == SingleLineTraffic.Line.Leftline;
			lane.trafficcarobj = new[] { trafficCar, trafficCar, police };
			lane.speed = new float[] { 25, 20, 15 };
			lane.duration = 100;
		}
	}

	/// <summary>
	/// The ad test level holds nothing but the one script.
	/// </summary>
	public static void AdsTest()
	{
		Make("AdsTest", null, Vector3.zero, typeof(NewBehaviourScript));
	}
}
