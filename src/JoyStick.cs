using System;
using UnityEngine;

/// <summary>
/// The on-screen joystick (the scene object "JoyStick"). Its touch handling raises these with the
/// stick's offset; Tank.RegisterJoystickMove drives the tank from them.
/// </summary>
public class JoyStick : MonoBehaviour
{
    public Action<Vector2> OnJoyStickTouchBegin;
    public Action<Vector2> OnJoyStickTouchMove;
    public Action OnJoyStickTouchEnd;
}
