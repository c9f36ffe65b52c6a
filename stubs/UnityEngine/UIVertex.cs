// Stand-in for the Unity engine's UIVertex: one vertex of a UI mesh.
namespace UnityEngine
{
	public partial struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
		public Vector4 uv0;

		public static UIVertex simpleVert
		{
			get
			{
				UIVertex vert = new UIVertex();
				vert.color = new Color32(255, 255, 255, 255);
				return vert;
			}
		}
	}
}
