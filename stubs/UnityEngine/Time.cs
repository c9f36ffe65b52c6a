// Stand-in for the Unity engine's Time: each Host.Frame() moves time on by a fixed step of 1/30 s.
using System.Diagnostics;

namespace UnityEngine
{
	public partial class Time
	{
		const float FrameStep = 1f / 30f;
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();

		public static float timeScale { get; set; } = 1f;
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static int frameCount { get; private set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static float deltaTime
		{
			get { return FrameStep * timeScale; }
		}

		public static float unscaledDeltaTime
		{
			get { return FrameStep; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)s_Clock.Elapsed.TotalSeconds; }
		}

		internal static void Advance()
		{
			time += deltaTime;
			unscaledTime += unscaledDeltaTime;
			frameCount++;
		}
	}
}
