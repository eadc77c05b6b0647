// Stand-in for Unity's social platforms namespace (UnityEngine.SocialPlatforms): imported, nothing used.
// A namespace needs one type to exist in a compiled library, hence the empty one.
namespace UnityEngine.SocialPlatforms
{
    internal static class Unused { }
}
