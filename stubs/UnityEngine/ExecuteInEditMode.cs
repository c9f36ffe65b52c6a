// Stand-in for the Unity engine's ExecuteInEditMode attribute: a marker (scripts also run in the editor); there is no edit mode here.
namespace UnityEngine
{
	public sealed partial class ExecuteInEditMode : System.Attribute
	{
	}
}
