// Stand-in for the few parts of the Unity engine (UnityEngine, UnityEngine.UI) that the game's scripts use.
// It is not Unity: no scene, no frames, no drawing. Whoever plays the engine creates the components,
// wires their fields and calls Start and Update through SendMessage.
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
		/// <summary>
		/// Calls the named method of this component, public or not, as Unity does with Start and Update.
		/// </summary>
		public void SendMessage (string methodName) {
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color yellow { get { return new Color (1f, 0.92f, 0.016f, 1f); } }
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI {
	public class Text {
		public string text;
	}

	public class Image {
		public Color color;
	}
}
