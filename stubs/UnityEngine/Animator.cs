// Stand-in for the Unity engine's Animator: remembers the state it was told to play on each layer; nothing animates.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Animator : Behaviour
	{
		readonly Dictionary<int, string> m_States = new Dictionary<int, string>();

		public void Play(string stateName)
		{
			Play(stateName, -1);
		}

		public void Play(string stateName, int layer)
		{
			m_States[layer < 0 ? 0 : layer] = stateName;
		}
	}
}
