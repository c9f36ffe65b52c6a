// Stand-in for the Unity engine's Object: identity, name, destroy (a destroyed object compares equal to null), instantiate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Object
	{
		static int s_NextInstanceId;
		int m_InstanceId = System.Threading.Interlocked.Increment(ref s_NextInstanceId);
		internal bool m_Destroyed;
		internal bool m_DestroyPending;
		string m_Name = "";

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x), yNull = IsNull(y);
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			if (other == null)
				return IsNull(this);
			return other is Object o && this == o;
		}

		public override int GetHashCode()
		{
			return m_InstanceId;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>Destroys at the end of the current frame (see Host.Frame).</summary>
		public static void Destroy(Object obj)
		{
			if (IsNull(obj) || obj.m_DestroyPending)
				return;
			obj.m_DestroyPending = true;
			Host.s_PendingDestroys.Add(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (!IsNull(obj))
				obj.DestroyNow();
		}

		internal virtual void DestroyNow()
		{
			m_Destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// One scene only: nothing is unloaded, so there is nothing to keep.
		}

		public static Object Instantiate(Object original)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				// Unlike Unity, which copies an asset's serialized fields, this copy shares every
				// array and object that the original's fields point to.
				Object copy = original.CloneObject();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			GameObject clone = source.CloneHierarchy(map);
			clone.name = source.name + "(Clone)";
			clone.RemapReferences(map);
			clone.AwakeHierarchy();
			return map[original];
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		/// <summary>A shallow copy with a fresh identity (assets: sprites, textures, ...).</summary>
		internal Object CloneObject()
		{
			Object copy = (Object)MemberwiseClone();
			copy.m_InstanceId = System.Threading.Interlocked.Increment(ref s_NextInstanceId);
			copy.m_DestroyPending = false;
			return copy;
		}
	}
}
