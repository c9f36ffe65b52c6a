// Stand-in for the Unity engine's Coroutine: runs an IEnumerator one step a frame, with nested IEnumerators and waits.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed partial class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		readonly List<IEnumerator> m_Stack = new List<IEnumerator>();
		YieldInstruction m_Wait;
		internal bool m_Done;
		/// <summary>The frame in which the coroutine was started inside Host.Frame (it is not stepped again in that frame).</summary>
		internal int m_StartFrame = -1;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Stack.Add(routine);
			if (Host.s_InFrame)
				m_StartFrame = Time.frameCount;
		}

		internal override bool IsWaiting()
		{
			return !m_Done;
		}

		internal void Finish()
		{
			m_Done = true;
			m_Stack.Clear();
			m_Wait = null;
		}

		/// <summary>Runs until the next yield that waits (null, a number, an unfinished wait) or the end.</summary>
		internal void Step()
		{
			while (!m_Done)
			{
				if (m_Wait != null)
				{
					if (m_Wait.IsWaiting())
						return;
					m_Wait = null;
				}
				IEnumerator top = m_Stack[m_Stack.Count - 1];
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Finish();
					Debug.LogException(e, m_Owner);
					return;
				}
				if (m_Done)
					return;
				if (!moved)
				{
					m_Stack.RemoveAt(m_Stack.Count - 1);
					if (m_Stack.Count == 0)
						Finish();
					continue;
				}
				object current = top.Current;
				if (current is YieldInstruction wait)
				{
					m_Wait = wait;
					return;
				}
				if (current is IEnumerator nested)
				{
					m_Stack.Add(nested);
					continue;
				}
				// null, numbers and anything else: wait one frame.
				return;
			}
		}
	}
}
