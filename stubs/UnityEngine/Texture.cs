// Stand-in for the Unity engine's Texture: the base of the texture types, with its size in pixels.
namespace UnityEngine
{
	public partial class Texture : Object
	{
		public virtual int width { get; set; }

		public virtual int height { get; set; }
	}
}
