// Stand-in for the Unity engine's fixed-step loop: FixedUpdate runs as many times as Time.fixedDeltaTime steps fit into the time that has passed.
namespace UnityEngine
{
	public static partial class Host
	{
		static float s_FixedTime;

		static void RunFixedUpdates()
		{
			while (s_FixedTime <= Time.time)
			{
				s_FixedTime += Time.fixedDeltaTime;
				SendToStarted("FixedUpdate");
			}
		}
	}
}
