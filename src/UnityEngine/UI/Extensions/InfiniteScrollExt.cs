using System;
using System.Collections.Generic;

namespace UnityEngine.UI.Extensions
{
	/// <summary>
	/// A ScrollRect that shows a long list with a few item objects: an item that scrolls more than
	/// _treshold out of the view moves to the other end of the items and is filled again for the list
	/// index it now shows.
	/// </summary>
	public class InfiniteScrollExt : MonoBehaviour
	{
		// When set, Lua calls Init; otherwise Start does, with the content's children as the list.
		public bool InitByUser = false;
		public float _treshold = 100f;

		ScrollRect m_ScrollRect;
		RectTransform m_Content;
		bool m_Vertical;
		float m_ItemSize;
		int m_Count;
		Action<Transform, int> m_OnUpdateItem;
		readonly List<RectTransform> m_Items = new List<RectTransform>();
		readonly List<int> m_Indexes = new List<int>();

		void Start()
		{
			if (!InitByUser)
				Init(GetComponent<ScrollRect>().content.childCount, null);
		}

		// count is the length of the list; onUpdateItem fills an item object for a list index.
		public void Init(int count, Action<Transform, int> onUpdateItem)
		{
			m_ScrollRect = GetComponent<ScrollRect>();
			m_Content = m_ScrollRect.content;
			m_Vertical = m_ScrollRect.vertical;
			m_Count = count;
			m_OnUpdateItem = onUpdateItem;
			m_Items.Clear();
			m_Indexes.Clear();
			for (int i = 0; i < m_Content.childCount; i++)
				m_Items.Add((RectTransform)m_Content.GetChild(i));
			if (m_Items.Count == 0)
				return;
			m_ItemSize = m_Vertical ? m_Items[0].rect.height : m_Items[0].rect.width;
			// The content is as long as the whole list, so the scroll bar and the elastic ends fit it.
			Vector2 size = m_Content.sizeDelta;
			m_Content.sizeDelta = m_Vertical ? new Vector2(size.x, count * m_ItemSize) : new Vector2(count * m_ItemSize, size.y);
			for (int i = 0; i < m_Items.Count; i++)
			{
				// Items hang from the content's top (or left) edge, one item size apart.
				Vector2 anchor = m_Vertical ? new Vector2(0.5f, 1) : new Vector2(0, 0.5f);
				m_Items[i].anchorMin = anchor;
				m_Items[i].anchorMax = anchor;
				m_Items[i].pivot = anchor;
				m_Indexes.Add(i);
				m_Items[i].gameObject.SetActive(i < count);
				PlaceItem(i);
			}
			m_ScrollRect.onValueChanged.RemoveListener(OnScroll);
			m_ScrollRect.onValueChanged.AddListener(OnScroll);
		}

		void PlaceItem(int item)
		{
			float offset = m_Indexes[item] * m_ItemSize;
			m_Items[item].anchoredPosition = m_Vertical ? new Vector2(0, -offset) : new Vector2(offset, 0);
			if (m_Indexes[item] < m_Count && m_OnUpdateItem != null)
				m_OnUpdateItem(m_Items[item], m_Indexes[item]);
		}

		// The items show a run of list indexes that starts _treshold above the view; an item whose index
		// falls out of the run takes the free index at the other end.
		public void OnScroll(Vector2 position)
		{
			int itemCount = m_Items.Count;
			if (itemCount == 0)
				return;
			float scrolled = m_Vertical ? m_Content.anchoredPosition.y : -m_Content.anchoredPosition.x;
			int first = Mathf.Clamp(Mathf.FloorToInt((scrolled - _treshold) / m_ItemSize), 0, Mathf.Max(0, m_Count - itemCount));
			for (int i = 0; i < itemCount; i++)
			{
				int index = first + ((i - first) % itemCount + itemCount) % itemCount;
				if (index != m_Indexes[i])
				{
					m_Indexes[i] = index;
					PlaceItem(i);
				}
			}
		}
	}
}
