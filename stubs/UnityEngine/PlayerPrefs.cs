// Stand-in for the Unity engine's PlayerPrefs: keys kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class PlayerPrefs
	{
		static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
	}
}
