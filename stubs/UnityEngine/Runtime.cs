// Stand-in for the Unity engine (not Unity itself): input, time, chance, logging and the application,
// as the game's scripts call them. The Host feeds the input and advances the time.
using System;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape,
		Menu
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool mouseUp;
		internal static Touch[] touches = new Touch[0];
		internal static KeyCode key;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.key == key;
		}

		internal static void Clear()
		{
			mouseUp = false;
			touches = new Touch[0];
			key = KeyCode.None;
		}
	}

	/// <summary>
	/// Every frame is one fixed step of 0.02 s, in Update and FixedUpdate alike.
	/// </summary>
	public static class Time
	{
		public const float deltaTime = 0.02f;

		public static float time
		{
			get { return Host.frame * deltaTime; }
		}
	}

	public static class Random
	{
		static readonly System.Random draw = new System.Random();

		/// <summary>
		/// The upper bound is excluded; where it is not above the lower one, the lower one.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : draw.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)draw.NextDouble() * (max - min);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("open: " + url);
		}

		/// <summary>
		/// Ends the run.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("quit");
			Host.HasQuit = true;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
	}
}
