// Stand-in for the Unity engine's console (Debug): messages go to the process's console.
using System;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		// Every message also goes here (Unity's log callback); the host and tests may listen.
		public static event Action<LogType, string> Logged;

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			(type == LogType.Log ? Console.Out : Console.Error).WriteLine(type == LogType.Log ? text : type + ": " + text);
			if (Logged != null) Logged(type, text);
		}
		public static void Log(object message) { Write(LogType.Log, message); }
		public static void Log(object message, Object context) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
		/// <summary>
		/// Drawing and Break do nothing here, unlike in Unity's editor.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void Break() { }
	}

	// Engine time, advanced by Engine.Frame: scaled game time and unscaled real time.
	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>
		/// Not smoothed here, unlike Unity.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; private set; }
		public static float unscaledTime { get { return realtimeSinceStartup; } }
		public static float realtimeSinceStartup { get; private set; }
		/// <summary>
		/// Not reset when a level loads, unlike Unity.
		/// </summary>
		public static float timeSinceLevelLoad { get { return time; } }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
			realtimeSinceStartup += dt;
			frameCount++;
		}
		internal static void ResetClock() { deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0f; frameCount = 0; timeScale = 1f; }
	}
}
