// Stand-in for the Unity engine's Canvas: its sorting order, the default UI material, and the canvas update
// (willRenderCanvases) that Host.Frame raises after LateUpdate, where dirty UI graphics rebuild their meshes.
namespace UnityEngine
{
	public sealed partial class Canvas
	{
		static Material s_DefaultCanvasMaterial;

		public delegate void WillRenderCanvases();

		public static event WillRenderCanvases willRenderCanvases;

		public int sortingOrder { get; set; }

		public static Material GetDefaultCanvasMaterial()
		{
			if (s_DefaultCanvasMaterial == null)
			{
				s_DefaultCanvasMaterial = new Material(Shader.Find("UI/Default"));
				s_DefaultCanvasMaterial.name = "Default UI Material";
			}
			return s_DefaultCanvasMaterial;
		}

		internal static void SendWillRenderCanvases()
		{
			if (willRenderCanvases != null)
				willRenderCanvases();
		}
	}
}
