using UnityEngine;

/// <summary>
/// The pointer of the limited-time gift: Lua places it on the world position of what it points at.
/// </summary>
public class LimitGiftHelp : MonoBehaviour
{
	public void SetTargetPosition(Vector3 position)
	{
		transform.position = position;
	}
}
