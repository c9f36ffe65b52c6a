// Stand-in for the Unity engine's RectTransform: anchors, pivot, anchored position and size (offsets derive from them);
// the anchored position is the local position seen from the anchors' reference point in the parent's rect.
namespace UnityEngine
{
	public sealed partial class RectTransform : Transform
	{
		Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
		Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
		Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

		// Changing the anchors or the pivot keeps the anchored position, as the engine does.
		public Vector2 anchorMin
		{
			get { return m_AnchorMin; }
			set { Vector2 position = anchoredPosition; m_AnchorMin = value; anchoredPosition = position; }
		}

		public Vector2 anchorMax
		{
			get { return m_AnchorMax; }
			set { Vector2 position = anchoredPosition; m_AnchorMax = value; anchoredPosition = position; }
		}

		public Vector2 pivot
		{
			get { return m_Pivot; }
			set { Vector2 position = anchoredPosition; m_Pivot = value; anchoredPosition = position; }
		}

		public Vector2 anchoredPosition
		{
			get { return (Vector2)localPosition - AnchorReference(); }
			set
			{
				Vector2 reference = AnchorReference();
				localPosition = new Vector3(reference.x + value.x, reference.y + value.y, localPosition.z);
			}
		}

		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
			set
			{
				Vector2 offset = value - offsetMin;
				sizeDelta -= offset;
				anchoredPosition += Vector2.Scale(offset, Vector2.one - pivot);
			}
		}

		public Vector2 offsetMax
		{
			get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
			set
			{
				Vector2 offset = value - offsetMax;
				sizeDelta += offset;
				anchoredPosition += Vector2.Scale(offset, pivot);
			}
		}
	}
}
