using UnityEngine;

/// <summary>
/// The centre and size of a RectTransform's rect in world space, where UI shaders compare their
/// clip rect with vertex positions.
/// </summary>
public static class RectTransformExtensions
{
	static Vector3[] s_Corners = new Vector3[4];

	public static float CenterX(this RectTransform rectTransform)
	{
		rectTransform.GetWorldCorners(s_Corners);
		return (s_Corners[0].x + s_Corners[2].x) * 0.5f;
	}

	public static float CenterY(this RectTransform rectTransform)
	{
		rectTransform.GetWorldCorners(s_Corners);
		return (s_Corners[0].y + s_Corners[2].y) * 0.5f;
	}

	public static float Width(this RectTransform rectTransform)
	{
		rectTransform.GetWorldCorners(s_Corners);
		return s_Corners[2].x - s_Corners[0].x;
	}

	public static float Height(this RectTransform rectTransform)
	{
		rectTransform.GetWorldCorners(s_Corners);
		return s_Corners[2].y - s_Corners[0].y;
	}
}
