// Stand-in for Unity's UnityEngine services and component types: time, input, PlayerPrefs (in memory),
// the console, the camera, physics, render and audio components (plain: they simulate nothing), and
// the attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	/// <summary>
	/// The device: the host sets what its sensors read.
	/// </summary>
	public static class Input
	{
		public static Vector3 acceleration;
	}

	public static class Application
	{
		public static bool isPlaying = true;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine(message);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0, bool depthTest = true)
		{
			Console.WriteLine("DrawLine " + start + " " + end + " " + color);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The active camera tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Host.objects)
				{
					Camera camera = o.tag == "MainCamera" && o.activeInHierarchy ? o.GetComponent<Camera>() : null;
					if (camera != null)
					{
						return camera;
					}
				}
				return null;
			}
		}
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 connectedAnchor;
	}

	public class HingeJoint : Joint
	{
	}

	public class FixedJoint : Joint
	{
	}

	public class Material : Object
	{
		public Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor(string name, Color value)
		{
			colors[name] = value;
		}
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public Audio.AudioMixerGroup outputAudioMixerGroup;

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}
	}

	public class PropertyAttribute : Attribute
	{
	}

	public class HeaderAttribute : PropertyAttribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixerGroup : Object
	{
	}
}

namespace UnityEngine.SceneManagement
{
}
