// A plain stand-in for the Unity engine, not Unity itself: only the members that src/ and the example
// call. Nothing is rendered or played: what Unity would show or play is written as one line on standard
// output, so a person running the example sees it and a test can read it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// False for null and for an object destroyed with its scene.
		/// </summary>
		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public sealed class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public Transform transform { get; }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The first active object of that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return SceneManager.objects.Find(o => o.activeSelf && o.name == name);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, SendMessageOptions.RequireReceiver);
		}

		/// <summary>
		/// Calls the parameterless method of that name, public or private, on each component.
		/// </summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null)
				{
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		internal void Destroy()
		{
			destroyed = true;
			components.ForEach(c => c.destroyed = true);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public void print(object message)
		{
			Debug.Log(message);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		/// <summary>
		/// The rotation of z, then x, then y degrees, in Unity's order.
		/// </summary>
		internal static Quaternion Euler(Vector3 euler)
		{
			double rad = Math.PI / 360.0;
			double cx = Math.Cos(euler.x * rad), sx = Math.Sin(euler.x * rad);
			double cy = Math.Cos(euler.y * rad), sy = Math.Sin(euler.y * rad);
			double cz = Math.Cos(euler.z * rad), sz = Math.Sin(euler.z * rad);
			return new Quaternion
			{
				x = (float)(cz * cy * sx + cx * sy * sz),
				y = (float)(cz * cx * sy - cy * sx * sz),
				z = (float)(cx * cy * sz - cz * sx * sy),
				w = (float)(cx * cy * cz + sx * sy * sz)
			};
		}
	}

	/// <summary>
	/// No parents in this stand-in, so local and world angles are the same.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 eulerAngles { get; set; }

		public Vector3 localEulerAngles => eulerAngles;

		public Quaternion rotation => Quaternion.Euler(eulerAngles);
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1f;

		/// <summary>
		/// Set by the host before each frame.
		/// </summary>
		public static float deltaTime { get; set; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	/// <summary>
	/// Assets are blank placeholders that only have a name.
	/// </summary>
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("AudioSource.PlayOneShot: " + clip.name);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Debug.Log("AudioSource.PlayOneShot: " + clip.name + " volume " + volumeScale.ToString(CultureInfo.InvariantCulture));
		}
	}

	public class Animator : Behaviour
	{
		private static readonly Dictionary<int, string> stateNames = new Dictionary<int, string>();

		/// <summary>
		/// FNV-1a of the name: the same in every run, unlike string.GetHashCode.
		/// </summary>
		public static int StringToHash(string name)
		{
			uint hash = 2166136261;
			foreach (char c in name)
			{
				hash = (hash ^ c) * 16777619;
			}
			stateNames[(int)hash] = name;
			return (int)hash;
		}

		public void Play(int stateNameHash)
		{
			Debug.Log("Animator.Play: " + name + " " + stateNames[stateNameHash]);
		}
	}

	/// <summary>
	/// Saved, as Unity saves them, in a plain key=value file in the working directory.
	/// </summary>
	public static class PlayerPrefs
	{
		public const string FileName = "PlayerPrefs.txt";

		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(FileName))
					{
						foreach (string line in File.ReadAllLines(FileName).Where(l => l.Contains('=')))
						{
							string[] pair = line.Split('=', 2);
							values[pair[0].Trim()] = int.Parse(pair[1].Trim(), CultureInfo.InvariantCulture);
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		private static void Save()
		{
			File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL: " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
