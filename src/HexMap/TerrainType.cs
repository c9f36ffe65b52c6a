using System;
using UnityEngine;

namespace HexMap
{
    /// <summary>
    /// One terrain region set in the Inspector: the highest noise value it takes and its colour.
    /// </summary>
    [Serializable]
    public struct TerrainType
    {
        public float height;
        public Color color;
    }
}
