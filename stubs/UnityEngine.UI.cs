// Stand-in for Unity's UI namespace (UnityEngine.UI): the scripts import it and use nothing from it.
// A namespace needs one type to exist in a compiled library, hence the empty one.
namespace UnityEngine.UI
{
    internal static class Unused { }
}
