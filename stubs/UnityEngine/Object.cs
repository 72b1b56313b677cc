// Stand-in for Unity's object model (Object, GameObject, Component, Transform, Behaviour, MonoBehaviour).
// No renderer and no physics: Engine.cs runs the frames that the host asks for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Equality here is plain reference equality. Unity overloads == so that a destroyed Object
	/// compares equal to null; in this stub a destroyed object stays non-null.
	/// </summary>
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<object, object>();
			GameObject copy = Engine.Copy(source, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return (Object)copies[original];
		}

		public static void Destroy(Object obj) {
			if (obj != null) Engine.destroyed.Add(obj);
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		bool active = true;
		public Transform transform;

		public GameObject(string name, params Type[] components) {
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			foreach (Type type in components)
				if (type != typeof(RectTransform)) AddComponent(type);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				Engine.Call(behaviour, methodName, value);
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			// World position here only adds the parent's position. Unity also applies the parent's
			// rotation and scale, so results differ under a rotated or scaled parent.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the world position, as Unity does.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public void Translate(Vector3 translation) { localPosition = localPosition + localRotation * translation; }
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
	}

	public class RectTransform : Transform { }

	public class WaitForEndOfFrame { }

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(routine); }

		public static void print(object message) { Debug.Log(message); }
	}
}
