// Stand-in for the Unity engine's GameObject: components (Awake/OnEnable at AddComponent), active state, find by name, path or tag.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public sealed partial class GameObject : Object
	{
		internal List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;

		/// <summary>
		/// Any int is kept in this stub, unlike Unity, which only takes layers 0 to 31 and logs an
		/// error for any other value.
		/// </summary>
		public int layer { get; set; }
		/// <summary>
		/// Any string can be set as the tag here, unlike Unity, which throws when set to a tag that
		/// is not defined in the project.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool isStatic { get; set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			Host.NoteMainThread();
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			Host.s_GameObjects.Add(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type type in components)
				AddComponent(type);
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>
		/// Gives a new default Scene on every read in this stub, not the scene the object belongs
		/// to as in Unity.
		/// </summary>
		public SceneManagement.Scene scene
		{
			get { return new SceneManagement.Scene(); }
		}

		public bool activeSelf
		{
			get { return m_ActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (m_Destroyed || !m_ActiveSelf)
					return false;
				Transform parent = m_Transform.m_Parent;
				return parent == null || parent.m_GameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
				return;
			var before = new List<KeyValuePair<GameObject, bool>>();
			CollectHierarchy(this, before);
			m_ActiveSelf = value;
			ApplyActiveChanges(before);
		}

		/// <summary>Sends OnEnable/OnDisable (and a first Awake) where the active state in the hierarchy changed.</summary>
		internal static void ApplyActiveChanges(List<KeyValuePair<GameObject, bool>> before)
		{
			foreach (KeyValuePair<GameObject, bool> entry in before)
			{
				GameObject go = entry.Key;
				bool now = go.activeInHierarchy;
				if (now == entry.Value)
					continue;
				foreach (Component component in go.m_Components.ToArray())
				{
					Behaviour behaviour = component as Behaviour;
					if (behaviour == null || behaviour.m_Destroyed)
						continue;
					if (now)
						behaviour.OnBecameActive();
					else
						behaviour.OnBecameInactive();
				}
			}
		}

		internal static void CollectHierarchy(GameObject go, List<KeyValuePair<GameObject, bool>> into)
		{
			into.Add(new KeyValuePair<GameObject, bool>(go, go.activeInHierarchy));
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				CollectHierarchy(child.m_GameObject, into);
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract
				|| componentType == typeof(Component) || componentType == typeof(Behaviour) || componentType == typeof(MonoBehaviour))
			{
				Debug.LogError("AddComponent: " + componentType + " is not a component type that can be added.");
				return null;
			}
			if (typeof(Transform).IsAssignableFrom(componentType))
				return componentType == m_Transform.GetType() ? null : m_Transform.ReplaceWith(componentType);
			foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type required in new[] { require.m_Type0, require.m_Type1, require.m_Type2 })
				{
					if (required != null && GetComponent(required) == null)
						AddComponent(required);
				}
			}
			// The engine sets the owner before the constructor runs, so field initializers may use it.
			var component = (Component)RuntimeHelpers.GetUninitializedObject(componentType);
			component.m_GameObject = this;
			ConstructorInfo constructor = componentType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			constructor.Invoke(component, null);
			m_Components.Add(component);
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null)
			{
				if (behaviour is MonoBehaviour mono)
					Host.s_Behaviours.Add(mono);
				if (activeInHierarchy)
					behaviour.OnBecameActive();
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in m_Components)
			{
				if (!component.m_Destroyed && type.IsInstanceOfType(component))
					return component;
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component component in m_Components)
			{
				if (component.m_Destroyed)
					continue;
				for (Type t = component.GetType(); t != null; t = t.BaseType)
				{
					if (t.Name == type || t.FullName == type)
						return component;
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			return ToArray<T>(GetComponents(typeof(T)));
		}

		public Component[] GetComponents(Type type)
		{
			var results = new List<Component>();
			GetComponents(type, results);
			return results.ToArray();
		}

		public void GetComponents(Type type, List<Component> results)
		{
			results.Clear();
			foreach (Component component in m_Components)
			{
				if (!component.m_Destroyed && type.IsInstanceOfType(component))
					results.Add(component);
			}
		}

		public T GetComponentInChildren<T>()
		{
			return (T)(object)GetComponentInChildren(typeof(T), false);
		}

		public Component GetComponentInChildren(Type type)
		{
			return GetComponentInChildren(type, false);
		}

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
				return null;
			Component found = GetComponent(type);
			if (found != null)
				return found;
			foreach (Transform child in m_Transform.m_Children)
			{
				found = child.m_GameObject.GetComponentInChildren(type, includeInactive);
				if (found != null)
					return found;
			}
			return null;
		}

		public T GetComponentInParent<T>()
		{
			return (T)(object)GetComponentInParent(typeof(T));
		}

		public Component GetComponentInParent(Type type)
		{
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
			{
				if (!t.m_GameObject.activeInHierarchy)
					continue;
				Component found = t.m_GameObject.GetComponent(type);
				if (found != null)
					return found;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>()
		{
			return ToArray<T>(GetComponentsInChildren(typeof(T), false));
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return ToArray<T>(GetComponentsInChildren(typeof(T), includeInactive));
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return GetComponentsInChildren(type, false);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			var results = new List<Component>();
			CollectInChildren(type, includeInactive, results);
			return results.ToArray();
		}

		void CollectInChildren(Type type, bool includeInactive, List<Component> results)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			foreach (Component component in m_Components)
			{
				if (!component.m_Destroyed && type.IsInstanceOfType(component))
					results.Add(component);
			}
			foreach (Transform child in m_Transform.m_Children)
				child.m_GameObject.CollectInChildren(type, includeInactive, results);
		}

		public Component[] GetComponentsInParent(Type type)
		{
			return GetComponentsInParent(type, false);
		}

		public Component[] GetComponentsInParent(Type type, bool includeInactive)
		{
			var results = new List<Component>();
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
			{
				if (!includeInactive && !t.m_GameObject.activeInHierarchy)
					continue;
				foreach (Component component in t.m_GameObject.m_Components)
				{
					if (!component.m_Destroyed && type.IsInstanceOfType(component))
						results.Add(component);
				}
			}
			return results.ToArray();
		}

		static T[] ToArray<T>(Component[] components)
		{
			var array = new T[components.Length];
			for (int i = 0; i < components.Length; i++)
				array[i] = (T)(object)components[i];
			return array;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = Deliver(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName)
		{
			SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessageUpwards(string methodName, object value)
		{
			SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			SendMessageUpwards(methodName, null, options);
		}

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
				received |= t.m_GameObject.Deliver(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			BroadcastMessage(methodName, null, options);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			bool received = BroadcastDeliver(methodName, parameter);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		bool BroadcastDeliver(string methodName, object parameter)
		{
			if (!activeInHierarchy)
				return false;
			bool received = Deliver(methodName, parameter);
			foreach (Transform child in m_Transform.m_Children.ToArray())
				received |= child.m_GameObject.BroadcastDeliver(methodName, parameter);
			return received;
		}

		bool Deliver(string methodName, object value)
		{
			bool received = false;
			foreach (Component component in m_Components.ToArray())
			{
				if (component is MonoBehaviour behaviour && !behaviour.m_Destroyed)
					received |= Host.SendMessage(behaviour, methodName, value);
			}
			return received;
		}

		public static GameObject Find(string name)
		{
			if (name == null)
				return null;
			bool rooted = name.StartsWith("/");
			string path = rooted ? name.Substring(1) : name;
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			foreach (GameObject go in Host.s_GameObjects.ToArray())
			{
				if (go.m_Destroyed || go.name != first || (rooted && go.m_Transform.m_Parent != null))
					continue;
				GameObject found = go;
				if (slash >= 0)
				{
					Transform child = go.m_Transform.Find(path.Substring(slash + 1));
					found = child == null ? null : child.m_GameObject;
				}
				if (found != null && found.activeInHierarchy)
					return found;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// Any tag string is accepted, and a tag on no active object gives an empty array. Unity
		/// throws UnityException for a tag that is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var results = new List<GameObject>();
			foreach (GameObject go in Host.s_GameObjects)
			{
				if (go.activeInHierarchy && go.tag == tag)
					results.Add(go);
			}
			return results.ToArray();
		}

		/// <summary>
		/// Gives an object with only a Transform, named after the enum value. Unity's primitive
		/// also gets a mesh filter, a mesh renderer and a collider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			return new GameObject(type.ToString());
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed)
				return;
			if (activeInHierarchy)
			{
				// OnDisable runs for the whole hierarchy before any OnDestroy.
				var all = new List<KeyValuePair<GameObject, bool>>();
				CollectHierarchy(this, all);
				foreach (KeyValuePair<GameObject, bool> entry in all)
				{
					foreach (Component component in entry.Key.m_Components.ToArray())
					{
						if (component is Behaviour behaviour && !behaviour.m_Destroyed)
							behaviour.OnBecameInactive();
					}
				}
			}
			DestroyHierarchy();
			m_Transform.DetachFromParent();
		}

		void DestroyHierarchy()
		{
			foreach (Transform child in m_Transform.m_Children.ToArray())
				child.m_GameObject.DestroyHierarchy();
			foreach (Component component in m_Components.ToArray())
			{
				if (component is Behaviour behaviour && !behaviour.m_Destroyed)
					behaviour.OnDestroyed();
				component.m_Destroyed = true;
			}
			m_Destroyed = true;
			Host.s_GameObjects.Remove(this);
		}

		internal void RemoveComponent(Component component)
		{
			m_Components.Remove(component);
		}

		internal GameObject CloneHierarchy(Dictionary<Object, Object> map)
		{
			var clone = (GameObject)CloneObject();
			map[this] = clone;
			clone.m_Components = new List<Component>();
			foreach (Component component in m_Components)
			{
				if (component.m_Destroyed)
					continue;
				var copy = (Component)component.CloneObject();
				copy.m_GameObject = clone;
				copy.ResetForClone();
				clone.m_Components.Add(copy);
				map[component] = copy;
				if (copy is MonoBehaviour mono)
					Host.s_Behaviours.Add(mono);
			}
			clone.m_Transform = (Transform)map[m_Transform];
			Host.s_GameObjects.Add(clone);
			foreach (Transform child in m_Transform.m_Children)
			{
				GameObject childClone = child.m_GameObject.CloneHierarchy(map);
				childClone.m_Transform.m_Parent = clone.m_Transform;
				clone.m_Transform.m_Children.Add(childClone.m_Transform);
			}
			return clone;
		}

		/// <summary>
		/// Only direct fields of types derived from MonoBehaviour are rewritten to point at the
		/// clones, and readonly fields are skipped. Unity's Instantiate also remaps references on
		/// built-in components and those held in arrays, lists and nested serializable classes.
		/// </summary>
		internal void RemapReferences(Dictionary<Object, Object> map)
		{
			foreach (Object copy in map.Values)
			{
				if (!(copy is MonoBehaviour))
					continue;
				for (Type t = copy.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.IsInitOnly || !typeof(Object).IsAssignableFrom(field.FieldType))
							continue;
						var value = field.GetValue(copy) as Object;
						Object replacement;
						if (!ReferenceEquals(value, null) && map.TryGetValue(value, out replacement))
							field.SetValue(copy, replacement);
					}
				}
			}
		}

		internal void AwakeHierarchy()
		{
			if (!activeInHierarchy)
				return;
			foreach (Component component in m_Components.ToArray())
			{
				if (component is Behaviour behaviour && !behaviour.m_Destroyed)
					behaviour.OnBecameActive();
			}
			foreach (Transform child in m_Transform.m_Children.ToArray())
				child.m_GameObject.AwakeHierarchy();
		}
	}
}
