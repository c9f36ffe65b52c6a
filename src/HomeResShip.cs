using UnityEngine;

/// <summary>
/// A resource ship in the home scene; Lua keeps its id.
/// </summary>
public class HomeResShip : MonoBehaviour
{
	public int id;
}
