// Stand-in of the Unity engine: objects, components and behaviours. The frame loop that drives
// them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get => objectName; set => objectName = value; }

		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (Alive(obj)) Host.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// Unlike Unity, which keeps only root objects and warns on others, this stub marks any
			// object. LoadScene only removes roots, so a kept child still goes with its root.
			go.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was && !activeInHierarchy) Host.Deactivated(this);
			if (!was && activeInHierarchy) Host.Activated(this);
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent need in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => need.type.IsInstanceOfType(c)))
					Host.Attach(this, (Component)Activator.CreateInstance(need.type));
			return (T)Host.Attach(this, new T());
		}

		/// <summary>Calls the method on every behaviour of the object; see Host.Call.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= Host.Call(b, methodName, value, value != null);
			if (!received) Debug.Log($"SendMessage {methodName} has no receiver!");
		}

		public static GameObject Find(string name) =>
			Host.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Host.objects.Where(o => !o.destroyed && o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				// Unlike Unity, turning a behaviour off sends no OnDisable here; only turning it
				// on calls Enabled, which sends OnEnable to a behaviour that has awoken and is
				// active.
				if (value) Enabled();
			}
		}
		internal virtual void Enabled() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void Enabled()
		{
			if (awoken && gameObject.activeInHierarchy) Host.Call(this, "OnEnable", null, false);
		}

		public void StartCoroutine(string methodName) => Host.Call(this, methodName, null, false, methodName);
		public void StartCoroutine(string methodName, object value) => Host.Call(this, methodName, value, true, methodName);
		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine, null);
		public void StopCoroutine(string methodName) => Host.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
		public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Host.FrameAfter(time)));
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Vector3 local, scale = Vector3.one;
		float angle;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		bool changed;

		/// <summary>Set by every change of position, angle, scale or parent, here or above.</summary>
		public bool hasChanged { get => changed; set => changed = value; }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		void Changed()
		{
			changed = true;
			foreach (Transform child in children) child.Changed();
		}

		public Vector3 localPosition { get => local; set { if (local != value) Changed(); local = value; } }
		public Vector3 localScale { get => scale; set { if (scale != value) Changed(); scale = value; } }
		internal float localAngle { get => angle; set { if (angle != value) Changed(); angle = value; } }
		internal float worldAngle => (parentTransform?.worldAngle ?? 0f) + angle;
		internal Vector3 lossyScale => parentTransform == null ? scale
			: new Vector3(parentTransform.lossyScale.x * scale.x, parentTransform.lossyScale.y * scale.y, parentTransform.lossyScale.z * scale.z);

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return local;
				Vector3 s = parentTransform.lossyScale, p = parentTransform.position;
				double r = parentTransform.worldAngle * Math.PI / 180, x = local.x * s.x, y = local.y * s.y;
				return new Vector3(p.x + (float)(x * Math.Cos(r) - y * Math.Sin(r)), p.y + (float)(x * Math.Sin(r) + y * Math.Cos(r)), p.z + local.z * s.z);
			}
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 s = parentTransform.lossyScale, d = value - parentTransform.position;
				double r = -parentTransform.worldAngle * Math.PI / 180;
				double x = d.x * Math.Cos(r) - d.y * Math.Sin(r), y = d.x * Math.Sin(r) + d.y * Math.Cos(r);
				localPosition = new Vector3(Divide((float)x, s.x), Divide((float)y, s.y), Divide(d.z, s.z));
			}
		}

		static float Divide(float a, float b) => b == 0f ? 0f : a / b;

		/// <summary>Only z turns in 2D; it reads in [0, 360).</summary>
		public Vector3 eulerAngles
		{
			get => new Vector3(0f, 0f, ((worldAngle % 360f) + 360f) % 360f % 360f);
			set => localAngle = value.z - (parentTransform?.worldAngle ?? 0f);
		}

		public void Rotate(Vector3 eulers) => localAngle += eulers.z;

		/// <summary>Keeps the world position, rotation and scale.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position, s = lossyScale;
				float a = worldAngle;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				Changed();
				value?.children.Add(this);
				Vector3 ps = value?.lossyScale ?? Vector3.one;
				scale = new Vector3(Divide(s.x, ps.x), Divide(s.y, ps.y), Divide(s.z, ps.z));
				angle = a - (value?.worldAngle ?? 0f);
				position = p;
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
