/*
 * A click guide step for the hero selection screen. It first locks the panel's start and back
 * buttons and shows a tip. It then waits until enough souls stand in the line-up, unlocks the
 * start button and hands over to the base click step.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class SystemGuide_Wait_Soul_Drag_Finish_Click_Task : SystemGuide_None_Click_Task
{
    public bool hasClose = false;
    public PanelUnit SelectHeroPanel = null;
    public SystemGuide_Wait_Soul_Drag_Finish_Click_Task(int taskId)
        : base(taskId)
    {
    }

    public override void ExcuseTask()
    {
        // Runs once: hasClose stops the buttons being disabled again on later frames.
        if (Singleton<SceneMgr>.Instance.current != null && Singleton<SceneMgr>.Instance.current.sceneId == SceneId.ReadyFightScene && Singleton<SceneMgr>.Instance.current.panels.TryGetValue(PANEL_ID.SelectHeroPanel, out SelectHeroPanel) && !hasClose)
        {
            (SelectHeroPanel as SelectHeroPanel).startFightBtn.GetComponent<Collider>().enabled = false;
            (SelectHeroPanel as SelectHeroPanel).backBtn.GetComponent<Collider>().enabled = false;                       
            (SelectHeroPanel as SelectHeroPanel).newGuideTip.gameObject.SetActive(true);
            hasClose = true;
        }
        if (hasClose)
        {
            if (dialog == null)
            {
                int heroCount = Singleton<DataPool>.Instance.herosDic.Count;
                int standSoulNum = DataPool.shareFightData.persistentData.curStandSoulNum;
                // With three or more heroes, three standing souls are needed, otherwise two; for
                // example, 2 heroes and 2 souls pass this check.
                int needSoulNum = 0;
                if (heroCount >= 3) {
                    needSoulNum = 3;
                }
                else{
                    needSoulNum=2;
                }
                if (standSoulNum < needSoulNum)
                {
                    return;
                }
                
                // Only the start button is re-enabled here; the back button stays disabled.
                if (SelectHeroPanel != null)
                {
                    (SelectHeroPanel as SelectHeroPanel).startFightBtn.GetComponent<Collider>().enabled = true;
                    (SelectHeroPanel as SelectHeroPanel).newGuideTip.gameObject.SetActive(false);
                    base.ExcuseTask();
                }
            }
            
        }
    }
}
