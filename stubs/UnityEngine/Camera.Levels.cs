// Stand-in for the Unity engine's Camera: the culling mask, and the replacement shader (nothing is drawn, so nothing is replaced).
namespace UnityEngine
{
	public sealed partial class Camera
	{
		/// <summary>The layers the camera draws, one bit per layer; all of them by default.</summary>
		public int cullingMask { get; set; } = -1;

		public void SetReplacementShader(Shader shader, string replacementTag)
		{
		}
	}
}
