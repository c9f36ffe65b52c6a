// Stand-in for the Unity engine's SystemInfo: answers from the machine that runs it.
using System;

namespace UnityEngine
{
	public partial class SystemInfo
	{
		/// <summary>Memory in megabytes.</summary>
		public static int systemMemorySize
		{
			get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
		}
	}
}
