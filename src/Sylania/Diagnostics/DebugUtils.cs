using UnityEngine;
using SLua;

namespace Sylania.Diagnostics
{
    /// <summary>
    /// Debug
    /// </summary>
    [CustomLuaClass]
    public static class DebugUtils
    {
        /// <summary>
        /// invoke this for breakpoint in native-ide
        /// </summary>
        public static void Break()
        {
            // Pauses play mode when running in the Unity Editor.
            Debug.Break();
        }
    }
}
