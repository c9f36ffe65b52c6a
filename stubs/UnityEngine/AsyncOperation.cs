// Stand-in for the Unity engine's AsyncOperation: a coroutine that yields it waits until isDone.
namespace UnityEngine
{
	public partial class AsyncOperation : YieldInstruction
	{
		bool m_IsDone;

		public bool isDone
		{
			get { return m_IsDone; }
		}

		public float progress
		{
			get { return m_IsDone ? 1f : 0f; }
		}

		internal void SetDone()
		{
			m_IsDone = true;
		}

		internal override bool IsWaiting()
		{
			return !m_IsDone;
		}
	}
}
