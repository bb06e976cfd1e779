/*
 * Click guide step for battle that pauses time while its target is highlighted and resumes on
 * click. On each ExcuseTask, until done once, it hides the fight panel's "fanhuiB" button and
 * disables the pause button's collider, then runs the base polling. SetTarget stops time after the
 * base highlights the target. OnClick restores normal speed unless the click was on the speed-up
 * button, then lets the base finish the step.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
/// <summary>
/// SystemGuide_None_Click_Task这个对象的处理
/// 当点击到需要进行下一步引导的反馈界面
/// 这边新增一个处理对象当点击后需要进行战斗暂停来完成进一步的反馈引导
/// 
/// 因为这边的战斗暂停是TimeScale逻辑若不外界干扰具有重复性无需进行过多的队列缓存处理
/// </summary>
public class SystemGuide_None_Click_OnFight_Task : SystemGuide_None_Click_Task
{
    /// <summary>
    /// Set once the back and pause buttons are disabled, so ExcuseTask does this only once.
    /// </summary>
    public bool aleadyCloseFightBackBtn = false;
    public SystemGuide_None_Click_OnFight_Task(int taskId) : base(taskId)
    {

    }
    public override void ExcuseTask()
    {
        if (!aleadyCloseFightBackBtn)
        {
            // The buttons are disabled only once the current scene has a FightControlPanel; until
            // then each call retries.
            if ((Singleton<SceneMgr>.Instance != null) && Singleton<SceneMgr>.Instance.current != null && (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.FightControlPanel)))
            {
                FightControlPanel controlPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
                GameObject go = null;
                foreach (GameObject item in controlPanel.basePanel.btns)
                {
                    if (item.name == "fanhuiB")
                        go = item;
                }
                // The fight panel must contain a button named "fanhuiB" for this to run.
                go.gameObject.SetActive(false);
                controlPanel.pause_btn.GetComponent<Collider>().enabled = false;
                aleadyCloseFightBackBtn = true;
            }

        }

        base.ExcuseTask();
    }



    public override void SetTarget()
    {
        base.SetTarget();
        Time.timeScale = 0;
    }

    public override void OnClick(GameObject btn)
    {
        FightControlPanel controlPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
        if (btn != controlPanel.add_speed_btn)
        {
            Debug.Log("恢复暂停");
            // A click on the speed-up button leaves timeScale to that button, so only other clicks
            // set it to gameOneSpeed.
            Time.timeScale = FixSystemDataContant.gameOneSpeed;
        }
        else
        {
            Debug.Log("开始进行加速 所以这里的加速设置就不用改了");
        }
        base.OnClick(btn);
    }


}
