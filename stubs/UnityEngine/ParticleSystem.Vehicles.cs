// Stand-in for the Unity engine's ParticleSystem (the vehicles' part): Simulate fast-forwards and leaves the systems paused.
namespace UnityEngine
{
	public partial class ParticleSystem
	{
		public void Simulate(float t, bool withChildren, bool restart)
		{
			foreach (ParticleSystem system in Systems(withChildren))
				system.m_Playing = false;
		}
	}
}
