using UnityEngine;

/// <summary>
/// The game's log front: an error goes to the Unity log together with the object it concerns.
/// </summary>
public static class LogSystem
{
	public static void Error(string message, Object context)
	{
		Debug.LogError(message, context);
	}
}
