/// <summary>
/// Pairs an effect acting on a vertex with the vertex it comes from.
/// </summary>
public class FactionWarEffectingEffect
{
    public FactionWarVertexNode SourceNode;
    public GameConst.FactionWarEffect EffectingEffect;

    public FactionWarEffectingEffect(FactionWarVertexNode node, GameConst.FactionWarEffect effect)
    {
        SourceNode = node;
        EffectingEffect = effect;
    }
}
