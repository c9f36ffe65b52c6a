// Stand-in for the Unity engine's Shader: only the type.
namespace UnityEngine
{
	public partial class Shader : Object
	{
	}
}
