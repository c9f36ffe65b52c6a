/*
 * Plain data holder for a foreground item's scale, position, two colors, name and horizontal flip
 * flag.
 */
using UnityEngine;

namespace HexMap
{
    public class ForegroundData
    {
        public float scale;
        public Vector3 position;
        public Vector4 color;
        public Vector4 colorFinal;
        public string name;
        public bool horizontalInverse;
    }
}
