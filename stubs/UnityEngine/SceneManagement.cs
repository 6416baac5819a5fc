// Stand-in for the Unity engine's scene manager: scenes are builders that the host puts in the build list.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static List<Action> buildList = new List<Action>();
        internal static int active = -1;
        internal static int pending = -1;

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active };
        }

        // The load happens at the end of the frame.
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= buildList.Count)
            {
                Debug.Log("Error: scene with build index " + sceneBuildIndex + " is not in the build list");
                return;
            }
            pending = sceneBuildIndex;
        }
    }
}
