/*
 * Lets code outside the expedition panel refresh it. Each method looks up the ExpeditionPanel in
 * the current scene's panel table and calls into it. The ready-panel update relies on
 * ExpeditionItem having stored itself as expeditionItemWithBtnFinish after a finish click.
 */
using com.lorlatra.battlemodule;
using Core;
using com.torlebex.xxjn.proto;
using Timer = GameUtil.Timer;

public class ExpeditionManager
{

    
    /// <summary>
    /// Rebuilds the panel's list for the chapter currently selected in the expedition model.
    /// </summary>
    public void updataExpeditionItemInfo()
    {
        ExpeditionPanel expeditionPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel;
        expeditionPanel.initExpeditionList(Singleton<DataPool>.Instance.expeditionModel.curSelectChapter.chapterId);
    }

    public void updataExpeditionCurChapterRuby()
    {
        ExpeditionPanel expeditionPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel;
        expeditionPanel.updataCurChapterRuby();
    }
    /// <summary>
    /// 更新远征项的状态和时间
    /// </summary>
    public void UpdateExpeditionItemReadyInfo()
    {
        ExpeditionPanel expeditionPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel;
        if(expeditionPanel != null && expeditionPanel.expeditionItemWithBtnFinish != null)
        {
            expeditionPanel.expeditionItemWithBtnFinish.OpenExpeditionReadyPanel();
        }

    }
}
