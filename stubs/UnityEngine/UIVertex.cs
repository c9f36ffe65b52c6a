// Stand-in for the Unity engine's UIVertex: one vertex of a UI mesh.
namespace UnityEngine
{
	public partial struct UIVertex
	{
		public Vector3 position;
		public Vector3 normal;
		public Vector4 tangent;
		public Color32 color;
		public Vector4 uv0;

		public static UIVertex simpleVert
		{
			get
			{
				UIVertex vert = new UIVertex();
				vert.normal = new Vector3(0f, 0f, -1f);
				vert.tangent = new Vector4(1f, 0f, 0f, -1f);
				vert.color = new Color32(255, 255, 255, 255);
				return vert;
			}
		}
	}
}
