using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI.Extensions
{
	/// <summary>
	/// A ScrollRect that pages through its items and has no ends: the items stand in a row (or a
	/// column), a drag or a button slides the view to the nearest or the next item, and past the last
	/// item the first one comes round again.
	/// </summary>
	[RequireComponent(typeof(ScrollRect))]
	public class InfiniteScrollSnap : MonoBehaviour, IBeginDragHandler, IEndDragHandler
	{
		public enum ScrollDirection
		{
			Horizontal,
			Vertical
		}

		public ScrollDirection direction = ScrollDirection.Horizontal;
		public Button nextButton;
		public Button prevButton;
		// How many items the view shows at once; with autoLayoutItems each item is sized to fit.
		public int itemsVisibleAtOnce = 1;
		public bool autoLayoutItems = true;
		// When set, one step of the mouse wheel scrolls one item.
		public bool linkScrolrectScrollSensitivity = false;
		public float speed = 5f;

		ScrollRect m_ScrollRect;
		RectTransform m_Content;
		readonly List<RectTransform> m_Items = new List<RectTransform>();
		float m_ItemSize;
		// The step the view slides to, counted along the endless row; it shows item step mod count.
		int m_Step;
		bool m_Lerp;
		// While set, the next and previous buttons do nothing; a slide they start sets it until it ends.
		bool m_ClickCD;

		bool Horizontal
		{
			get { return direction == ScrollDirection.Horizontal; }
		}

		void Awake()
		{
			m_ScrollRect = GetComponent<ScrollRect>();
			m_Content = m_ScrollRect.content;
		}

		void Start()
		{
			m_ScrollRect.horizontal = Horizontal;
			m_ScrollRect.vertical = !Horizontal;
			if (nextButton != null)
				nextButton.onClick.AddListener(NextScreen);
			if (prevButton != null)
				prevButton.onClick.AddListener(PreviousScreen);
			m_ScrollRect.onValueChanged.AddListener(OnScrolled);
			UpdateListItemsSize();
			UpdateListItemPositions();
		}

		void Update()
		{
			if (!m_Lerp)
				return;
			Vector2 target = StepPosition(m_Step);
			m_Content.anchoredPosition = Vector2.Lerp(m_Content.anchoredPosition, target, speed * Time.deltaTime);
			if (Vector2.Distance(m_Content.anchoredPosition, target) < 0.25f)
			{
				m_Content.anchoredPosition = target;
				m_Lerp = false;
				m_ClickCD = false;
			}
			UpdateListItemPositions();
		}

		void OnScrolled(Vector2 position)
		{
			UpdateListItemPositions();
		}

		public void UpdateListItemsSize()
		{
			m_Items.Clear();
			foreach (Transform child in m_Content)
			{
				if (child.gameObject.activeSelf)
					m_Items.Add((RectTransform)child);
			}
			if (m_Items.Count == 0)
				return;
			if (autoLayoutItems)
			{
				RectTransform view = m_ScrollRect.viewport != null ? m_ScrollRect.viewport : (RectTransform)transform;
				m_ItemSize = (Horizontal ? view.rect.width : view.rect.height) / itemsVisibleAtOnce;
				foreach (RectTransform item in m_Items)
					item.sizeDelta = Horizontal ? new Vector2(m_ItemSize, item.sizeDelta.y) : new Vector2(item.sizeDelta.x, m_ItemSize);
			}
			else
			{
				m_ItemSize = Horizontal ? m_Items[0].rect.width : m_Items[0].rect.height;
			}
			if (linkScrolrectScrollSensitivity)
				m_ScrollRect.scrollSensitivity = m_ItemSize;
		}

		// Each item takes the step, among those around the view, that shows it; so whichever way the
		// view goes, items are waiting there.
		public void UpdateListItemPositions()
		{
			int count = m_Items.Count;
			if (count == 0 || m_ItemSize <= 0)
				return;
			int first = NearestStep() - Mathf.Max(0, count - itemsVisibleAtOnce) / 2;
			Vector2 anchor = Horizontal ? new Vector2(0, 0.5f) : new Vector2(0.5f, 1);
			for (int i = 0; i < count; i++)
			{
				int step = first + Mod(i - first, count);
				m_Items[i].anchorMin = anchor;
				m_Items[i].anchorMax = anchor;
				m_Items[i].pivot = anchor;
				m_Items[i].anchoredPosition = Horizontal ? new Vector2(step * m_ItemSize, 0) : new Vector2(0, -step * m_ItemSize);
			}
		}

		public void ResetPage()
		{
			SlideTo(0, false);
		}

		public void NextScreen()
		{
			if (m_ClickCD)
				return;
			m_ClickCD = true;
			SlideTo(NearestStep() + 1, true);
		}

		public void PreviousScreen()
		{
			if (m_ClickCD)
				return;
			m_ClickCD = true;
			SlideTo(NearestStep() - 1, true);
		}

		// The item in view, 0 to the item count - 1.
		public int CurrentPage()
		{
			return m_Items.Count == 0 ? 0 : Mod(NearestStep(), m_Items.Count);
		}

		// Goes to the item the short way round; smooth slides there, otherwise the view jumps.
		public void ChangePage(int page, bool smooth)
		{
			int count = m_Items.Count;
			if (count == 0)
				return;
			int step = NearestStep();
			int delta = Mod(page - step, count);
			if (delta > count / 2)
				delta -= count;
			SlideTo(step + delta, smooth);
		}

		public bool GetClickCD()
		{
			return m_ClickCD;
		}

		public void SetClickCD(bool clickCD)
		{
			m_ClickCD = clickCD;
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			m_Lerp = false;
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			SlideTo(NearestStep(), true);
		}

		void SlideTo(int step, bool smooth)
		{
			m_Step = step;
			m_ScrollRect.StopMovement();
			m_Lerp = smooth;
			if (!smooth)
			{
				m_Content.anchoredPosition = StepPosition(step);
				UpdateListItemPositions();
			}
		}

		int NearestStep()
		{
			if (m_ItemSize <= 0)
				return 0;
			Vector2 position = m_Content.anchoredPosition;
			return Mathf.RoundToInt(Horizontal ? -position.x / m_ItemSize : position.y / m_ItemSize);
		}

		Vector2 StepPosition(int step)
		{
			Vector2 position = m_Content.anchoredPosition;
			return Horizontal ? new Vector2(-step * m_ItemSize, position.y) : new Vector2(position.x, step * m_ItemSize);
		}

		static int Mod(int value, int count)
		{
			return (value % count + count) % count;
		}
	}
}
