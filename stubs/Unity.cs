// Stand-in for Unity, its Standard Assets' AeroplaneController and SmoothFollow, and HOTween: only what is called.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Only null is false here; Unity also makes destroyed objects false.
		/// </summary>
		public static implicit operator bool (Object o) => o is not null;
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () where T : Component => (T)components.Find(c => c is T);
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		/// <summary>
		/// Reaches only this component and ignores a missing method; Unity messages every script on
		/// the object and by default logs a missing receiver.
		/// </summary>
		public void SendMessage (string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		/// <summary>
		/// Runs at once, not after the delay as in Unity.
		/// </summary>
		public void Invoke (string methodName, float time) => SendMessage(methodName);
	}

	public class Camera : Component {
		public static Camera main;
	}

	public record struct Quaternion (float x, float y, float z, float w);

	public class RectTransform {
		public Quaternion rotation;
	}

	public static class Time {
		public static float time, timeScale = 1;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey (string key) => ints.ContainsKey(key);
		public static int GetInt (string key) => ints.GetValueOrDefault(key);
		public static void SetInt (string key, int value) => ints[key] = value;
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text = ""; }
	public class Image : Component { public float fillAmount; public RectTransform rectTransform = new RectTransform(); }
	public class Scrollbar : Component { public float value; }
	public class Slider : Component { public float value; }
	public class Toggle : Component { public bool isOn; }
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public string name; }

	public static class SceneManager {
		static Scene active;
		public static void LoadScene (string sceneName) => active.name = sceneName;
		public static Scene GetActiveScene () => active;
	}
}

namespace UnityStandardAssets.Vehicles.Aeroplane {
	public class AeroplaneController : UnityEngine.MonoBehaviour {
		public static AeroplaneController instance = null;
		public float Altitude, ForwardSpeed, PitchAngle, PlaneHeightLimit = 500;
		void Awake () {
			instance = this;
		}
	}
}

public class SmoothFollow : UnityEngine.MonoBehaviour { }

namespace Holoville.HOTween { }
