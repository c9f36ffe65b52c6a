// Stand-in for the Unity engine's AsyncOperation: a coroutine that yields it waits until isDone.
using System;

namespace UnityEngine
{
	public partial class AsyncOperation : YieldInstruction
	{
		bool m_IsDone;
		Action<AsyncOperation> m_Completed;

		public bool isDone
		{
			get { return m_IsDone; }
		}

		public float progress
		{
			get { return m_IsDone ? 1f : 0f; }
		}

		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;

		public event Action<AsyncOperation> completed
		{
			add
			{
				if (m_IsDone)
					value(this);
				else
					m_Completed += value;
			}
			remove { m_Completed -= value; }
		}

		internal void SetDone()
		{
			m_IsDone = true;
			Action<AsyncOperation> handler = m_Completed;
			m_Completed = null;
			if (handler != null)
				handler(this);
		}

		internal override bool IsWaiting()
		{
			return !m_IsDone;
		}
	}
}
