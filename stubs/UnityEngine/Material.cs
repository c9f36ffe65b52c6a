// Stand-in for the Unity engine's Material: keeps its shader, colour and render queue; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Material : Object
	{
		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Material(Material source)
		{
			shader = source.shader;
			color = source.color;
			renderQueue = source.renderQueue;
			name = source.name;
			m_Floats = new Dictionary<string, float>(source.m_Floats);
			m_Vectors = new Dictionary<string, Vector4>(source.m_Vectors);
		}

		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		// Geometry, the queue of the usual shaders.
		public int renderQueue { get; set; } = 2000;
	}
}
