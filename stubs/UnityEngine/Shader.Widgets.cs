// Stand-in for the Unity engine's Shader: Find hands back one shader per name.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Shader
	{
		static Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			Shader shader;
			if (!s_Shaders.TryGetValue(name, out shader))
			{
				shader = new Shader();
				shader.name = name;
				s_Shaders[name] = shader;
			}
			return shader;
		}
	}
}
