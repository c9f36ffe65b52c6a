// Stand-in for the Unity engine's UI.Slider: a value kept within its limits.
namespace UnityEngine.UI
{
	public partial class Slider : Selectable
	{
		float m_Value;

		public float minValue { get; set; } = 0f;
		public float maxValue { get; set; } = 1f;
		public bool wholeNumbers { get; set; }

		public virtual float value
		{
			get { return m_Value; }
			set
			{
				float clamped = Mathf.Clamp(value, minValue, maxValue);
				m_Value = wholeNumbers ? Mathf.Round(clamped) : clamped;
			}
		}
	}
}
