using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as a player would: loads a level with the host's builders, then runs commands.</summary>
static class Game
{
	static StringWriter printed = new StringWriter();

	/// <summary>What the game printed since the level was loaded.</summary>
	public static string Printed { get { return printed.ToString(); } }

	/// <summary>Loads a level on fresh PlayerPrefs (set by prefs, as "key", value, ...) and starts it.</summary>
	public static void Load(int level, params object[] prefs)
	{
		PlayerPrefs.DeleteAll();
		for (int i = 0; i < prefs.Length; i += 2)
			PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
		printed = new StringWriter();
		System.Console.SetOut(printed);
		Time.timeScale = 1;
		Player.quit = false;
		Player.levels = Levels.All;
		Player.Mouse(false, Vector3.zero);
		Application.LoadLevel(level);
		Player.Frame();
		Player.Frame();
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	/// <summary>Taps the middle of the first button drawn whose line holds the given style or quoted text.</summary>
	public static void Tap(string styleOrText)
	{
		string line = Player.screen.First(l => l.StartsWith("button") && l.Contains(styleOrText));
		int[] r = line.Substring(line.LastIndexOf('[') + 1).TrimEnd(']').Split(' ').Select(int.Parse).ToArray();
		Host.Tap(r[0] + r[2] / 2, r[1] + r[3] / 2);
	}

	public static bool Drawn(string part) { return Player.screen.Any(l => l.Contains(part)); }

	public static bool Shown(string name) { return GameObject.Find(name) != null; }

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	public static T Find<T>() where T : Component { return Object.FindObjectOfType<T>(); }

	public static GameObject Car { get { return GameObject.Find("Car"); } }

	/// <summary>Stops the race's traffic and power-up spawners, so a test places what it needs.</summary>
	public static void Quiet()
	{
		foreach (SingleLineTraffic lane in Object.FindObjectsOfType(typeof(SingleLineTraffic)))
			lane.enabled = false;
		Find<InstantiatePowerUps>().enabled = false;
		foreach (AlwaysForward traffic in Object.FindObjectsOfType(typeof(AlwaysForward)))
			Object.Destroy(traffic.gameObject);
	}

	/// <summary>Places a copy of a race prefab on the road at z, in lane x.</summary>
	public static GameObject Place(Object prefab, float z, float x = 0)
	{
		Object placed = Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);
		GameObject copy = placed as GameObject ?? ((Component)placed).gameObject;
		if (copy.GetComponent<powerUpsScript>() != null)
			copy.GetComponent<powerUpsScript>().currentWaypoint = (int)(z / 10);
		if (copy.GetComponent<AlwaysForward>() != null)
		{
			copy.GetComponent<AlwaysForward>().currentWaypoint = (int)(z / 10);
			copy.GetComponent<AlwaysForward>().targetx = x;
		}
		return copy;
	}

	public static GameObject TrafficCar(bool police)
	{
		return Find<SingleLineTraffic>().trafficcarobj[police ? 2 : 0];
	}
}
