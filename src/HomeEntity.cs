using UnityEngine;

/// <summary>
/// An object placed in the home scene; Lua keeps its id and whether it stands for a group.
/// </summary>
public class HomeEntity : MonoBehaviour
{
	public int id;
	public bool is_group;
}
