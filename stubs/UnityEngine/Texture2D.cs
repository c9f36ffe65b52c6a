// Stand-in for the Unity engine's Texture2D: a grid of pixels, read with bilinear filtering and repeat wrapping.
namespace UnityEngine
{
	public partial class Texture2D : Texture
	{
		Color[] m_Pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			m_Pixels = new Color[width * height];
		}

		/// <summary>u and v run 0 to 1 across the texture; pixel centres sit at (i + 0.5) / size.</summary>
		public Color GetPixelBilinear(float u, float v)
		{
			float x = u * width - 0.5f;
			float y = v * height - 0.5f;
			int x0 = Mathf.FloorToInt(x), y0 = Mathf.FloorToInt(y);
			float tx = x - x0, ty = y - y0;
			Color bottom = Color.Lerp(Pixel(x0, y0), Pixel(x0 + 1, y0), tx);
			Color top = Color.Lerp(Pixel(x0, y0 + 1), Pixel(x0 + 1, y0 + 1), tx);
			return Color.Lerp(bottom, top, ty);
		}

		Color Pixel(int x, int y)
		{
			x = ((x % width) + width) % width;
			y = ((y % height) + height) % height;
			return m_Pixels[y * width + x];
		}
	}
}
