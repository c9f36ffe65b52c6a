/// <summary>
/// A background soldier of a battle scene. LevelManager moves it with its squad and skips it once
/// it is dead.
/// </summary>
public class Soldier : ActorBase
{
    // Speed factor within the squad; LevelManager rolls a new one each time the squad starts moving.
    public float m_fMoveFactor = 1.0f;

    void Awake()
    {
        m_Transform = transform;
    }

    public bool IsAlive()
    {
        return !m_bDead;
    }
}
