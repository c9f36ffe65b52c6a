// Stand-in for the Unity engine's UI.Slider: a value kept within 0 and its max value; a change of it calls onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public partial class Slider : Selectable
	{
		public partial class SliderEvent : UnityEvent<float>
		{
		}

		float m_Value;

		public float maxValue { get; set; } = 1f;

		public SliderEvent onValueChanged { get; } = new SliderEvent();

		public virtual float value
		{
			get { return m_Value; }
			set
			{
				float clamped = Mathf.Clamp(value, 0f, maxValue);
				if (clamped == m_Value)
					return;
				m_Value = clamped;
				onValueChanged.Invoke(clamped);
			}
		}
	}
}
