// Stand-in for the Unity engine's Material: its named float and vector properties.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Material
	{
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();

		public void SetFloat(string name, float value)
		{
			m_Floats[name] = value;
		}

		/// <summary>A property never set reads 0.</summary>
		public float GetFloat(string name)
		{
			float value;
			return m_Floats.TryGetValue(name, out value) ? value : 0f;
		}

		public void SetVector(string name, Vector4 value)
		{
			m_Vectors[name] = value;
		}

		/// <summary>A property never set reads (0, 0, 0, 0).</summary>
		public Vector4 GetVector(string name)
		{
			Vector4 value;
			return m_Vectors.TryGetValue(name, out value) ? value : new Vector4(0f, 0f, 0f, 0f);
		}
	}
}
