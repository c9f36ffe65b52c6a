namespace HexMap
{
    /// <summary>
    /// How two neighbouring cells meet: same elevation, one step apart, or more.
    /// </summary>
    public enum HexEdgeType
    {
        Flat, Slope, Cliff
    }
}
