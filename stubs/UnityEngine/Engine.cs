// Stand-in for the rest of the Unity engine the scripts call: time, logging, resources, sound,
// colliders, the legacy particle emitter and the application's services. No renderer, no physics,
// no audio device: each keeps the state the scripts read and prints what a player would see or hear.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	public static class Time
	{
		/// <summary>
		/// Scaled time: with timeScale 0 it stands still, and so do Invokes and tweens.
		/// </summary>
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }

		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>
		/// The file at that path under the Resources folder beside the program, any extension,
		/// named by its file name; null when there is none.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Path.GetFileName(path);
			if (file.Length == 0 || !Directory.Exists(folder) || !Directory.GetFiles(folder, file + ".*").Any())
			{
				return null;
			}
			if (!loaded.ContainsKey(path))
			{
				loaded[path] = new T { name = file };
			}
			return (T)loaded[path];
		}
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("[sound] " + (clip ? clip.name : "none") + (loop ? " (loop)" : ""));
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Debug.Log("[sound] " + (oneShot ? oneShot.name : "none"));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Application
	{
		static readonly byte[] blankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

		public static string persistentDataPath
		{
			get { return Path.Combine(Path.GetTempPath(), "unity-persistent-data"); }
		}

		/// <summary>
		/// The phone's browser and mail app are the host: the URL is printed.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("[open] " + url);
		}

		/// <summary>
		/// Writes the capture under persistentDataPath. There is no renderer, so it is a blank image.
		/// </summary>
		public static void CaptureScreenshot(string filename)
		{
			Directory.CreateDirectory(persistentDataPath);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), blankPng);
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}
	}
}
