/*
 * Plays a plot sequence on Start and hides the plot panel's close button. When playback ends, it
 * switches the game state to the game-start state.
 */
using UnityEngine;


public class GameStartPlot : MonoBehaviour
{
    void Start()
    {
        PlotNodeManager.Instance.Play("4102", 17, () =>
        {
            Debug.LogError("播放結束 ------- ");
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
        });
        TransformHelper.FindChild(JggPlotPanel.Instance.transform, "UIContent/Btn_Close").SetActive(false);

    }
}
