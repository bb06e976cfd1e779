/// <summary>
/// The start no file had: the first scene's GameMain shows the game counsel panel, and after
/// playGameCounselTime seconds GameStart launches the game (no resources are updated here).
/// </summary>
public partial class GameMain
{
    void Start()
    {
        // Like Awake, only the first instance starts the game.
        if (Instance != this) return;
        StartCoroutine(ShowGameCounsePanel());
    }

    void GameStart()
    {
        Launch();
    }
}
