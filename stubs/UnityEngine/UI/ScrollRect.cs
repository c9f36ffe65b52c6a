// Stand-in for the Unity engine's UI.ScrollRect: its content, view and settings. No input drags it; when the content
// has moved, LateUpdate reports the new normalized position through onValueChanged, as the engine does.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public partial class ScrollRect : UIBehaviour
	{
		public partial class ScrollRectEvent : UnityEvent<Vector2>
		{
		}

		Vector2 m_PrevPosition;

		public RectTransform content { get; set; }
		public RectTransform viewport { get; set; }
		public bool horizontal { get; set; } = true;
		public bool vertical { get; set; } = true;
		public float scrollSensitivity { get; set; } = 1f;
		public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

		// No input drags it, so it never moves on by itself.
		public void StopMovement()
		{
		}

		// 0 where the content's bottom-left edge meets the view's, 1 at its top-right; an axis on which the content is
		// no larger than the view reads 1 when the content has moved below the view's start, else 0.
		public Vector2 normalizedPosition
		{
			get
			{
				RectTransform view = viewport != null ? viewport : (RectTransform)transform;
				Rect viewRect = view.rect;
				Vector3[] corners = new Vector3[4];
				content.GetWorldCorners(corners);
				Vector2 contentMin = view.InverseTransformPoint(corners[0]);
				Vector2 contentMax = view.InverseTransformPoint(corners[2]);
				return new Vector2(Normalized(viewRect.xMin, viewRect.width, contentMin.x, contentMax.x - contentMin.x),
					Normalized(viewRect.yMin, viewRect.height, contentMin.y, contentMax.y - contentMin.y));
			}
		}

		static float Normalized(float viewMin, float viewSize, float contentMin, float contentSize)
		{
			if (contentSize <= viewSize)
				return viewMin > contentMin ? 1f : 0f;
			return (viewMin - contentMin) / (contentSize - viewSize);
		}

		protected virtual void LateUpdate()
		{
			if (content == null)
				return;
			Vector2 position = content.anchoredPosition;
			if (position == m_PrevPosition)
				return;
			m_PrevPosition = position;
			onValueChanged.Invoke(normalizedPosition);
		}
	}
}
