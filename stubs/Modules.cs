// Stand-in for the game engine (namespace UnityEngine): time, input, levels, the screen and camera,
// and the parts that would draw, play sound or simulate physics. Those only keep their state for the
// host to read; the host (Engine) sets the time, the input and what touches what.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double s_Time;

		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)s_Time; } }
		public static float timeScale { get; set; }
	}

	public enum KeyCode
	{
		None, Return, P, Alpha1, Alpha2, JoystickButton7
	}

	public static class Input
	{
		public static bool GetButton(string buttonName)
		{
			return Engine.Buttons.Contains(buttonName);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return Engine.Buttons.Contains(buttonName) && !Engine.s_ButtonsBefore.Contains(buttonName);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.Keys.Contains(key);
		}

		public static bool GetKeyDown(string name)
		{
			return Engine.Keys.Contains(Engine.KeyFromName(name));
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return Engine.Axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name)
		{
			int index = Engine.s_LevelNames.IndexOf(name);
			// This stub throws when the level name is not in the build, unlike Unity, which only
			// logs an error.
			if (index < 0)
				throw new ArgumentException("Level '" + name + "' is not in the build");
			Engine.s_PendingLevel = index;
		}

		public static void LoadLevel(int index)
		{
			Engine.s_PendingLevel = index;
		}

		public static void Quit()
		{
			Engine.QuitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
		public static bool showCursor = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Log.WriteLine(message);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get { return (Camera)FindObjectOfType(typeof(Camera)); }
		}

		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }

		// Perspectief zonder clipping: z is de afstand voor de camera, negatief erachter
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float focal = (float)(Screen.height / 2 / Math.Tan(fieldOfView * Math.PI / 360));
			return new Vector3(Screen.width / 2f + p.x / p.z * focal, Screen.height / 2f + p.y / p.z * focal, p.z);
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Material : Object
	{
		internal Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

		public void SetTexture(string propertyName, Texture texture)
		{
			m_Textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			Texture texture;
			return m_Textures.TryGetValue(propertyName, out texture) ? texture : null;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;

		/// <summary>
		/// This stub draws nothing and does nothing with its arguments, unlike Unity's GUI.Label.
		/// </summary>
		public static void Label(Rect position, Texture image)
		{
		}

		public static bool Button(Rect position, string text)
		{
			return Engine.Clicks.Contains(text);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool loop;
		public bool playOnAwake = true;
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;

		/// <summary>
		/// This stub only sets isPlaying and plays no sound. In Unity, isPlaying is a read-only
		/// property that the audio system keeps up to date.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool freezeRotation;

		/// <summary>
		/// This stub changes velocity at once by force / mass × deltaTime. Unity applies the force
		/// during the next physics step.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force / mass * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public struct ContactPoint
	{
		public Collider otherCollider { get; internal set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public class Coroutine
	{
		internal bool m_Done;
	}
}
