using UnityEngine;

/// <summary>
/// Marks the camera of a level scene; LevelManager keeps it in levelCamera for the scripts.
/// </summary>
public class LevelCamera : MonoBehaviour
{
}
