/*
 * Provides static recursive helpers over a Transform hierarchy. One helper assigns a named layer
 * to every descendant, and the other finds the first transform with a given name, searching
 * depth-first.
 */
using UnityEngine;
public class TransformTool
{
    public static void SetChildLayer(Transform root, string layerName)
    {
        // The layer index is looked up once per call, but each recursive call looks it up again
        // for its own subtree.
        int layerIndex = LayerMask.NameToLayer(layerName);

        // Only children are changed here, and each child's own subtree is then handled by the
        // recursive call.
        foreach (Transform tf in root)
        {
            tf.gameObject.layer = layerIndex;
            SetChildLayer(tf, layerName);
        }
    }


    public static Transform FindObjectByPath(Transform init, string name)
    {
        // The start node itself is checked first, so a match on init returns it before any child
        // is visited.
        if (init.name == name)
        {
            return init.transform;
        }

        foreach (Transform t in init)
        {
            // Children are tried in order, and the first match found in a subtree wins.
            var result = FindObjectByPath(t, name);
            if (result != null)
                return result;
        }

        return null;
    }

}
