// Stand-in for Unity's assets and services: Animation, Skybox, Material, audio, TextAsset,
// Resources, PlayerPrefs and Debug; not Unity's code. Nothing is drawn or heard: an Animation only
// records the clip it plays, an AudioSource keeps its clip, and art loads as a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class AnimationState
	{
		public string name;
	}

	public class Animation : Behaviour, IEnumerable
	{
		private readonly List<AnimationState> states = new List<AnimationState>();
		private string playing;

		public void Play() { playing = states.Count > 0 ? states[0].name : ""; }
		public void Play(string animation) { playing = animation; }
		public bool IsPlaying(string animation) { return playing == animation; }
		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
	}

	public class Material : Object
	{
	}

	public class Skybox : Behaviour
	{
		public Material material;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play() { }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>
		/// A TextAsset reads Resources/path.txt beside the program (null when there is none); any
		/// other asset is a blank placeholder of that name.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			if (typeof(T) == typeof(TextAsset))
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
				return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } as T : null;
			}
			return new T { name = path };
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) ? (float)v : defaultValue; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
