/*
 * A graph vertex in an adjacency list: it holds the node data and the head of its edge chain.
 * UpdateData and UpdateNodeEffects forward to that data, and the latter also passes this vertex
 * along.
 */
using UnityEngine;
using s2c = SprotoType.s2c;
using c2s = SprotoType.c2s;

public class FactionWarVertexNode
{
    /// <summary>
    /// 缓存节点数据
    /// </summary>
    public FactionWarBaseNode Data { get; private set; }
    /// <summary>
    /// 指向第一条邻边
    /// </summary>
    public FactionWarEdgeNode FirstEdge { get; private set; }

    public FactionWarVertexNode(FactionWarBaseNode data)
    {
        Data = data;
    }

    public void SetFirstEdge(FactionWarEdgeNode edge)
    {
        FirstEdge = edge;
    }

    public void UpdateData(c2s.faction_map_node info)
    {
        Data.UpdateData(info);
    }

    public void UpdateNodeEffects()
    {
        Data.UpdateNodeEffects(this);
    }
}
