// Stand-in for Unity's PlayerPrefs: a key holds one int, float or string, and reading it as another
// type gives the default. Saved to a file under Application.persistentDataPath, kept across starts.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {

	public static class PlayerPrefs {
		class Store {
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
		static Store store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();

		static bool changed;

		// The engine saves at the end of each frame in which something changed.
		public static void Save() {
			if (changed) File.WriteAllText(path, JsonSerializer.Serialize(store));
			changed = false;
		}

		static void Remove(string key) {
			store.ints.Remove(key);
			store.floats.Remove(key);
			store.strings.Remove(key);
		}

		static T Get<T>(Dictionary<string, T> values, string key, T defaultValue) {
			T value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		static void Set<T>(Dictionary<string, T> values, string key, T value) {
			Remove(key);
			values[key] = value;
			changed = true;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(store.ints, key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(store.floats, key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(store.strings, key, defaultValue); }
		public static void SetInt(string key, int value) { Set(store.ints, key, value); }
		public static void SetFloat(string key, float value) { Set(store.floats, key, value); }
		public static void SetString(string key, string value) { Set(store.strings, key, value); }

		public static void DeleteAll() {
			store = new Store();
			changed = true;
		}
	}
}
