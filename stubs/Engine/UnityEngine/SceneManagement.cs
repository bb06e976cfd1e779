// Stand-in for Unity's SceneManager (the engine is not rebuilt here): a scene is loaded by the host's scene table,
// UnityEngine.Player.SceneLoader, once the old scene's objects are gone.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string sceneName;
        internal int index;

        public string name { get { return sceneName ?? ""; } }
    }

    public static class SceneManager
    {
        static readonly List<string> seen = new List<string>();
        static Scene active;

        public static Scene GetActiveScene() { return active; }

        // Loads at the start of the next frame, as Unity does.
        public static void LoadScene(string sceneName)
        {
            AsyncOperation op = LoadSceneAsync(sceneName);
            op.allowSceneActivation = true;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            // Nothing to read: loading is done at once (progress 0.9) and waits for allowSceneActivation.
            AsyncOperation op = new AsyncOperation();
            op.scene = sceneName;
            op.progress = 0.9f;
            Player.loads.Add(op);
            return op;
        }

        internal static int SetActive(string sceneName)
        {
            if (!seen.Contains(sceneName)) seen.Add(sceneName);
            active.sceneName = sceneName;
            active.index = seen.IndexOf(sceneName);
            return active.index;
        }
    }
}
