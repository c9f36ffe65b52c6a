namespace UnityEngine.UI
{
	/// <summary>
	/// An invisible graphic: it draws nothing but still takes raycasts, so a transparent area can
	/// catch clicks without the cost of a drawn Image.
	/// </summary>
	public class Empty4Raycast : MaskableGraphic
	{
		protected override void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
		}
	}
}
