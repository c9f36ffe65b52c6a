// Stand-in for the Unity engine's RectTransform: the rect it covers, computed from its parent's rect, anchors, size and pivot.
namespace UnityEngine
{
	public sealed partial class RectTransform
	{
		/// <summary>In local space: the pivot is at (0, 0).</summary>
		public Rect rect
		{
			get
			{
				Vector2 size = Vector2.Scale(ParentRect().size, m_AnchorMax - m_AnchorMin) + sizeDelta;
				return new Rect(-Vector2.Scale(m_Pivot, size), size);
			}
		}

		/// <summary>Bottom left, top left, top right, bottom right.</summary>
		public void GetLocalCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
			fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
			fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
			fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
		}

		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			GetLocalCorners(fourCornersArray);
			for (int i = 0; i < 4; i++)
				fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
		}

		Rect ParentRect()
		{
			RectTransform parentRect = parent as RectTransform;
			return parentRect != null ? parentRect.rect : new Rect(0f, 0f, 0f, 0f);
		}

		// Where anchoredPosition (0, 0) puts the pivot in the parent's local space.
		Vector2 AnchorReference()
		{
			Rect parentRect = ParentRect();
			Vector2 anchor = m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot);
			return parentRect.position + Vector2.Scale(anchor, parentRect.size);
		}
	}
}
