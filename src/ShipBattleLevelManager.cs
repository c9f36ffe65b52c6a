using UnityEngine;

/// <summary>
/// The LevelManager of a ship battle, with the scene references of both sides: roots, cannons, the
/// ship and the defence wall. The scripts drive them; this class adds no behaviour.
/// </summary>
public class ShipBattleLevelManager : LevelManager
{
    public Transform root0 = null;
    public Transform root1 = null;
    public Transform cannon0 = null;
    public Transform cannon1 = null;
    public Animator ship = null;
    public Animator defenceWall = null;
}
