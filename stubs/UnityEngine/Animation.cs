// Stand-in for the Unity engine's (legacy) Animation: remembers the clip it crossfades to; nothing animates.
namespace UnityEngine
{
	public partial class Animation : Behaviour
	{
		string m_Playing;

		public void CrossFade(string animation)
		{
			m_Playing = animation;
		}

		public bool isPlaying
		{
			get { return m_Playing != null; }
		}
	}
}
