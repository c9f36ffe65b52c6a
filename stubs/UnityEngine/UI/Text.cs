// Stand-in for the Unity engine's UI.Text: keeps its text and font size; nothing is drawn.
namespace UnityEngine.UI
{
	public partial class Text : MaskableGraphic
	{
		protected string m_Text = "";

		// A changed text marks the vertices dirty, as the engine does.
		public virtual string text
		{
			get { return m_Text; }
			set
			{
				string newText = value ?? "";
				if (m_Text == newText)
					return;
				m_Text = newText;
				SetVerticesDirty();
			}
		}

		public int fontSize { get; set; } = 14;
	}
}
