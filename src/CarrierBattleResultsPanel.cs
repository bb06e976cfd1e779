/*
 * Shows the carrier battle result screen: its button replays the fight through the current scene's
 * fight control panel, and InitData marks the left child as the player's side.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class CarrierBattleResultsPanel : MonoBehaviour
{
    void Awake()
    {
        GameTools.RegisterBtn(transform, "GotoButton", ShowPlayFight);
    }

    //初始化界面数据
    public void InitData()
    {
        // This has to run before the children's Start, because CarrierState.Start calls initView,
        // which reads isSelf.
        transform.Find("left").GetComponent<CarrierState>().isSelf = true;
        transform.Find("right").GetComponent<CarrierState>().isSelf = false;
    }

    //直接回放
    public void ShowPlayFight()
    {
        FightControlPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
        panel.ShowPlayFight();
    }

}
