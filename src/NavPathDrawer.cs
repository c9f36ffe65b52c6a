using UnityEngine;

/// <summary>
/// Draws a tank's navigation path (Tank.SetDrawPath adds it); nothing is handed to it yet, since
/// Tank.RefreshPath gives it no path.
/// </summary>
public class NavPathDrawer : MonoBehaviour
{
}
