/// <summary>
/// 邻边（边节点）
/// </summary>
public class FactionWarEdgeNode
{
    /// <summary>
    /// The vertex this edge leads to.
    /// </summary>
    public FactionWarVertexNode VexNode { get; private set; }
    /// <summary>
    /// 指向下一条邻边
    /// </summary>
    public FactionWarEdgeNode Next { get; private set; }

    /// <summary>
    /// nextEdgeNode may be null, which ends a vertex's chain of edges.
    /// </summary>
    public FactionWarEdgeNode(FactionWarVertexNode vexNode, FactionWarEdgeNode nextEdgeNode)
    {
        VexNode = vexNode;
        SetNext(nextEdgeNode);
    }

    public void SetNext(FactionWarEdgeNode edgeNode)
    {
        Next = edgeNode;
    }
}
