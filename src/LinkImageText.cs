using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A Text with links and pictures. <a href=name>label</a> shows the label, and a click on it reports
/// the name; <quad name=sprite .../> shows, in the quad's place, the sprite that funLoadSprite gives
/// for that name.
/// </summary>
public class LinkImageText : Text, IPointerClickHandler
{
	[Serializable]
	public class HrefClickEvent : UnityEvent<string> { }

	// Finds the sprite of a quad by its name; one loader for every LinkImageText.
	public static Func<string, Sprite> funLoadSprite;

	static readonly Regex s_HrefRegex = new Regex(@"<a href=([^>\s]+)>(.*?)</a>", RegexOptions.Singleline);
	static readonly Regex s_QuadRegex = new Regex(@"<quad name=([^>\s]+)[^>]*>", RegexOptions.Singleline);

	class HrefInfo
	{
		public int startIndex;
		public int endIndex;
		public string name;
		// One box a line the label covers, in the text's local space.
		public readonly List<Rect> boxes = new List<Rect>();
	}

	[SerializeField]
	HrefClickEvent m_OnHrefClick = new HrefClickEvent();
	public HrefClickEvent onHrefClick
	{
		get { return m_OnHrefClick; }
		set { m_OnHrefClick = value; }
	}

	readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();
	readonly List<int> m_QuadIndexes = new List<int>();
	readonly List<Image> m_Images = new List<Image>();
	string m_OutputText;
	Action<string> m_ClickEvent;

	public void SetClickEvent(Action<string> clickEvent)
	{
		m_ClickEvent = clickEvent;
	}

	// The shown text is made again whenever the text changes: links lose their tags, and every quad
	// gets a picture.
	public override void SetVerticesDirty()
	{
		base.SetVerticesDirty();
		m_OutputText = GetOutputText(m_Text ?? "");
		UpdateQuadImages();
	}

	string GetOutputText(string source)
	{
		m_HrefInfos.Clear();
		StringBuilder builder = new StringBuilder();
		int index = 0;
		foreach (Match match in s_HrefRegex.Matches(source))
		{
			builder.Append(source, index, match.Index - index);
			HrefInfo href = new HrefInfo();
			href.startIndex = builder.Length;
			href.name = match.Groups[1].Value;
			builder.Append(match.Groups[2].Value);
			href.endIndex = builder.Length;
			m_HrefInfos.Add(href);
			index = match.Index + match.Length;
		}
		builder.Append(source, index, source.Length - index);
		return builder.ToString();
	}

	void UpdateQuadImages()
	{
		m_QuadIndexes.Clear();
		MatchCollection quads = s_QuadRegex.Matches(m_OutputText);
		for (int i = 0; i < quads.Count; i++)
		{
			m_QuadIndexes.Add(quads[i].Index);
			if (i == m_Images.Count)
			{
				GameObject go = new GameObject("Image" + i, typeof(RectTransform));
				go.transform.SetParent(transform, false);
				Image image = go.AddComponent<Image>();
				image.raycastTarget = false;
				image.rectTransform.pivot = Vector2.zero;
				m_Images.Add(image);
			}
			m_Images[i].sprite = funLoadSprite != null ? funLoadSprite(quads[i].Groups[1].Value) : null;
			m_Images[i].rectTransform.sizeDelta = new Vector2(fontSize, fontSize);
			m_Images[i].enabled = true;
		}
		for (int i = quads.Count; i < m_Images.Count; i++)
			m_Images[i].enabled = false;
	}

	protected override void OnPopulateMesh(VertexHelper toFill)
	{
		string original = m_Text;
		m_Text = m_OutputText;
		base.OnPopulateMesh(toFill);
		m_Text = original;

		// Each character has four vertices; a link's boxes cover those of its label, a new box for
		// each line.
		UIVertex vert = new UIVertex();
		foreach (HrefInfo href in m_HrefInfos)
		{
			href.boxes.Clear();
			int end = Math.Min(href.endIndex * 4, toFill.currentVertCount);
			if (href.startIndex * 4 >= end)
				continue;
			toFill.PopulateUIVertex(ref vert, href.startIndex * 4);
			Vector2 min = vert.position, max = vert.position;
			for (int i = href.startIndex * 4 + 1; i < end; i++)
			{
				toFill.PopulateUIVertex(ref vert, i);
				if (vert.position.x < min.x)
				{
					href.boxes.Add(Rect.MinMaxRect(min.x, min.y, max.x, max.y));
					min = max = vert.position;
				}
				min = Vector2.Min(min, vert.position);
				max = Vector2.Max(max, vert.position);
			}
			href.boxes.Add(Rect.MinMaxRect(min.x, min.y, max.x, max.y));
		}
		// A picture sits on the bottom-left corner of its quad's first character.
		for (int i = 0; i < m_QuadIndexes.Count; i++)
		{
			if (m_QuadIndexes[i] * 4 + 3 >= toFill.currentVertCount)
				break;
			toFill.PopulateUIVertex(ref vert, m_QuadIndexes[i] * 4 + 3);
			m_Images[i].rectTransform.localPosition = vert.position;
		}
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		Vector2 localPoint;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out localPoint);
		foreach (HrefInfo href in m_HrefInfos)
		{
			foreach (Rect box in href.boxes)
			{
				if (box.Contains(localPoint))
				{
					m_OnHrefClick.Invoke(href.name);
					if (m_ClickEvent != null)
						m_ClickEvent(href.name);
					return;
				}
			}
		}
	}
}
