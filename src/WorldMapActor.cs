using UnityEngine;

/// <summary>
/// An actor on the world map, known to Lua by its type and id; its colour and render queue are
/// set on the materials of its renderers.
/// </summary>
public class WorldMapActor : ActorBase
{
    // The values are the numbers the Lua scripts pass.
    public enum actorType
    {
    }

    public actorType type;
    public string id;

    public void setType(actorType t)
    {
        type = t;
    }

    public void SetColor(Color color)
    {
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
            r.material.color = color;
    }

    public void SetRenderQueue(int queue)
    {
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
            r.material.renderQueue = queue;
    }
}
