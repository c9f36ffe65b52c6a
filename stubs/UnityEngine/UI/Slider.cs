// Stand-in for the Unity engine's UI.Slider: a value kept within its default limits, 0 to 1.
namespace UnityEngine.UI
{
	public partial class Slider : Selectable
	{
		float m_Value;

		public virtual float value
		{
			get { return m_Value; }
			set { m_Value = Mathf.Clamp01(value); }
		}
	}
}
