// Stand-in for Unity's UnityEngine.SocialPlatforms namespace (engine not rebuilt): the project only names it in using lines.
namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }
}
