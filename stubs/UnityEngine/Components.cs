// Stand-in for the Unity engine (not Unity itself): the built-in components that the game's scripts use.
// Nothing is drawn, played or animated: sprites and sounds are named placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Collider2D : Behaviour
	{
	}

	/// <summary>
	/// A box centred on its object, scaled by the object's localScale.
	/// </summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		float HalfWidth
		{
			get { return Math.Abs(size.x * transform.localScale.x) / 2f; }
		}

		float HalfHeight
		{
			get { return Math.Abs(size.y * transform.localScale.y) / 2f; }
		}

		internal bool Holds(Vector2 point)
		{
			return Math.Abs(point.x - transform.position.x) <= HalfWidth && Math.Abs(point.y - transform.position.y) <= HalfHeight;
		}

		internal bool Overlaps(BoxCollider2D other)
		{
			return Math.Abs(other.transform.position.x - transform.position.x) < HalfWidth + other.HalfWidth
				&& Math.Abs(other.transform.position.y - transform.position.y) < HalfHeight + other.HalfHeight;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public Transform transform
		{
			get { return collider == null ? null : collider.transform; }
		}

		public static implicit operator bool(RaycastHit2D hit)
		{
			return hit.collider != null;
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// The enabled box of an active object that holds the origin, the one nearest the camera (smallest z)
		/// where several do; the direction is not followed.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			foreach (BoxCollider2D box in Host.Live<BoxCollider2D>())
				if (box.Holds(origin) && (hit.collider == null || box.transform.position.z < hit.transform.position.z))
					hit.collider = box;
			return hit;
		}
	}

	/// <summary>
	/// Plays a clip for its length and calls its events' methods on this object; moves nothing.
	/// </summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		AnimationClip playing;
		float playTime;
		bool begun;

		public bool isPlaying
		{
			get { return playing != null; }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		public void Play()
		{
			playing = clip;
			playTime = 0f;
		}

		public void Play(string animation)
		{
			clips.TryGetValue(animation, out playing);
			playTime = 0f;
		}

		public void Stop()
		{
			playing = null;
		}

		/// <summary>
		/// The object's first frame, after the scripts' Start.
		/// </summary>
		internal void Begin()
		{
			if (!begun && playAutomatically && playing == null)
				Play();
			begun = true;
		}

		internal void Tick()
		{
			if (playing == null)
				return;
			AnimationClip played = playing;
			float from = playTime;
			playTime += Time.deltaTime;
			bool end = playTime >= played.length;
			if (end)
				playing = null;
			foreach (AnimationEvent e in played.events.ToArray())
				if (e.time >= from && (e.time < playTime || end))
					Host.SendTo(gameObject, e.functionName);
		}
	}

	/// <summary>
	/// Makes no sound: each sound started prints one line naming its clip.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;

		public void Play()
		{
			Console.WriteLine("sound: " + clip.name + (volume > 0f ? "" : " (volume 0)"));
		}

		public void Stop()
		{
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	/// <summary>
	/// The screen shows the world 1:1 around the camera.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x + transform.position.x, position.y + transform.position.y, position.z);
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
		public float length;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent evt)
		{
			events.Add(evt);
		}
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}
}
