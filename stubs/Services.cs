// Stand-in for the outside services and small libraries the game calls: Google Play Games
// sign-in (not rebuilt), local notifications and sharing (printed lines), and SBS.Math.
using System;
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static bool DebugLogEnabled;
		/// <summary>Sign-in is not rebuilt: there is no such service here.</summary>
		public static void Activate() { }
	}
}

public static class LocalNotification
{
	public enum NotificationExecuteMode { Inexact, Exact, ExactAndAllowWhileIdle }

	public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor)
	{
		Console.WriteLine("notification " + id + " in " + delay + " s: " + title + " - " + message);
	}

	public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
	{
		SendNotification(id, delay, title, message, bgColor);
	}
}

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Console.WriteLine("share " + title + " " + url); }
}

namespace SBS.Math
{
	public static class SBSMath
	{
		/// <summary>The fractional part: x - floor(x).</summary>
		public static float Frac(float x) { return x - (float)System.Math.Floor(x); }
	}
}
