/*
 * Builds the faction war graph from JSON config. Each entry of the vertex array becomes a
 * FactionWarVertexNode, and each edge, a pair of vertex IDs, becomes an undirected link stored on
 * both ends as a singly linked chain of FactionWarEdgeNode. The built nodes array is shared by
 * lookups by ID or index, the adjacency test and a breadth first traversal that covers every
 * component. UpdateMap passes server node data to the matching nodes and then refreshes each
 * node's effects, which the constructor also does once all links exist.
 */
using System;
using System.Collections.Generic;
using SprotoType;
using UnityEngine;

public class FactionWarBaseMap
{
    #region Members

    private const string kWorldVetex = "world_vetex";
    private const string kWorldEdge = "world_edge";

    private FactionWarVertexNode[] _nodes;

    #endregion

    #region Ctors

    public FactionWarBaseMap(LitJson.JsonData configData)
    {
        #region init edges

        LitJson.JsonData edges_jd = configData[kWorldEdge];
        LitJson.JsonData edge_jd;
        // Each edge holds two vertex IDs in float components, which are cast back to int when
        // read.
        Vector2[] edges = new Vector2[edges_jd.Count];
        for (int i = 0, imax = edges_jd.Count; i < imax; ++i)
        {
            edge_jd = edges_jd[i];
            edges[i].x = (int)edge_jd[0];
            edges[i].y = (int)edge_jd[1];
        }

        #endregion

        #region init nodes

        LitJson.JsonData vetexs_jd = configData[kWorldVetex];
        _nodes = new FactionWarVertexNode[vetexs_jd.Count];

        for (int i = 0, imax = vetexs_jd.Count; i < imax; ++i)
        {
            // The array index is passed as the node's Index; the ID comes from the config entry.
            FactionWarBaseNode info = new FactionWarBaseNode(vetexs_jd[i], i);
            FactionWarVertexNode node = new FactionWarVertexNode(info);
            _nodes[i] = node;
        }

        #endregion

        #region init map

        FactionWarEdgeNode firstEdgeNode = null, edgeNode = null, tempEdgeNode = null;
        FactionWarVertexNode vexNode_i;
        FactionWarBaseNode _info;
        FactionWarVertexNode vexOtherNode;
        for (int i = 0, imax = _nodes.Length; i < imax; ++i)
        {
            firstEdgeNode = null;
            edgeNode = null;
            tempEdgeNode = null;
            vexNode_i = _nodes[i];
            _info = vexNode_i.Data;
            // Edges are scanned from last to first and appended at the chain's tail, so each chain
            // lists neighbours in reverse config order. An edge naming an unknown ID is skipped, a
            // repeated edge adds a repeated neighbour, and an edge from a vertex to itself adds it
            // once.
            for (int j = edges.Length - 1; j >= 0; --j)
            {
                vexOtherNode = null;
                if ((int)edges[j].x == _info.ID)
                {
                    vexOtherNode = GetNodeByID(_nodes, (int)edges[j].y);
                }
                else if ((int)edges[j].y == _info.ID)
                {
                    vexOtherNode = GetNodeByID(_nodes, (int)edges[j].x);
                }

                if (null != vexOtherNode)
                {
                    edgeNode = new FactionWarEdgeNode(vexOtherNode, null);
                    if (null == firstEdgeNode)
                    {
                        firstEdgeNode = edgeNode;
                        tempEdgeNode = edgeNode;
                        vexNode_i.SetFirstEdge(firstEdgeNode);
                    }
                    else
                    {
                        tempEdgeNode.SetNext(edgeNode);
                        tempEdgeNode = edgeNode;
                    }
                }
            }
        }

        #endregion

        UpdateMapEffects();
    }

    #endregion

    #region Public Method

    public FactionWarVertexNode[] Nodes { get { return _nodes; } }

    public FactionWarVertexNode GetNodeByID(int id)
    {
        return GetNodeByID(_nodes, id);
    }

    /// <summary>
    /// Searches from the end, so with repeated IDs the last node wins; returns null when nodes is
    /// null or no ID matches.
    /// </summary>
    public FactionWarVertexNode GetNodeByID(FactionWarVertexNode[] nodes, int id)
    {
        if (null != nodes)
            for (int i = nodes.Length - 1; i >= 0; --i)
                if (nodes[i].Data.ID == id)
                    return nodes[i];

        return null;
    }

    public FactionWarVertexNode GetNodeByIndex(int index)
    {
        return GetNodeByIndex(_nodes, index);
    }

    /// <summary>
    /// Returns null for an index past the end or for a null array.
    /// </summary>
    public FactionWarVertexNode GetNodeByIndex(FactionWarVertexNode[] nodes, int index)
    {
        if (null != nodes && index < nodes.Length)
        {
            return nodes[index];
        }

        return null;
    }

    /// <summary>
    /// Walks only node1's chain and compares references; since the constructor stores each edge on
    /// both ends, the answer is the same either way round for maps it built.
    /// </summary>
    public bool HasEdge(FactionWarVertexNode node1, FactionWarVertexNode node2)
    {
        if (null != node1 && null != node2)
        {
            FactionWarEdgeNode edgeNode = node1.FirstEdge;
            while (edgeNode != null)
            {
                if ((object)edgeNode.VexNode == (object)node2)
                    return true;

                edgeNode = edgeNode.Next;
            }
        }

        return false;
    }

    /// <summary>
    /// Breadth first search
    /// </summary>
    public void BFS(Action<FactionWarVertexNode> vexAction)
    {
        BFS(_nodes, vexAction);
    }

    /// <summary>
    /// Breadth first search
    /// </summary>
    public void BFS(FactionWarVertexNode[] nodes, Action<FactionWarVertexNode> vexAction)
    {
        if (null == nodes)
            return;

        if (null == vexAction)
            return;

        // Each outer iteration starts a new component at the first unvisited node, so disconnected
        // parts are visited too. Nodes are marked when queued, so each gets vexAction once.
        // Neighbours are found by testing every node in index order with HasEdge, not by walking
        // the chain.
        bool[] visited = new bool[nodes.Length];
        for (int i = visited.Length - 1; i >= 0; --i)
            visited[i] = false;

        Queue<int> queue = new Queue<int>(nodes.Length);

        for (int i = 0, imax = nodes.Length; i < imax; ++i)
        {
            if (!visited[i])
            {
                visited[i] = true;
                FactionWarVertexNode node = nodes[i];
                vexAction(node);

                queue.Enqueue(i);
                while (queue.Count > 0)
                {
                    int queueNodeID = queue.Dequeue();
                    for (int j = 0; j < imax; ++j)
                    {
                        if (!visited[j] && HasEdge(nodes[queueNodeID], nodes[j]))
                        {
                            visited[j] = true;
                            vexAction(nodes[j]);
                            queue.Enqueue(j);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Entries with an unknown vertex ID are logged and skipped. Effects are refreshed once, after
    /// every entry has been applied.
    /// </summary>
    public void UpdateMap(List<c2s.faction_map_node> rawDatas)
    {
        FactionWarVertexNode node;
        for (int i = rawDatas.Count - 1; i >= 0; --i)
        {
            int id = (int)rawDatas[i].vertex_id;
            node = GetNodeByID(id);
            if (null == node)
            {
                DYLogger.LogError("UpdateMapData fail, node not found for id = " + id);
            }
            else
            {
                node.UpdateData(rawDatas[i]);
            }
        }

        UpdateMapEffects();
    }

    #endregion

    #region Private Method

    /// <summary>
    /// Does nothing for an empty map; otherwise asks each node, last to first, to refresh its
    /// effects.
    /// </summary>
    private void UpdateMapEffects()
    {
        FactionWarVertexNode[] nodes = _nodes;
        if (null == nodes || nodes.Length == 0)
            return;

        for (int i = nodes.Length - 1; i >= 0; --i)
            nodes[i].UpdateNodeEffects();
    }

    #endregion

}
