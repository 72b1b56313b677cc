// Stand-in for Unity's built-in components, which keep the state their callers set for the host to
// read: no renderer, no audio and no physics stand behind them.
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine {

	public class Animator : Behaviour {
		public Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.ContainsKey(name) && (bool)parameters[name]; }
		public float GetFloat(string name) { return parameters.ContainsKey(name) ? (float)parameters[name] : 0; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public int timesPlayed;
		public void Play() { isPlaying = true; timesPlayed++; }
		public void Stop() { isPlaying = false; }
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 velocity;
		// A force acts on a mass of 1 over one physics step of 0.02 s; a kinematic body ignores it.
		public void AddForce(Vector3 force) {
			if (!isKinematic) velocity = velocity + force * 0.02f;
		}
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class SpriteRenderer : Component {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Component { }
	public class BoxCollider : Collider { }

	public class Collision {
		public GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Sprite : Object { }

	public class Texture2D : Object {
		public int width, height;
		byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) {
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		// Copies the screen, which is blank as nothing renders; it is only there while a frame is drawn.
		public void ReadPixels(Rect source, int destX, int destY) {
			if (!Engine.drawing) Debug.Log("ReadPixels was called to read pixels from system frame buffer, while not inside drawing frame.");
			System.Array.Clear(pixels, 0, pixels.Length);
		}

		public void Apply() { }

		public byte[] EncodeToPNG() {
			var stream = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, stream);
			return stream.ToArray();
		}
	}
}
