// Stand-in for Unity's UnityEngine.Rendering.ShadowCastingMode (engine not rebuilt; nothing is rendered).
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode
    {
        Off,
        On,
        TwoSided,
        ShadowsOnly
    }
}
