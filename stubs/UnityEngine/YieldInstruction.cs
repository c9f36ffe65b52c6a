// Stand-in for the Unity engine's YieldInstruction: something a coroutine waits on.
namespace UnityEngine
{
	public partial class YieldInstruction
	{
		/// <summary>True while a coroutine that yielded this must keep waiting.</summary>
		internal virtual bool IsWaiting()
		{
			return false;
		}
	}
}
