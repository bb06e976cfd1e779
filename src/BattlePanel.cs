/*
 * Drives the battle hub panel, whose tabs switch between sub-panels and are locked until the
 * player reaches configured levels. InitWidget runs first: it sets the lock overlays, binds every
 * button to OnBtnClick, refreshes the tab badges through showRuby, and shows one reminder if the
 * system guide is over. Badges are refreshed again whenever DataPool raises updataReddot, for as
 * long as the listener is added. OnUpdate keeps a timer that calls ShowRemindPanel every three
 * seconds once the guide step is past a configured value. ShowSub remembers the chosen sub-panel
 * and toggles the shared background.
 */
using UnityEngine;

public class BattlePanel : GroupListPanel
{
    private const float fTime = 3f;

    public override void Init()
    {
        // Opening tab used before any button is pressed; ShowSub overwrites it with each tab that
        // is actually shown.
        default_panelId = PANEL_ID.FuBenInitShowPanel;
    }

    /// <summary>
    /// Reminder instance that is on screen now; ShowRemindPanel destroys it before creating the
    /// next one, so at most one exists at a time.
    /// </summary>
    GameObject remindPanel = null;
    public override void InitWidget()
    {
        // Lock overlays are set before the handlers are bound, so locked tabs already look locked
        // when the panel first appears.
        ShowLockForBtns();

        foreach (GameObject obj in basePanel.btns)  // 绑定按钮事件
        {
            UIEventListener.Get(obj).onClick += OnBtnClick;
        }

        //systemGuide引导结束才会显示提示面板
        if (GameMain.Instance.systemGuideMgr != null && GameMain.Instance.systemGuideMgr.isOver)
            ShowRemindPanel();

        // Initial badge refresh; the argument is ignored and only exists to match the updataReddot
        // delegate.
        showRuby(null);
    }
    protected override void OnAddListener()
    {

        // Paired with the removal in OnRemoveListener, so a hidden panel stops reacting to badge
        // updates.
        Singleton<DataPool>.Instance.updataReddot += showRuby;

    }
    protected override void OnRemoveListener()
    {

        Singleton<DataPool>.Instance.updataReddot -= showRuby;
    }
    /// <summary>
    /// Each badge is tied to a config level threshold: sprite 0 to entry 3 (events), 1 to entry 2
    /// (tower), 2 to entry 41 (expedition). Below the threshold the sprite is left as it was,
    /// neither shown nor hidden. This order differs from the otherController order used for the
    /// locks.
    /// </summary>
    public void showRuby(object obj)
    {
        CfgConstVo CfgConstVo1 = StaticDataPool.configConstPool.GetCfgConstVo(3);
        CfgConstVo CfgConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(2);
        CfgConstVo CfgConstVo3 = StaticDataPool.configConstPool.GetCfgConstVo(41);

        if (Singleton<DataPool>.Instance.roleInfo.level>= CfgConstVo1.value)
        {
            if (GameTools.GetRubyView(RubyType.EVENT_ATK_NUM))
                basePanel.normal_sprite[0].gameObject.SetActive(true);
            else
                basePanel.normal_sprite[0].gameObject.SetActive(false);
        }
        if (Singleton<DataPool>.Instance.roleInfo.level >= CfgConstVo2.value)
        {
            if (GameTools.GetRubyView(RubyType.TOWER_ATK_NUM))
                basePanel.normal_sprite[1].gameObject.SetActive(true);
            else
                basePanel.normal_sprite[1].gameObject.SetActive(false);
        }
        if (Singleton<DataPool>.Instance.roleInfo.level >= CfgConstVo3.value)
        {
            if (GameTools.GetRubyView(RubyType.EXPEDITION))
                basePanel.normal_sprite[2].gameObject.SetActive(true);
            else
                basePanel.normal_sprite[2].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Locked tabs only show the config description as a tip and turn their lock overlay on;
    /// unlocked tabs hide the overlay and switch sub-panel. Button names that no case matches are
    /// ignored.
    /// </summary>
    public void OnBtnClick(UnityEngine.GameObject btn)
    {
        CfgConstVo CfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo(41);
        CfgConstVo CfgConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(2);
        CfgConstVo CfgConstVo3 = StaticDataPool.configConstPool.GetCfgConstVo(3);

        switch (btn.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "ectype_tab":
                ShowSub(PANEL_ID.FuBenInitShowPanel);
                break;
            case "event_tab":

                // Level threshold from config entry 3 gates the event tab and lock overlay 0.
                if(Singleton<DataPool>.Instance.roleInfo.level < CfgConstVo3.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(CfgConstVo3.desc, 0, false);
                    basePanel.otherController[0].SetActive(true);
                }
                else
                {
                    basePanel.otherController[0].SetActive(false);
                    ShowSub(PANEL_ID.EventChallengPanel1);
                }
                break;
            case "expedition_tab":
                // Level threshold from config entry 41 gates the expedition tab and lock overlay
                // 1.
                if (Singleton<DataPool>.Instance.roleInfo.level < CfgConstVo.value)
                {
                    basePanel.otherController[1].SetActive(true);
                    Singleton<SceneMgr>.Instance.CreateTip(CfgConstVo.desc, 0, false);
                }
                else
                {
                    basePanel.otherController[1].SetActive(false);
                    ShowSub(PANEL_ID.ExpeditionPanel);
                }
                break;
            case "tower_tab":
                // Level threshold from config entry 2 gates the tower tab and lock overlay 2.
                if (Singleton<DataPool>.Instance.roleInfo.level < CfgConstVo2.value)
                {
                    basePanel.otherController[2].SetActive(true);
                    Singleton<SceneMgr>.Instance.CreateTip(CfgConstVo2.desc, 0, false);
                }
                else
                {
                    basePanel.otherController[2].SetActive(false);
                    ShowSub(PANEL_ID.TowerInitShowPanel);
                }
                break;
        }
    }

    float curTime = 0;
    /// <summary>
    /// Cleared after the hero-strengthen reminder is shown once, so this panel instance never
    /// repeats that reminder.
    /// </summary>
    bool bViewHeroStrengSatisfy = true;
    public override void OnUpdate()
    {
        CfgConstVo CfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo(49);
        // The inner if is the whole body of this unbraced if, so the timer only runs while a guide
        // manager exists.
        if (GameMain.Instance.systemGuideMgr != null)
            //引导步骤大于CfgConstVo
            if (Singleton<DataPool>.Instance.acountInfo.guideStep > CfgConstVo.value)
            {
                curTime += Time.deltaTime;
                if (curTime >= 3.0f)
                {
                    // Subtracting keeps the overshoot instead of zeroing it. For example, 3.02
                    // leaves 0.02, so the period does not drift with frame time.
                    curTime -= 3.0f;
                    ShowRemindPanel();
                }
            }



    }
    //每隔一定时间显示提示面板
    private void ShowRemindPanel()
    {
        // The first true condition wins, in the order hero strengthen, gold, diamond, daily task,
        // achievement, mail. If none is true, nothing changes and any reminder already shown stays
        // up.
        string reminderType = null;

            //英雄强化引导
            if (GameTools.GetHeroStrengSatisfy() && bViewHeroStrengSatisfy)
            {
                StaticRubyTypeVo vo101 = StaticDataPool.staticRubyTypePool.GetStaticDataVo(101);
                reminderType = vo101.desc;
                bViewHeroStrengSatisfy = false;
            }
            else if (GameTools.GetRubyReminderView(RubyType.GOLD_MANU))
            {
                StaticRubyTypeVo vo7 = StaticDataPool.staticRubyTypePool.GetStaticDataVo(7);
                reminderType = vo7.desc;
            }
            else if (GameTools.GetRubyReminderView(RubyType.DIAMOND_MANU))
            {
                StaticRubyTypeVo vo8 = StaticDataPool.staticRubyTypePool.GetStaticDataVo(8);
                reminderType = vo8.desc;
            }

            else if (GameTools.GetRubyReminderView(RubyType.DAILY_TASK))
            {
                StaticRubyTypeVo vo10 = StaticDataPool.staticRubyTypePool.GetStaticDataVo(10);
                reminderType = vo10.desc;
            }
            else if (GameTools.GetRubyReminderView(RubyType.ACHIEVEMENT))
            {
                StaticRubyTypeVo vo11 = StaticDataPool.staticRubyTypePool.GetStaticDataVo(11);
                reminderType = vo11.desc;
            }
            else if (GameTools.GetRubyReminderView(RubyType.SYSTEM_MAIL))
            {
                StaticRubyTypeVo vo = StaticDataPool.staticRubyTypePool.GetStaticDataVo(1);
                reminderType = vo.desc;
            }

            if (reminderType != null)
            {
                if (remindPanel != null)
                {
                    NGUITools.Destroy(remindPanel.gameObject);
                    remindPanel = null;
                }
                // The new reminder is parented under this panel's root and given the chosen
                // description text.
                remindPanel = GameTools.AddChildInitialize(mRoot.gameObject, UI.ReminderPanelPath);
                remindPanel.GetComponent<ReminderPanel>().Create(reminderType);
            }
    }

    public override void ShowSub(PANEL_ID newPanaleId)
    {
        base.ShowSub(newPanaleId);
        // The new tab becomes the default, so the base panel's default now points at the last tab
        // shown.
        default_panelId = newPanaleId;
        basePanel.view[0].GetComponent<selectManager>().SetStar((int)(newPanaleId) - 68);

        // The shared background is hidden only on the dungeon overview tab and shown on all other
        // tabs.
        if (newPanaleId==PANEL_ID.FuBenInitShowPanel)
        {
            mRoot.transform.Find("Bg").gameObject.SetActive(false);
        }
        else
        {
            mRoot.transform.Find("Bg").gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Uses the same thresholds and overlay indices as OnBtnClick, so the lock shown on a tab
    /// matches what clicking it will do.
    /// </summary>
    public void ShowLockForBtns()
    {
        CfgConstVo CfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo(41);
        CfgConstVo CfgConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(2);
        CfgConstVo CfgConstVo3 = StaticDataPool.configConstPool.GetCfgConstVo(3);
        if (Singleton<DataPool>.Instance.roleInfo.level < CfgConstVo3.value)
            basePanel.otherController[0].SetActive(true);
        else
            basePanel.otherController[0].SetActive(false);
        if (Singleton<DataPool>.Instance.roleInfo.level < CfgConstVo.value)
            basePanel.otherController[1].SetActive(true);
        else
            basePanel.otherController[1].SetActive(false);
        if (Singleton<DataPool>.Instance.roleInfo.level < CfgConstVo2.value)
            basePanel.otherController[2].SetActive(true);
        else
            basePanel.otherController[2].SetActive(false);
    }
}
