// Stand-in for Unity's Android bridge, a device that is not here: Java objects keep the calls made
// on them, and the current activity prints the intent that it is asked to start.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class AndroidJavaObject {
		public string className;
		public object[] args;
		public List<string> calls = new List<string>();

		public AndroidJavaObject(string className, params object[] args) {
			this.className = className;
			this.args = args;
		}

		public void Call(string methodName, params object[] args) {
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			if (className == "currentActivity" && methodName == "startActivity") Debug.Log("startActivity: " + args[0]);
		}

		// Java's Intent setters return the intent itself.
		public T Call<T>(string methodName, params object[] args) {
			Call(methodName, args);
			return (T)(object)this;
		}

		// Uri.parse gives an object holding its string.
		public T CallStatic<T>(string methodName, params object[] args) {
			return (T)(object)new AndroidJavaObject(className, args);
		}

		// A constant gives its name; an object field gives an object of that name.
		public T GetStatic<T>(string fieldName) {
			return typeof(T) == typeof(string) ? (T)(object)fieldName : (T)(object)new AndroidJavaObject(fieldName);
		}

		public override string ToString() {
			return calls.Count == 0 ? string.Join(", ", args) : className + " " + string.Join(" ", calls);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
