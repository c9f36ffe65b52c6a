// Stand-in for the Unity engine's UI.Image: how much of a filled image shows, from 0 to 1.
namespace UnityEngine.UI
{
	public partial class Image
	{
		float m_FillAmount = 1f;

		public float fillAmount
		{
			get { return m_FillAmount; }
			set { m_FillAmount = Mathf.Clamp01(value); }
		}
	}
}
