/// <summary>
/// One arrow of the tech tree, as handed to TreeNodeArrows.SetArrows; the mesh is built from the
/// node data, so nothing of it is read.
/// </summary>
public struct stArrow
{
}
