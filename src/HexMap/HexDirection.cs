namespace HexMap
{
    /// <summary>
    /// The six neighbour directions of a pointy-top hex, clockwise from north-east, valued 0 to 5.
    /// </summary>
    public enum HexDirection
    {
        NE, E, SE, SW, W, NW
    }
}
