// Stand-in for the Unity engine's (legacy) Animation (the vehicles' part): playing by name; the stand-in holds no clips, so there are no states.
namespace UnityEngine
{
	public partial class Animation
	{
		public AnimationState this[string name]
		{
			get { return null; }
		}

		public bool Play(string animation, PlayMode mode)
		{
			return true;
		}

		public void Sample()
		{
		}
	}
}
