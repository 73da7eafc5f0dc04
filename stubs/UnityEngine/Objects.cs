// Stand-in for the Unity engine: objects, components, the hierarchy and the built-in components.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj) { Destroy(obj, 0); }
		public static void Destroy (Object obj, float t) { Engine.Destroy(obj, t); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied in this stub, as the cast throws for anything else,
			// while Unity also copies a component together with its object.
			return Engine.Instantiate((GameObject)original, position, rotation);
		}
		internal Object Copy () { return (Object)MemberwiseClone(); }

		// As in Unity, a destroyed object compares equal to null.
		static bool Alive (Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool (Object o) { return Alive(o); }
		public static bool operator == (Object a, Object b) { return Alive(a) && Alive(b) ? ReferenceEquals(a, b) : Alive(a) == Alive(b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals(o); }
		public override int GetHashCode () { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		internal readonly List<Component> components = new List<Component>();

		// A new object is part of the loaded scene, as in Unity.
		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		/// <summary>
		/// Only the flag changes in this stub, while Unity also calls OnEnable or OnDisable on the
		/// object's scripts when the state changes.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) { if (c is T) { return (T)c; } }
			return null;
		}
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform mParent;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return mParent; }
			// The local position and rotation are kept here, so the world position moves with the
			// new parent, while Unity's parent setter keeps the world position.
			set {
				if (!ReferenceEquals(mParent, null)) { mParent.children.Remove(this); }
				mParent = value;
				if (!ReferenceEquals(value, null)) { value.children.Add(this); }
			}
		}
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}
		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		// Rotate and Translate work in the object's own space, as Unity's do by default.
		public void Rotate (float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void Translate (float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void LookAt (Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	// Unity's default force mode: velocity changes by force / mass for each physics step.
	public class Rigidbody : Component {
		public Vector3 velocity;
		public float drag, mass = 1;
		internal Vector3 force;
		public void AddForce (Vector3 f) { force = force + f; }
		public void AddRelativeForce (Vector3 f) { force = force + transform.rotation * f; }
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	// A box around the object's position plus center, in world axes.
	public class BoxCollider : Collider {
		public Vector3 center, size = new Vector3(1, 1, 1);
	}

	public class Collision {
		public Collider collider;
	}

	// Plays its one clip, which moves clipTarget by clipMove in world space.
	public class Animation : Component {
		public Transform clipTarget;
		public Vector3 clipMove;
		/// <summary>
		/// The move happens at once in this stub, while Unity plays an animation over time.
		/// </summary>
		public void Play () {
			if (clipTarget != null) { clipTarget.position = clipTarget.position + clipMove; }
		}
	}

	// Silent.
	public class AudioSource : Component {
		public void Play () {}
	}

	public class Renderer : Component {}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {}
	}
}
