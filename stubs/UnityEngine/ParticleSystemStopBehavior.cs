// Stand-in for the Unity engine's ParticleSystemStopBehavior.
namespace UnityEngine
{
	public enum ParticleSystemStopBehavior
	{
		StopEmittingAndClear = 0,
		StopEmitting = 1
	}
}
