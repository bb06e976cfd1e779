/*
 * Shows a battle tip panel as one guide step and freezes game time until the panel is clicked.
 * Clicking finishes the step: FinishTask closes and destroys the panel, sets timeScale back to 1
 * and lets the base class broadcast completion. EnterTask either shows the panel at once or first
 * waits for a hero-start-fight message that names the hero id in para1.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

/// <summary>
/// 默认点击面板按钮
/// </summary>
public class ClickBtnTaskBase : GuideTaskBase
{
    /// <summary>
    /// 提示面板
    /// </summary>
    public BattleGuideTipPanel tip;

    public GameObject tipPanel;

    public override void EnterTask()
    {
        // Only these two conditions do anything; any other condition value leaves the step without
        // a panel.
        switch (vo.condition)
        {
            case TirggCondition.none:
                AddBattleTipPanel();
                UnityEngine.Time.timeScale = 0;
                break;
            case TirggCondition.by_first_hero_StartFight:
                Messenger.AddListener<int>(FixNotiConst.heroStartFight, OnheroStartFight);
                break;

        }

    }

    public void OnheroStartFight(int avator)
    {
        // para1 must be an integer string, or int.Parse throws. Messages for other heroes are
        // ignored, and the listener stays registered until the named hero arrives.
        if (int.Parse(vo.para1) == avator)
        {
            Messenger.RemoveListener<int>(FixNotiConst.heroStartFight, OnheroStartFight);
            AddBattleTipPanel();
            UnityEngine.Time.timeScale = 0;
        }

    }



    public override void ExcuseTask()
    {

    }

    public override void FinishTask()
    {
        tip.OnClose();

        NGUITools.Destroy(tip.gameObject);

        UnityEngine.Time.timeScale = 1f;
        base.FinishTask();
    }

    public void AddBattleTipPanel()
    {
        string tmpStr = FixTool.GetArrStringToString(new string[] { UI.systemPanelPath + "/" + UI.BatteleGuideTipPanel });
        UnityEngine.GameObject go = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, tmpStr);
        tip = go.GetComponent<BattleGuideTipPanel>();
        tip.SetContent(int.Parse(vo.para1), Singleton<NewBatteGuideModel>.Instance.isLeft(int.Parse(vo.para1)), vo.para2);
        tip.clickSignal += FinishTask;
    }
}
