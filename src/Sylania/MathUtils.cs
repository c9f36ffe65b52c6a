using UnityEngine;
using SLua;

namespace Sylania
{
    /// <summary>
    /// math utility
    /// </summary>
    [CustomLuaClass]
    public static class MathUtils
    {

        /// <summary>
        /// rotate vec by y
        /// </summary>
        public static Vector3 RotateY(Vector3 vec, float y)
        {
            // Rotates about the world Y axis by y degrees.
            return Quaternion.Euler(0, y, 0) * vec;
        }
        /// <summary>
        /// rotate right by degree
        /// </summary>
        public static Vector2 Rotate2(float degree)
        {
            var v = Vector2.right;
            // Degrees to radians (pi/180). Example: 90 gives (0, 1), up to float error.
            var r = degree * Mathf.Deg2Rad;
            var c = Mathf.Cos(r);
            var s = Mathf.Sin(r);
            return new Vector2(v.x * c - v.y * s, v.x * s + v.y * c);
        }
    }
}
