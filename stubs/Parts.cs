// Stand-in for the game engine's parts (not the engine itself): animation, sound, rendering, GUI,
// input, saved settings and scene loading. Nothing is drawn or played; each part records what the
// scripts asked of it, so that a host or a test can read it. Input is fed by the host for the
// next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1f;
	}

	/// <summary>Records the clip last played.</summary>
	public class Animation : Behaviour
	{
		public string playing;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState(); } }
		public void Play(string animation) { playing = animation; }
		public void CrossFade(string animation, float fadeLength) { playing = animation; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class AudioClip : Object { }

	/// <summary>Counts what it was asked to play.</summary>
	public class AudioSource : Behaviour
	{
		public int plays;
		public AudioClip lastOneShot;
		public void Play() { plays++; }
		public void PlayOneShot(AudioClip clip) { plays++; lastOneShot = clip; }
	}

	public class Material : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Camera : Behaviour { }

	/// <summary>A picture on the screen, at pixelInset in screen pixels (origin bottom left).</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y)); }
	}

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest) { }
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>The address last opened.</summary>
		public static string openedURL;
		public static void OpenURL(string url) { openedURL = url; }
		/// <summary>Carried out at the end of the frame: the scene is emptied and the level's builder runs.</summary>
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public enum KeyCode { Escape, LeftShift }
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>What the host feeds for the next frame; cleared after it.</summary>
	public static class Input
	{
		public static readonly List<KeyCode> keysDown = new List<KeyCode>(), keysUp = new List<KeyCode>();
		/// <summary>A click (or tap) at a screen point, origin bottom left.</summary>
		public static Vector2? click;
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && click.HasValue; }

		internal static void Clear()
		{
			keysDown.Clear();
			keysUp.Clear();
			click = null;
			touches = new Touch[0];
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public class GUIStyle { }

	/// <summary>Immediate-mode GUI: nothing is drawn; a button answers the frame's click.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static void DrawTexture(Rect position, Texture image) { }

		/// <summary>True when the frame's click, taken back through matrix into GUI units (origin top left), falls inside.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (!Input.click.HasValue) return false;
			Vector3 point = matrix.rotation.inverse * (new Vector3(Input.click.Value.x, Screen.height - Input.click.Value.y, 0f) - matrix.position);
			return position.Contains(new Vector2(point.x / matrix.scale.x, point.y / matrix.scale.y));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		/// <summary>The alpha last asked for.</summary>
		public float alpha = 1f;
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { this.alpha = alpha; }
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Only named by a using line.</summary>
	public static class SceneManager { }
}

namespace UnityEngine.Advertisements
{
	/// <summary>The ad service's: only named by a using line, no ads are shown.</summary>
	public static class Advertisement { }
}
