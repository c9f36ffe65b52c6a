// Stand-in for the Unity engine's Camera: the culling mask and the replacement shader.
namespace UnityEngine
{
	public sealed partial class Camera
	{
		/// <summary>The layers the camera draws, one bit per layer; all of them by default.</summary>
		public int cullingMask { get; set; } = -1;

		public Shader replacementShader { get; private set; }

		public string replacementTag { get; private set; }

		public void SetReplacementShader(Shader shader, string replacementTag)
		{
			replacementShader = shader;
			this.replacementTag = replacementTag;
		}
	}
}
