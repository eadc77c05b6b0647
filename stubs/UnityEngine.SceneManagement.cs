// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load by name from the build list
// takes effect at the end of the frame, as in Unity; names match whatever their case.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) =>
            Engine.RequestLoad(Array.FindIndex(Engine.BuildList, s => string.Equals(s, sceneName, StringComparison.OrdinalIgnoreCase)));
    }
}
