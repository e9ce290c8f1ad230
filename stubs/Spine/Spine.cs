// Stand-in for the Spine runtime for Unity (namespace Spine.Unity): src only names the namespace in a using line.
namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour { }
}
