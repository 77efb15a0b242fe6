// The plain stand-in for the Unity engine: time, input, resources, the application, the screen,
// the immediate GUI, the cursor and the log. The host sets the input axes and the GUI pointer.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName){
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class Resources {
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		// A prefab when Assets/Resources/<path>.prefab exists, loaded once; else null.
		public static Object Load(string path){
			if(!loaded.ContainsKey(path) && File.Exists(Path.Combine(Application.dataPath, "Resources", path + ".prefab"))){
				GameObject prefab = new GameObject(false);
				prefab.name = Path.GetFileName(path);
				loaded[path] = prefab;
			}
			Object found;
			loaded.TryGetValue(path, out found);
			return found;
		}
	}

	public static class Application {
		public static string dataPath { get { return Path.Combine(AppContext.BaseDirectory, "Assets"); } }

		// The level asked for, which the host loads after the frame.
		public static string level;

		public static void LoadLevel(string name){ level = name; }
	}

	public static class Screen {
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Debug {
		public static void Log(object message){ Console.WriteLine(message); }
	}

	// Rects count from the current group; the pointer is a screen point with a top-left origin.
	public static class GUI {
		public static GUISkin skin = new GUISkin();
		static Vector2 group;
		static Stack<Vector2> groups = new Stack<Vector2>();

		public static void BeginGroup(Rect position){
			groups.Push(group);
			group = new Vector2(group.x + position.x, group.y + position.y);
		}

		public static void EndGroup(){ group = groups.Pop(); }

		public static void Box(Rect position, string text, GUIStyle style){}

		public static void Label(Rect position, string text){}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb){
			if(!Engine.pressed || !Under(position)) return value;
			return leftValue + (Engine.pointer.x - group.x - position.x) / position.width * (rightValue - leftValue);
		}

		// True on the release inside the rect.
		public static bool Button(Rect position, string text){
			return Engine.wasPressed && !Engine.pressed && Under(position);
		}

		static bool Under(Rect r){
			float x = Engine.pointer.x - group.x, y = Engine.pointer.y - group.y;
			return x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
	}

	public class GUISkin : Object {
		public GUIStyle GetStyle(string styleName){ return new GUIStyle(); }
	}

	public class GUIStyle {}

	public enum CursorMode { Auto }

	public class Texture2D : Object {}

	public static class Cursor {
		// The texture last set.
		public static Texture2D texture;

		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode){ Cursor.texture = texture; }
	}

	public class Collision {
		public Transform transform;
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
