// Stand-in for the Unity engine's TrackedReference: a reference to engine data that tests true while it exists.
namespace UnityEngine
{
	public partial class TrackedReference
	{
		public static implicit operator bool(TrackedReference exists)
		{
			return !ReferenceEquals(exists, null);
		}
	}
}
