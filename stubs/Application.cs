// Stand-in for the Unity engine's application services: level loading, quitting and URLs,
// assets (blank placeholders: there is no art here), sound (printed lines), PlayerPrefs (kept in
// PlayerPrefs.txt), Social (no sign-in service), AndroidJavaClass (no Android runtime) and the
// script attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Player.pendingLevel = index; }

		public static AsyncOperation LoadLevelAsync(int index)
		{
			var op = new AsyncOperation { level = index };
			Player.loads.Add(op);
			return op;
		}

		public static void Quit()
		{
			foreach (GameObject o in Object.FindObjectsOfType(typeof(GameObject)))
				o.SendMessage("OnApplicationQuit");
			Player.quit = true;
		}

		/// <summary>
		/// Prints the URL instead of opening it, whereas Unity hands it to the system's browser.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("url " + url); }
	}

	/// <summary>progress climbs by 0.1 a frame up to 0.9; then allowSceneActivation loads the level.</summary>
	public class AsyncOperation
	{
		internal int level;
		public float progress { get; internal set; }
		public bool allowSceneActivation;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Sprite : Object
	{
		Texture2D image;
		public Texture2D texture { get { return image ?? (image = new Texture2D { name = name }); } }
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>A blank placeholder named by the path.</summary>
		public static Object Load(string path) { return Load<Texture2D>(path); }
		/// <summary>
		/// Any path gives a fresh blank object of the asked type, named after the path, so a
		/// missing asset never gives null here, unlike Unity, which returns null when nothing is at
		/// the path; the untyped Load always gives a Texture2D.
		/// </summary>
		public static T Load<T>(string path) where T : Object { return (T)Placeholder(typeof(T), path); }

		internal static Object Placeholder(Type type, string name)
		{
			var o = (Object)Activator.CreateInstance(type);
			o.name = name;
			return o;
		}
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public float volume = 1;

		public void Play()
		{
			if (AudioListener.volume > 0)
				Console.WriteLine("play " + name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			if (AudioListener.volume > 0)
				Console.WriteLine("sound " + clip.name);
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder, so progress lasts between runs.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FileName))
						foreach (string line in File.ReadAllLines(FileName))
							values[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
				}
				return values;
			}
		}

		static string Get(string key, string kind)
		{
			string value;
			return Values.TryGetValue(key, out value) && value.StartsWith(kind) ? value.Substring(kind.Length) : "0";
		}

		static void Set(string key, string value)
		{
			string old;
			if (Values.TryGetValue(key, out old) && old == value)
				return;
			Values[key] = value;
			// The whole file is rewritten on each changed value, whereas Unity writes preferences
			// to disk only on Save or when the application quits.
			File.WriteAllLines(FileName, Values.Select(p => p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key) { return int.Parse(Get(key, "int ")); }
		public static void SetInt(string key, int value) { Set(key, "int " + value); }
		public static float GetFloat(string key) { return float.Parse(Get(key, "float "), CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Set(key, "float " + value.ToString("R", CultureInfo.InvariantCulture)); }

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(FileName);
		}
	}

	public class LocalUser
	{
		/// <summary>Answers false: there is no sign-in service here.</summary>
		public void Authenticate(Action<bool> callback) { callback(false); }
	}

	public static class Social
	{
		public static LocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine("achievement " + achievementID + " " + progress.ToString(CultureInfo.InvariantCulture));
			callback(false);
		}

		public static void ShowAchievementsUI() { Console.WriteLine("achievements"); }
	}

	/// <summary>There is no Android runtime here: every static field reads as its default.</summary>
	public class AndroidJavaClass : IDisposable
	{
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) { return default(T); }
		public void Dispose() { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class RequireComponent : Attribute
	{
		internal readonly Type[] types;
		public RequireComponent(Type type) { types = new[] { type }; }
		public RequireComponent(Type type, Type type2, Type type3) { types = new[] { type, type2, type3 }; }
	}

	public class SerializeField : Attribute { }
}
