// Stand-in for the Unity engine's application and settings classes (Application, PlayerPrefs):
// level loading goes through Engine; preferences are kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// Gives the level index as text, unlike Unity, which gives the loaded scene's name.
		/// </summary>
		public static string loadedLevelName { get { return loadedLevel.ToString(); } }
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate = -1;
		public static bool runInBackground;
		public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "persistent");
		public static string dataPath = System.IO.Directory.GetCurrentDirectory();
		public static string version = "1.0";
		/// <summary>
		/// Does nothing here, unlike Unity, where a built player closes.
		/// </summary>
		public static void Quit() { }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> sValues = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { sValues[key] = value; }
		public static void SetFloat(string key, float value) { sValues[key] = value; }
		public static void SetString(string key, string value) { sValues[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return sValues.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return sValues.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return sValues.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return sValues.ContainsKey(key); }
		public static void DeleteKey(string key) { sValues.Remove(key); }
		public static void DeleteAll() { sValues.Clear(); }
		/// <summary>
		/// Does nothing here. The values live only in memory and are gone when the process ends,
		/// unlike Unity, which writes them to disk.
		/// </summary>
		public static void Save() { }
	}
}

namespace UnityEngine
{
	// Stand-in for the engine's web request: reads an http(s) or file address on a thread of its
	// own; a coroutine that yields it waits until it is done.
	public class WWW
	{
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
		public int size;
		public float progress;
		public readonly string url;
		public volatile bool isDone;
		public string error;
		public byte[] bytes;

		public WWW(string url)
		{
			this.url = url;
			System.Threading.Tasks.Task.Run(() =>
			{
				try
				{
					Uri uri = new Uri(url);
					if (uri.IsFile) bytes = System.IO.File.ReadAllBytes(uri.LocalPath);
					else using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient()) bytes = client.GetByteArrayAsync(uri).Result;
					size = bytes.Length;
				}
				catch (Exception e) { error = (e.InnerException ?? e).Message; }
				progress = 1f;
				isDone = true;
			});
		}
	}
}
