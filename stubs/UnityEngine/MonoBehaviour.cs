// Stand-in for the Unity engine's MonoBehaviour: script base class with coroutines; its messages are sent by Host.
using System.Collections;

namespace UnityEngine
{
	public partial class MonoBehaviour : Behaviour
	{
		internal bool m_Started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new System.NullReferenceException("routine is null");
			if (!m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var coroutine = new Coroutine(this, routine);
			Host.s_Coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && routine.m_Owner == this)
				routine.Finish();
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine coroutine in Host.s_Coroutines)
			{
				if (coroutine.m_Owner == this)
					coroutine.Finish();
			}
		}

		internal override void ResetForClone()
		{
			base.ResetForClone();
			m_Started = false;
		}
	}
}
