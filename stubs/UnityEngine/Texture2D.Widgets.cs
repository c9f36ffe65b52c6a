// Stand-in for the Unity engine's Texture2D: the built-in white texture.
namespace UnityEngine
{
	public partial class Texture2D
	{
		static Texture2D s_WhiteTexture;

		public static Texture2D whiteTexture
		{
			get
			{
				if (s_WhiteTexture == null)
				{
					s_WhiteTexture = new Texture2D(4, 4);
					s_WhiteTexture.name = "UnityWhite";
					for (int i = 0; i < s_WhiteTexture.m_Pixels.Length; i++)
						s_WhiteTexture.m_Pixels[i] = Color.white;
				}
				return s_WhiteTexture;
			}
		}
	}
}
