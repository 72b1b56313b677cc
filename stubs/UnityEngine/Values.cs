// Stand-in for Unity's value types and static services: Vector3, Quaternion, Color, Rect, the enums,
// Time, Input, Random, Debug, Screen and Application.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return a + (b - a) * t;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Degrees, applied in Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) {
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}
		static Quaternion Axis(float x, float y, float z, float degrees) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(half));
		}
		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum KeyCode { Space, Escape }
	public enum RuntimePlatform { LinuxPlayer, Android }
	public enum TextureFormat { RGB24 }

	public static class Time {
		public static float deltaTime, timeScale = 1;
	}

	public static class Input {
		/// <summary>
		/// Only button 0 can ever read as pressed in this stub, driven by Engine flags; Unity
		/// reports every mouse button.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && (Engine.mouseDown || Engine.mouseHeld); }
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static void InitState(int seed) { random = new System.Random(seed); }
		public static int Range(int min, int max) { return max <= min ? min : min + random.Next(max - min); }
		/// <summary>
		/// The upper bound is never returned here because NextDouble stays below 1; Unity's float
		/// Range can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 1280 by 720 unless a test assigns it; Unity reports the real window size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel = -1;
		public static string loadedLevelName;

		public static string persistentDataPath {
			get { return System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppContext.BaseDirectory, "persistentData")).FullName; }
		}

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static void LoadLevel(int index) { Engine.LoadLevel(Engine.SceneName(index)); }

		public static void Quit() {
			Debug.Log("Application.Quit");
			Engine.quit = true;
		}
	}
}
