using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A Text shown as a link: an underline along the bottom of its rect, and a click on it runs the callback
/// Lua gave with the text.
/// </summary>
public class UnderLineText : MonoBehaviour
{
	Action m_OnClick;
	Image m_UnderLine;

	public void SetText(string text, Action onClick)
	{
		GetComponent<Text>().text = text;
		m_OnClick = onClick;
	}

	// Adds the underline and the button once; calling it again keeps them.
	public void CreateLink()
	{
		Text text = GetComponent<Text>();
		if (m_UnderLine == null)
		{
			GameObject line = new GameObject("UnderLine", typeof(RectTransform));
			line.transform.SetParent(transform, false);
			m_UnderLine = line.AddComponent<Image>();
			m_UnderLine.raycastTarget = false;
			// Stretched along the bottom edge of the text, one unit high.
			RectTransform lineRect = m_UnderLine.rectTransform;
			lineRect.anchorMin = Vector2.zero;
			lineRect.anchorMax = new Vector2(1, 0);
			lineRect.pivot = new Vector2(0.5f, 1);
			lineRect.sizeDelta = new Vector2(0, 1);
			lineRect.anchoredPosition = Vector2.zero;
		}
		m_UnderLine.color = text.color;
		if (GetComponent<Button>() == null)
		{
			Button button = gameObject.AddComponent<Button>();
			button.targetGraphic = text;
			button.onClick.AddListener(OnClick);
		}
	}

	void OnClick()
	{
		if (m_OnClick != null)
			m_OnClick();
	}
}
