// Stand-in for the Unity engine's Component: belongs to one GameObject and forwards component lookups to it.
using System;

namespace UnityEngine
{
	public partial class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		/// <summary>
		/// A destroyed component still gives its GameObject's transform here, unlike Unity, which
		/// throws MissingReferenceException.
		/// </summary>
		public Transform transform
		{
			get { return m_GameObject.m_Transform; }
		}

		public override string name
		{
			get { return m_GameObject.name; }
			set { m_GameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return m_GameObject.GetComponent(type);
		}

		public T GetComponentInChildren<T>()
		{
			return m_GameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return m_GameObject.GetComponentsInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return m_GameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public T GetComponentInParent<T>()
		{
			return m_GameObject.GetComponentInParent<T>();
		}

		/// <summary>Clears the engine-side state a copy made by Instantiate must not share.</summary>
		internal virtual void ResetForClone()
		{
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed)
				return;
			if (this is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			if (this is Behaviour behaviour)
			{
				behaviour.OnBecameInactive();
				behaviour.OnDestroyed();
			}
			m_Destroyed = true;
			m_GameObject.RemoveComponent(this);
		}
	}
}
