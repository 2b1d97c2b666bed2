using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the loaded level from typed commands, one a line, as a phone's player would feed it.
/// </summary>
public static class Host
{
	/// <summary>Runs one command; false when it asks to stop.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words[0])
		{
			case "":
				return true;
			case "quit":
				return false;
			case "wait":
				Wait(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
				return true;
			case "tap":
				Tap(float.Parse(words[1]), float.Parse(words[2]));
				return true;
			case "swipe":
				Swipe(words[1] == "right" ? 1 : -1);
				return true;
			case "back":
				Player.Key(KeyCode.Escape);
				break;
			case "press":
				Press(words[1]);
				break;
			case "page":
				Page(int.Parse(words[1]));
				break;
			case "look":
				Look();
				return true;
			case "prefs":
				if (File.Exists("PlayerPrefs.txt"))
					Console.Write(File.ReadAllText("PlayerPrefs.txt"));
				return true;
			case "pause":
			case "resume":
				foreach (GameObject o in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
					o.SendMessage("OnApplicationPause", words[0] == "pause");
				break;
			case "load":
				Application.LoadLevel(int.Parse(words[1]));
				Player.Frame();
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				return true;
		}
		Player.Frame();
		return true;
	}

	/// <summary>Runs that many seconds of frames, 50 a second.</summary>
	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 50) && !Player.quit; i++)
			Player.Frame();
	}

	/// <summary>A tap at a GUI point (top-left origin, as look prints rects).</summary>
	public static void Tap(float x, float y)
	{
		Player.Mouse(true, new Vector3(x, Screen.height - y, 0));
		Player.Frame();
		Player.Mouse(false, new Vector3(x, Screen.height - y, 0));
		Player.Frame();
		Player.Frame();
	}

	/// <summary>A finger drag across a third of the screen, to the right (1) or left (-1).</summary>
	public static void Swipe(int direction)
	{
		float from = Screen.width / 2 - direction * Screen.width / 6, to = Screen.width / 2 + direction * Screen.width / 6;
		Player.Mouse(true, new Vector3(from, Screen.height / 2, 0));
		Player.Frame();
		Player.Mouse(true, new Vector3(to, Screen.height / 2, 0));
		Player.Frame();
		Player.Mouse(false, new Vector3(to, Screen.height / 2, 0));
		Player.Frame();
		Player.Frame();
	}

	static string[] ShownUi()
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(RectTransform)).Select(r => r.name).ToArray();
	}

	/// <summary>The shown uGUI button of that name runs its onClick: the CanvasButtons method of the same name.</summary>
	static void Press(string name)
	{
		if (ShownUi().Contains(name))
			UnityEngine.Object.FindObjectOfType<CanvasButtons>().gameObject.SendMessage(name);
		else
			Console.WriteLine("no button " + name + " is shown");
	}

	/// <summary>Scrolls the scroll view that is shown (cars before maps) to a page.</summary>
	static void Page(int page)
	{
		GameObject view = GameObject.Find("scrollViewCars") ?? GameObject.Find("scrollViewMaps");
		if (view == null)
		{
			Console.WriteLine("no scroll view is shown");
			return;
		}
		ScrollRect scroll = view.GetComponent<ScrollRect>();
		scroll.horizontalNormalizedPosition = (float)page / (scroll.content.childCount - 1);
	}

	/// <summary>The race car's models (the five cars and the big-foot truck) that are shown.</summary>
	public static string ModelsShown(GameObject car)
	{
		BlinkStartScript blink = car.GetComponent<BlinkStartScript>();
		var models = blink.playeraCar.Concat(new[] { blink.secondCar }).Where(m => m.gameObject.activeInHierarchy).Select(m => m.name);
		return string.Join(" ", models);
	}

	static void Look()
	{
		foreach (string line in Player.screen)
			Console.WriteLine(line);
		Console.WriteLine("shown: " + string.Join(" ", ShownUi()));
		GameObject car = GameObject.Find("Car");
		if (car == null)
			return;
		Console.WriteLine("car at " + car.transform.position + " speed " + car.GetComponent<PlayerControll>().speed + " shows " + ModelsShown(car));
		foreach (GameObject placed in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
			if (placed.transform.parent == null && placed.name.EndsWith("(Clone)"))
				Console.WriteLine("  " + placed.name + " at " + placed.transform.position);
	}
}
