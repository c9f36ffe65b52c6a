// Stand-in for the Unity engine's UI.Text: its glyph quads, laid out without a font: every character is half the
// font size wide and the font size high, from the rect's top-left corner; "\n" and the rect's right edge start a new line.
namespace UnityEngine.UI
{
	public partial class Text
	{
		// Four vertices a character (top left, top right, bottom right, bottom left), so character i owns vertices 4i..4i+3.
		protected override void OnPopulateMesh(VertexHelper toFill)
		{
			toFill.Clear();
			Rect r = rectTransform.rect;
			Color32 color32 = color;
			float x = r.xMin;
			float top = r.yMax;
			for (int i = 0; i < m_Text.Length; i++)
			{
				bool newLine = m_Text[i] == '\n';
				float width = newLine ? 0f : fontSize * 0.5f;
				if (x + width > r.xMax && x > r.xMin)
				{
					x = r.xMin;
					top -= fontSize;
				}
				int start = toFill.currentVertCount;
				toFill.AddVert(new Vector3(x, top), color32, new Vector2(0f, 1f));
				toFill.AddVert(new Vector3(x + width, top), color32, new Vector2(1f, 1f));
				toFill.AddVert(new Vector3(x + width, top - fontSize), color32, new Vector2(1f, 0f));
				toFill.AddVert(new Vector3(x, top - fontSize), color32, new Vector2(0f, 0f));
				toFill.AddTriangle(start, start + 1, start + 2);
				toFill.AddTriangle(start + 2, start + 3, start);
				x += width;
				if (newLine)
				{
					x = r.xMin;
					top -= fontSize;
				}
			}
		}
	}
}
