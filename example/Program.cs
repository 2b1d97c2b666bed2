/*
 * Runs the game without a screen, driven by typed commands. With a first argument of "tooltip", it
 * instead checks a bound tooltip and an accordion from the UI Extensions library, prints each
 * step, and stops. Otherwise it installs the level builders, loads level 0, and feeds each input
 * line to Host.Run until a level quits, input ends, or a command asks to stop.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 0 && args[0] == "tooltip")
		{
			Tooltip();
			return;
		}
		Player.levels = Levels.All;
		// LoadLevel only marks the level as pending, so the first frame builds the menu and the
		// second lets it run before any command arrives.
		Application.LoadLevel(0);
		Player.Frame();
		Player.Frame();
		string line;
		// Player.quit is checked before reading, so a level that quits ends the run without
		// waiting for another line; a null from ReadLine means input has ended.
		while (!Player.quit && (line = Console.ReadLine()) != null && Host.Run(line))
		{
		}
	}

	/// <summary>The UI Extensions library: a bound tooltip and an accordion group.</summary>
	static void Tooltip()
	{
		var item = new GameObject("Tooltip", typeof(RectTransform), typeof(BoundTooltipItem)).GetComponent<BoundTooltipItem>();
		var label = new GameObject("Text", typeof(RectTransform), typeof(Text));
		label.transform.parent = item.transform;
		item.ToolTipOffset = new Vector3(10, 10, 0);
		var first = new GameObject("First", typeof(RectTransform), typeof(BoundTooltipTrigger)).GetComponent<BoundTooltipTrigger>();
		first.text = "Collect coins";
		var second = new GameObject("Second", typeof(RectTransform), typeof(BoundTooltipTrigger)).GetComponent<BoundTooltipTrigger>();
		second.text = "Hit traffic";
		second.transform.position = new Vector3(200, 300, 0);
		Player.Frame();
		Show("start", item);
		first.OnPointerEnter(new PointerEventData { position = new Vector2(100, 50) });
		Show("pointer enters First at (100, 50)", item);
		second.OnSelect(new BaseEventData());
		Show("Second selected", item);
		second.OnPointerExit(new PointerEventData());
		Show("pointer exits", item);

		var accordion = new GameObject("Accordion").AddComponent<Accordion>();
		foreach (Component c in accordion.gameObject.GetComponents<Component>())
			Console.WriteLine("accordion component: " + c.GetType().Name);
		Console.WriteLine("transition: " + accordion.transition + ", " + accordion.transitionDuration + " s");
	}

	static void Show(string step, BoundTooltipItem item)
	{
		Console.WriteLine(step + ": text \"" + item.TooltipText.text + "\" at " + item.transform.position + ", shown " + item.IsActive);
	}
}
