using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene loading of the hot-update scheme. No scene bundle is ever downloaded here, so the scenes
/// built into the game are loaded by name.
/// </summary>
public static class HotSceneManager
{
    public static void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    public static AsyncOperation LoadSceneAsync(string sceneName)
    {
        return SceneManager.LoadSceneAsync(sceneName);
    }
}
