// Stand-in for the Unity engine's EventSystems.UIBehaviour: base of the UI components.
namespace UnityEngine.EventSystems
{
	public abstract partial class UIBehaviour : MonoBehaviour
	{
	}
}
