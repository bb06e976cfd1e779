/*
 * Runs the main-screen panel: OnEnable requests activity, medical and data info, places lock
 * overlays, a banner and hot buttons, fills in role info and red dots, and starts a once-a-second
 * watcher, while OnDisable removes the character art and stops that watcher. Clicks from btns and
 * from the hot buttons all land in ClickBtn, which dispatches on the GameObject name. Red dots are
 * refreshed in three ways: by UpdateIcon and the bag and chat helpers on model events wired in
 * OnAddListener, by OnUpdate on every 20th frame, and by ShowAllAcitivty. ShowAllAcitivty compares
 * each activity payload with a snapshot held in the shared main-UI model and latches per-activity
 * flags until GetAllActivityInfo clears them. InitWidget must run before OnEnable, since
 * FreshRoleInfo writes the experience bar that only InitWidget looks up.
 */
using System;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Core;
using com.lorlatra.battlemodule;
using System.Collections;
using System.Collections.Generic;
using com.welbedex.util;
using DG.Tweening;

public class MainUI : PanelUnit
{
    /// <summary>
    /// Each PlayerPrefs key is built from a fixed prefix, the role id and a suffix, so the one-time
    /// tip flags are kept apart per role. These initializers read acountInfo.rolerId when the panel
    /// object is constructed, so account info must already be loaded at that point.
    /// </summary>
    public string keyTipsOneBuild = FixTool.GetArrStringToString("TipsSecretary", "_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "_", "TipsOneBuildNum");
    public string keyTipsTenBuild1 = FixTool.GetArrStringToString("TipsSecretary", "_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "_", "TipsTenBuildNum1");
    public string keyTipsTenBuild2 = FixTool.GetArrStringToString("TipsSecretary", "_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "_", "TipsTenBuildNum2");
    public string keyTipsMotherShipSkillUnlock = FixTool.GetArrStringToString("TipsSecretary", "_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "_", "TipsMotherShipSkillUnlock");

    /// <summary>
    /// Refilled on each energy-window check in OnUpdate; nothing else in this class reads these
    /// four fields.
    /// </summary>
    private DateTime time;
    private CfgConstVo cfgTime1;
    private CfgConstVo cfgTime2;
    private CfgConstVo cfgTimeInterval;
    /// <summary>
    /// Resolved in InitWidget and written by FreshRoleInfo as a fill fraction; it stays null until
    /// InitWidget has run.
    /// </summary>
    private UISprite expSlider;
    /// <summary>
    /// Looked up again on every addHotBtn call and holds the last "topleft" container found.
    /// </summary>
    private GameObject m_topLeftArea;
    /// <summary>
    /// Last boss-activity state InitActivity acted on. OnEnable resets it to BossNone, so a later
    /// value of ActivityModel.curType is handled again.
    /// </summary>
    private ActivityModel.BossActivityType mBossType;
    /// <summary>
    /// Handle to the ShowFlush loop, which is started on EnumCoroutine's instance rather than on
    /// this panel. OnEnable stops any earlier loop before starting a new one, and OnDisable stops
    /// it and clears the handle, so this panel runs at most one.
    /// </summary>
    private Coroutine showFlushCoroutine;

    private float fNonsenseTime = 10f;
    private bool isShowNonsense = false;
    private bool[] listMoreActivityRuby = new bool[] { true, true, true };
    /// <summary>
    /// Countdown and flag shared by showChatContentFromRole and showChatContentWithTwoSecond. The
    /// first sets the countdown to 0 and the flag to false when it shows a role message. The second
    /// counts down and, once at or below zero, hides the chat label only if the flag is true, then
    /// re-arms for 10 more.
    /// </summary>
    private float fChatContentTime = 0f;
    private bool isShowChatContent = true;
    private string urlGetActRechargeCumulativeServer = "";
    private string urlGetActRechargeGiveGaoDa = "";
    private string urlGetActRechargeRank = "";
    private Vector3 gridPosition = Vector3.zero;

    /// <summary>
    /// Latched change flags, one per activity payload type. ShowAllAcitivty sets one true when a
    /// payload differs from its stored snapshot, and only GetAllActivityInfo sets them back to
    /// false. Nine of them drive view[18] and eleven drive view[19], as listed at the end of
    /// ShowAllAcitivty.
    /// </summary>
    private bool isActCostGift = false;
    private bool isActBuildGold = false;
    private bool isActBuildDiamondSoul = false;
    private bool isActBuildDiamondEquip = false;
    private bool isActBuildRateSoul = false;
    private bool isActDailyRechargeGift = false;
    private bool isActDailyTotalRechargeGift = false;
    private bool isActTimeBuy = false;
    private bool isActTimeExchange = false;
    private bool isActPaymentActState = false;
    private bool isActAllActStateYunYing = false;
    private bool isActAllRechargeActState = false;
    private bool isActArena = false;
    private bool isActExclusiveExchange = false;
    private bool isActExcDiamondDial = false;
    private bool isActSingleRecharge = false;
    private bool isActContinuousRecharge = false;
    private bool isActRechargeGiftDiamond = false;
    private bool isActDailyTotalRechargeGiftDiamond = false;
    private bool isActSingleRechargeDiamond = false;

    /// <summary>
    /// Subscribes Show to the main-scene-start signal. Release removes exactly this signal and
    /// handler pair, so the two must be changed together.
    /// </summary>
    override public void Init()
    {
        Messenger.AddListener(NotiConst.gameState_mainSceneStart.ToString(), this.Show);
    }

    override public void Release()
    {
        Messenger.RemoveListener(NotiConst.gameState_mainSceneStart.ToString(), this.Show);
    }

    #region ui element
    /// <summary>
    /// Each property is a fixed index into the panel's widget arrays, so reordering those arrays
    /// changes which widget each property writes.
    /// </summary>
    private UILabel name { get { return this.basePanel.label[1]; } }
    private UILabel level { get { return this.basePanel.label[0]; } }
    private UILabel vipLevel { get { return this.basePanel.label[3]; } }
    private UILabel idText { get { return this.basePanel.label[2]; } }
    private UIGrid talkGrid { get { return this.basePanel.grid[0]; } }
    private UISprite talkBg { get { return this.basePanel.normal_sprite[0]; } }
    #endregion

    public override void InitWidget()
    {
        // Every non-null entry in btns routes its click to ClickBtn, which dispatches on the
        // GameObject's name. The += adds to the existing handlers, so running this loop twice
        // would make each click run ClickBtn twice.
        foreach (GameObject obj in this.basePanel.btns)
        {
            if (obj != null)
            {
                UIEventListener.Get(obj).onClick += this.ClickBtn;
            }
        }

        // Zero makes the first energy-window check in OnUpdate run on the first update that passes
        // the 20-frame gate, instead of waiting out the field's initial 10.
        fBuGeitime = 0f;

        // FreshRoleInfo writes this sprite's fill, so InitView must not run before this lookup.
        expSlider = mRoot.transform.FindChild<UISprite>("expSlider");

        talkBg.gameObject.SetActive(false);

        // Shows the "ruby" child of button 11 from the start; nothing else in this class hides it
        // again.
        basePanel.btns[11].transform.FindChild("ruby").gameObject.SetActive(true);
    }
    /// <summary>
    /// Countdown for the energy-window check; InitWidget replaces the 10 here with 0.
    /// </summary>
    private float fBuGeitime = 10f;

    public override void OnUpdate()
    {
        //do something every 20 frames.
        if (Time.frameCount % 20 != 0) return;

        // base.OnUpdate is skipped on the other 19 frames as well, so the base logic runs on the
        // same cadence: for example frame 40 runs, and frames 41 to 59 return early.
        base.OnUpdate();
        // Both tip checks and InitActivity act only when their condition changes or a PlayerPrefs
        // flag is still unset, so calling them on every 20th frame only polls.
        ShowTipsSecretary();
        InitActivity();

        #region 彩虹囚龙补给体力 每10s检查一次
        // Subtracts the delta of the frame that passed the gate.
        fBuGeitime -= Time.deltaTime;
        if (fBuGeitime <= 0)
        {

            time = GameTools.GetDateTimeFromServerTime();
            cfgTime1 = StaticDataPool.configConstPool.GetCfgConstVo(20);
            cfgTime2 = StaticDataPool.configConstPool.GetCfgConstVo(21);
            cfgTimeInterval = StaticDataPool.configConstPool.GetCfgConstVo(22);
            // Config entries 20 and 21 are used as start hours and entry 22 as the window length,
            // compared with the server hour (0 to 23). With a start of 12 and a length of 2, hours
            // 12 and 13 match. A window starting at 23 with length 2 matches only hour 23, because
            // Hour never reaches 24.
            if (time.Hour >= cfgTime1.value && time.Hour <  (cfgTime1.value + cfgTimeInterval.value) ||
                (time.Hour >= cfgTime2.value && time.Hour <  (cfgTime2.value + cfgTimeInterval.value)))
            {
                // Whichever branch runs, view[2] ends on exactly when any of the listed welfare
                // indicators is on, because ENERGY is also part of the combined list. Inside the
                // window the ENERGY test only settles the result earlier.
                if (GameTools.GetRubyView(RubyType.ENERGY) == true)
                {
                    basePanel.view[2].SetActive(true);
                }
                else
                {
                    basePanel.view[2].SetActive(false);

                    if (GameTools.GetRubyView(RubyType.SIGN) ||
                        GameTools.GetRubyView(RubyType.GROW_FUND) ||
                        GameTools.GetRubyView(RubyType.ENERGY) ||
                        GameTools.GetRubyView(RubyType.ONLINE_GIFT) ||
                        GameTools.ShowWealLevelRuby() ||
                        GameTools.ShowWealLoginRuby() ||
                        GameTools.ShowWealDialRuby() == true)
                    {
                        basePanel.view[2].SetActive(true);
                    }
                    else
                    {
                        basePanel.view[2].SetActive(false);

                    }

                }
            }
            else
            {
                basePanel.view[2].SetActive(false);

                if (GameTools.GetRubyView(RubyType.SIGN) ||
                    GameTools.GetRubyView(RubyType.GROW_FUND) ||
                    GameTools.GetRubyView(RubyType.ENERGY) ||
                    GameTools.GetRubyView(RubyType.ONLINE_GIFT) ||
                    GameTools.ShowWealLevelRuby() ||
                    GameTools.ShowWealLoginRuby() ||
                    GameTools.ShowWealDialRuby() == true)
                {
                    basePanel.view[2].SetActive(true);
                }
                else
                {
                    basePanel.view[2].SetActive(false);

                }

            }



            // Adding rather than assigning keeps any overshoot, so a countdown of -0.3 becomes
            // 9.7.
            fBuGeitime += 10;
        }

        #endregion
    }
    /// <summary>
    /// Takes the oldest queued top message only when it has a sender role. Only Peek is checked, so
    /// a message with a null fromRole stays at the head and the ones queued behind it are not
    /// shown.
    /// </summary>
    void showChatContentFromRole()
    {
        if (Singleton<ChatModel>.Instance.TopMsg.Count > 0)
        {
            if (Singleton<ChatModel>.Instance.TopMsg.Peek().fromRole != null)
            {
                ChatUnit chat = Singleton<ChatModel>.Instance.TopMsg.Dequeue();
                // Builds the line from the sender name, a colon separator and the message text,
                // then writes it to label slot 3.
                basePanel.label[3].text = FixTool.GetArrStringToString(chat.fromRole.name, ": ", chat.message);

                //restart time.
                fChatContentTime = 0;
                isShowChatContent = false;

                // Turning the object off and then on gives its components OnDisable and OnEnable,
                // which restarts anything they start on enable; the object ends up active either
                // way.
                basePanel.label[3].gameObject.SetActive(false);
                basePanel.label[3].gameObject.SetActive(true);
            }
        }
    }

    //chat
    public void ShowChatContent(ChatType chatType)
    {
        // An empty history only hides the preview background; otherwise the newest messages are
        // spawned into talkGrid.
        if (Singleton<ChatModel>.Instance.allMag.Count <= 0)
        {
            talkBg.gameObject.SetActive(false);
        }
        else
        {
            talkBg.gameObject.SetActive(false);
            ArrayList psd = new ArrayList();
            // Walks backwards from the end of allMag, so it takes at most curChatMainPanelMaxLimit
            // of the newest messages. For example, 5 messages and a limit of 3 give indices 4, 3
            // and 2.
            for (int index = 0; index < Singleton<ChatModel>.Instance.allMag.Count && index < SystemDataContant.curChatMainPanelMaxLimit; ++index)
            {
                // Each entry is wrapped in a one-element object array, which is the per-item shape
                // handed to SpawnDragItems.
                psd.Add(new object[] { Singleton<ChatModel>.Instance.allMag[Singleton<ChatModel>.Instance.allMag.Count - 1 - index] });
            }

            // Reversing restores oldest-first order, so 4, 3, 2 becomes 2, 3, 4.
            psd.Reverse();
            string prefabName = UI.DragItem.prePath + "/" + UI.DragItem.chatBarMini;

            // The spawn coroutine is started on GameMain's instance rather than on this panel.
            GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(talkGrid, psd, prefabName, 1, null, null, true));
        }

    }

    /// <summary>
    /// Counts fChatContentTime down by the frame delta. On expiry it hides label slot 3, unless a
    /// role message has set the flag false since the last expiry, and then sets the flag and
    /// re-arms the countdown for 10 more.
    /// </summary>
    void showChatContentWithTwoSecond()
    {

        //chat logic
        fChatContentTime -= Time.deltaTime;
        if (fChatContentTime <= 0)
        {

            if (isShowChatContent == true)
            {
                basePanel.label[3].gameObject.SetActive(false);
            }
            isShowChatContent = true;
            fChatContentTime += 10;
        }
    }

    #region 游戏活动消息 unfinish
    public void OnResponseGetActRechargeCumulativeServer(GetActRechargeCumulativeServerResponse res)
    {
    }

    public void OnResponseGetActRechargeGiveGaoDa(GetActRechargeGiveGaoDaResponse res)
    {
    }

    public void OnResponseGetActRechargeRank(GetActRechargeRankResponse res)
    {
    }
    #endregion

    public override void OnEnable()
    {
        // Clears the twenty latched activity flags before requesting fresh activity state from the
        // server.
        GetAllActivityInfo();
        GGameMsgProcess.GetInstance().SendMedicalList();
        GGameMsgProcess.GetInstance().SendGetDataInfo();
        // Fills the chat preview from the history ChatModel already holds; later messages arrive
        // through the listener added in OnAddListener.
        ShowChatContent(ChatType.CHAT_WORLD);
        ShowChangeName();
        ShowLoginRewardBtn();
        UpdateChatRuby();
        UpdateBagRuby();
        ChangeFamilyButtonLv();
        // The guide only advances below level 18, and only when the main-scene state is not
        // resuming into _ectype or _arena. The cast assumes the FSM's current state is a
        // MainScene_gamsStartState; any other state type throws InvalidCastException here.
        if(Singleton<RoleModel>.Instance.level < 18)
        {
            if(((MainScene_gamsStartState)(Singleton<GameStateManager>.Instance.fsm.curState)).resumeModule != MainScene_gamsStartState.ResumeMoudle._ectype && ((MainScene_gamsStartState)(Singleton<GameStateManager>.Instance.fsm.curState)).resumeModule != MainScene_gamsStartState.ResumeMoudle._arena)
            {
                // When systemGuideMgr is null, no guide step runs.
                if (GameMain.Instance.systemGuideMgr != null) GameMain.Instance.systemGuideMgr.ExecuteNextGuide();
            }
        }

        closeCarnivalBtn();
        // The hot buttons, the lock overlays and the banner each look for an existing child before
        // creating one, so repeated enables reuse the same objects.
        addHotBtns();
        initOperationActBtn();
        InitLimitRewardActBtn();
        // Resetting to BossNone makes InitActivity handle the current boss state again on the next
        // polled update, unless curType is itself BossNone.
        mBossType = ActivityModel.BossActivityType.BossNone;
        InitView();
        // Passes null because UpdateIcon's parameter exists only to match the updataReddot event
        // and is never read.
        UpdateIcon(null);
        AddRukouItem();
        AddBtnLock();

        isShowNonsense = false;
        fNonsenseTime = 0f;

        // A zero countdown with the flag true means the next showChatContentWithTwoSecond call
        // hides label slot 3 right away.
        fChatContentTime = 0;
        isShowChatContent = true;

        if(showFlushCoroutine != null)
            EnumCoroutine.Instance.StopCoroutine(showFlushCoroutine);
        showFlushCoroutine = EnumCoroutine.Instance.StartCoroutine(ShowFlush());

        // Announces this panel's id as shown only after all the setup above has run.
        Messenger.Broadcast<PANEL_ID>(NotiConst.gameView_panel_show_signal.ToString(), panelId);
    }

    private void AddBtnLock()
    {
        // These limits match the levels that the lock overlays below and ClickBtn's yuehuiB and
        // yiliaoB cases use (3 and 5), so change them together.
        basePanel.btns[8].GetComponent<MoneyTweenSignal>().limitLv = 3;
        basePanel.btns[9].GetComponent<MoneyTweenSignal>().limitLv = 5;

        // Below the level, a lock overlay is added to the button unless one exists. At or above it,
        // an existing overlay found by its assigned name is hidden. The name set below is what
        // that lookup relies on.
        if (Singleton<DataPool>.Instance.roleInfo.level < 3)
        {
            GameObject yuehui = basePanel.btns[8].transform.FindChild("MainUI_YuehuiLock");
            if (yuehui == null)
                yuehui =  GameTools.AddChildInitialize(basePanel.btns[8],UI.MainUI_YuehuiLock);
            if(yuehui !=null)
            {
                yuehui.transform.localPosition = new Vector3(0, 0, 0);
                yuehui.transform.localScale = Vector3.one;
                yuehui.name = "MainUI_YuehuiLock";
            }
            
        }
        else
        {
            GameObject yuehui = basePanel.btns[8].transform.FindChild("MainUI_YuehuiLock");
            if(yuehui !=null)
                yuehui.gameObject.SetActive(false);
        }

        // Same pattern for button 9 at level 5: below it, the named overlay is created or reused;
        // at or above it, an existing one is hidden.
        if (Singleton<DataPool>.Instance.roleInfo.level < 5)
        {
            GameObject yiliao = basePanel.btns[9].transform.FindChild("MainUI_YiliaoLock");
            if (yiliao == null)
                yiliao = GameTools.AddChildInitialize(basePanel.btns[9], UI.MainUI_YiliaoLock);
            if(yiliao !=null)
            {
                yiliao.transform.localPosition = new Vector3(0, 0, 0);
                yiliao.transform.localScale = Vector3.one;
                yiliao.name = "MainUI_YiliaoLock";
            }
            
        }
        else
        {
            GameObject yiliao = basePanel.btns[9].transform.FindChild("MainUI_YiliaoLock");
            if(yiliao !=null)
                yiliao.gameObject.SetActive(false);
        }
    }

    private void AddRukouItem()
    {
        GameObject banner = mRoot.transform.FindChild("banner");
        // Any child already under "banner" counts as the entry being present, so enabling the
        // panel again never adds a second one. A new entry is placed at local (140, 77, 0).
        if (banner.transform.childCount > 0)
        {
            return;
        }
        GameObject rukou = GameTools.AddChildInitialize(banner, UI.MainUIBanner);
        if(rukou !=null)
        {
            rukou.transform.localPosition = new Vector3(140, 77, 0);
        }
    }

    private void ShowChangeName()
    {
        // Runs only in the newBattleGuidefightStart state and only for an empty union_name.
        // "".Equals(null) is false, so a null union_name does not open the rename panel.
        if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.newBattleGuidefightStart.ToString()
            && "".Equals(Singleton<DataPool>.Instance.roleInfo.union_name))
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3192), 0, false);
            string panelName = FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.SetNamePanel);
            // This rename panel is parented to MainScene.instance and opened with
            // SetOpenTypePanel(true), whereas FreshRoleInfo parents its panel to the current scene
            // and passes false.
            GameObject cnp = GameTools.AddChildInitialize(MainScene.instance.gameObject, panelName);
            cnp.GetComponent<SetNamePanel>().SetOpenTypePanel(true);
        }
    }

    private void ShowLoginRewardBtn()
    {
        // Hides button 19 on every enable.
        basePanel.btns[19].SetActive(false);

    }

    private void ShowLoginRewardBtnLabel()
    {
        string desValue = "";
        int dayValue = Singleton<RoleModel>.Instance.login_reward_next_receive_need_day;

        // Zero days, one day and more than one day each pick their own error-code text. The count
        // is passed as a string to the last one, so 4 days yields text 3173 filled with "4". A
        // negative count leaves the label empty.
        if (dayValue == 0)
        {
            desValue = GameTools.GetErrCodeText(3174);
        }
        else if (dayValue == 1)
        {
            desValue = GameTools.GetErrCodeText(3172);
        }
        else if (dayValue > 1)
        {
            desValue = GameTools.GetErrCodeText(3173, dayValue + "");
        }

        basePanel.label[5].text = desValue;
    }

    private void ShowLoginRewardBtnRewardLabel()
    {
        int id = Singleton<RoleModel>.Instance.login_reward_can_receive_id;
        Cfg_Login_Reward lrVo = StaticDataPool.configLoginRewardPool.GetLoginRewardVoById(id);
        // An id with no config row leaves label 6 showing its previous text.
        if (lrVo != null)  basePanel.label[6].text = lrVo.reward_name;
    }

    private void ChangeFamilyButtonLv()
    {
        MoneyTweenSignal efSignal = mRoot.transform.FindChild<MoneyTweenSignal>("familyB");
        // Skipped when no familyB child carries the component; otherwise the value of config entry
        // 25 becomes the button's level limit.
        if (efSignal != null)
        {
            CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(25);//行会开放等级
            efSignal.limitLv = vo.value;
        }
    }

    private void ShowTipsSecretary()
    {
        TipsSecretaryToBuild();
        TipsSecretaryToMotherShipSkillUnlock();
    }

    private void TipsSecretaryToMotherShipSkillUnlock()
    {
        //母舰技能解锁检查小精灵提示
        if (PlayerPrefs.GetInt(keyTipsMotherShipSkillUnlock, 0) == 0)
        {
            // Polled on every 20th frame until the skill reports unlocked. The flag set next stops
            // the tip from appearing again under this role's key.
            if (GameTools.GetMotherShipSkillUnlock(SystemDataContant.tipsMotherShipId, SystemDataContant.tipsMotherShipSkillIndex))
            {
                Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_mother_ship_skill_unlock, null, null);
                PlayerPrefs.SetInt(keyTipsMotherShipSkillUnlock, 1);
            }
        }
    }

    private void TipsSecretaryToBuild()
    {
        if (Singleton<DataPool>.Instance.roleInfo.diamond >= GameTools.GetConstForClientValue(52))//当钻石大于制造十连最小数
        {
            // The test is equality, not >=. The tip fires only while manuTenNum equals the node
            // exactly, so if the count moves past the node while diamonds are below const 52, this
            // tip is not shown for that node.
            if (SystemDataContant.tipsTenBuildNum1 == Singleton<DataPool>.Instance.roleInfo.manuTenNum)//检查当前人物数据是不是多十连节点
            {
                if (PlayerPrefs.GetInt(keyTipsTenBuild1, 0) == 0)//如果玩家是第一次满足十连节点
                {
                    Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_ten_diamond_build, null, null);
                    PlayerPrefs.SetInt(keyTipsTenBuild1, 1);
                }
            }
            // Each node has its own PlayerPrefs flag, so each node's tip appears at most once per
            // role key.
            if (SystemDataContant.tipsTenBuildNum2 == Singleton<DataPool>.Instance.roleInfo.manuTenNum)//检查当前人物数据是不是多十连节点
            {
                if (PlayerPrefs.GetInt(keyTipsTenBuild2, 0) == 0)//如果玩家是第一次满足十连节点
                {
                    Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_ten_diamond_build, null, null);
                    PlayerPrefs.SetInt(keyTipsTenBuild2, 1);
                }
            }
        }

        // This branch is independent of the ten-draw checks above. It uses its own threshold
        // (const 51), flag and exact manuSingleNum match, and can fire in the same pass.
        if (PlayerPrefs.GetInt(keyTipsOneBuild, 0) == 0)//如果玩家未提示过钻石单抽
        {
            if (Singleton<DataPool>.Instance.roleInfo.diamond >= GameTools.GetConstForClientValue(51))//当前钻石大于单抽钻石
            {
                if (SystemDataContant.tipsOneBuildNum == Singleton<DataPool>.Instance.roleInfo.manuSingleNum)//当玩家满足单抽条件
                {
                    Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_one_diamond_build, null, null);
                    PlayerPrefs.SetInt(keyTipsOneBuild, 1);
                }
            }
        }
    }

    #region ShowRechargeActivityByYourself
    private void ShowRechargeActivityByYourself()
    {
        // When needCloseVIP is set, the first-recharge logic is skipped entirely.
        if (GameMainConfig.Instance.needCloseVIP)
        {
            return;
        }

        showFirstRewardPic();
    }

    /// <summary>
    /// 首充活动跳转逻辑
    /// </summary>
    private void showFirstRewardPic()
    {
        // switchToNorm turns false only when is_first_recharge and first_recharge_gift both equal
        // 1.
        bool switchToNorm = true;

        if (Singleton<DataPool>.Instance.acountInfo.is_first_recharge ==  1)
        {
            if (Singleton<DataPool>.Instance.acountInfo.first_recharge_gift == 1)
            {
                switchToNorm = false;
            }
        }

        return;
    }

    private IEnumerator ShowFlush()
    {
        // Checks once per second whether basePanel is gone. When it is, the loop clears its own
        // handle and ends, so OnEnable and OnDisable then find null and skip stopping it.
        while (true)
        {
            if(basePanel == null)
            {
                showFlushCoroutine = null;
                break;
            }
            yield return new WaitForSeconds(1f);
        }
    }

    private void MoveActivityPosition()
    {
    }

    private void closeCarnivalBtn()
    {
        basePanel.btns[24].SetActive(false);
    }

    private void addHotBtns()
    {
        // The top row starts with the card button in slot 1. Each timed button whose stored value
        // is still later than server time takes the next slot, so the shown buttons stay packed.
        // With the dial active and the exchange not, the card sits at (50, -120) and the dial at
        // (125, -120).
        int pos = 1;
        addHotBtn("tb_main_yueka", "tb_main_yueka", GetHotBtnPos(pos), new Vector3(0.8f, 0.8f, 0f));

        if (Singleton<DataPool>.Instance.acountInfo.is_diamond_dial > Singleton<DataPool>.Instance.GetServerTime())
        {
            pos++;
            addHotBtn("tb_main_lunpan", "tb_main_lunpan", GetHotBtnPos(pos), new Vector3(0.8f, 0.8f, 0f));
        }

        if (Singleton<DataPool>.Instance.acountInfo.is_time_exchange > Singleton<DataPool>.Instance.GetServerTime())
        {
            pos++;
            addHotBtn("tb_main_xianshiduihuan", "tb_main_xianshiduihuan", GetHotBtnPos(pos), new Vector3(0.8f, 0.8f, 0f));
        }

        // The bottom row counts from zero and each qualifying button takes the next slot, so the
        // first one shown always lands at (50, -200).
        int downPos = 0;
        if (Singleton<DataPool>.Instance.roleInfo.level >= GameTools.GetConstForClientValue(81) && GameTools.GetRubyView(RubyType.ACT_LOGIN_REWARD_IS_OPEN))
        {
            downPos++;
            addHotBtn("tb_main_denglu2", "tb_main_denglu2", GetHotBtnDownPos(downPos), new Vector3(1.1f, 1.1f, 0f));
        }

        if (GameTools.GetIntervalDay() <= 7)
        {
            downPos++;
            addHotBtn("tb_main_jianianhua2", "tb_main_jianianhua2", GetHotBtnDownPos(downPos), new Vector3(1.1f, 1.1f, 0f));
        }

        if (Singleton<DataPool>.Instance.acountInfo.first_recharge_gift != 1)
        {
            downPos++;
            addHotBtn("tb_main_shouchong", "tb_main_shouchong", GetHotBtnDownPos(downPos), new Vector3(1.1f, 1.1f, 0f));
        }
    }

    private Vector2 GetHotBtnPos(int _pos)
    {
        // Slots 1 to 3 map to x = 50, 125 and 200 on y = -120; any other slot falls back to slot
        // 1's place. addHotBtns never asks for more than 3. The Vector3 literals convert to
        // Vector2, which drops z.
        Vector2 pos = new Vector3(50, -120, 0f);
        switch (_pos)
        {
            case 1:
                pos = new Vector3(50, -120, 0f);
                break;
            case 2:
                pos = new Vector3(125, -120, 0f);
                break;
            case 3:
                pos = new Vector3(200, -120, 0f);
                break;
        }
        return pos;
    }

    private Vector2 GetHotBtnDownPos(int _pos)
    {
        // Slots 1 to 3 map to x = 50, 140 and 230 on y = -200, which is 90 apart compared with 75
        // on the top row; any other slot falls back to slot 1.
        Vector2 pos = new Vector3(50, -200, 0f);
        switch (_pos)
        {
            case 1:
                pos = new Vector3(50, -200, 0f);
                break;
            case 2:
                pos = new Vector3(140, -200, 0f);
                break;
            case 3:
                pos = new Vector3(230, -200f, 0f);
                break;
        }
        return pos;
    }

    private void addHotBtn(string _buttonName, string _buttonIcon, Vector3 pos, Vector3 scale)
    {
        // A hot button is instantiated only if none with this name exists yet. The button's
        // GameObject name is the key ClickBtn switches on.
        m_topLeftArea = mRoot.transform.FindChild("topleft");
        // "topleft" is looked up again on each call, and the result is cached in m_topLeftArea.
        GameObject obj = m_topLeftArea.transform.FindChild(_buttonName);
        if (obj == null)
            obj = GameTools.AddChildInitialize(m_topLeftArea, UI.MainUIHotBtn);
        obj.name = _buttonName;
        // The sprite comes from the SpriteRenderer prefab loaded from UI/MainUI/picture/ plus the
        // icon name; in every call here the icon and the button name are the same string.
        obj.GetComponent<UI2DSprite>().sprite2D = HotResources.Load<SpriteRenderer>(FixTool.GetArrStringToString("UI/MainUI/picture/", _buttonIcon)).sprite;//替换图片
        obj.transform.localPosition = pos;
        obj.transform.localScale = scale;
        // Plain assignment replaces any earlier handler, so a button reused on a later enable
        // still runs ClickBtn once per click.
        UIEventListener.Get(obj).onClick = this.ClickBtn;
    }

    public void initOperationActBtn()
    {
    }

    /// <summary>
    /// 限时商店
    /// </summary>
    public void InitLimitRewardActBtn()
    {
    }
    #endregion

    private void UpdateIcon(object obj)
    {
        // Spawns the character art for the current avatar and outfit into mRoot; OnDisable removes
        // it again through RemoveCurShowUnit.
        UILiHuiManager.Instance.SpawnJiNiangLiHui(mRoot, Singleton<RoleModel>.Instance.avatarId, (UI_LiHui_Source)1, Singleton<RoleModel>.Instance.fashion);

        // Each red dot is a fixed index into basePanel.view, tied to one group of indicator
        // checks. This method recomputes all of them, so calling it from any update event is
        // enough.
        if (GameTools.GetRubyView(RubyType.DAILY_TASK) || GameTools.GetRubyView(RubyType.ACHIEVEMENT))
        {
            basePanel.view[0].SetActive(true);
        }
        else
        {
            basePanel.view[0].SetActive(false);
        }
        if (GameTools.GetRubyView(RubyType.GOLD_MANU) || GameTools.GetRubyView(RubyType.DIAMOND_MANU) || GameTools.GetRubyView(RubyType.EQUIP_MANU))
        {
            basePanel.view[1].SetActive(true);
        }
        else
        {
            basePanel.view[1].SetActive(false);
        }
        if (GameTools.GetRubyView(RubyType.SIGN) ||
            GameTools.GetRubyView(RubyType.GROW_FUND) ||
            GameTools.GetRubyView(RubyType.ENERGY) ||
            GameTools.GetRubyView(RubyType.ONLINE_GIFT) ||
            GameTools.ShowWealLevelRuby() ||
            GameTools.ShowWealLoginRuby() ||
            GameTools.ShowWealDialRuby() == true)
        {
            basePanel.view[2].SetActive(true);
        }
        else
        {
            basePanel.view[2].SetActive(false);

        }
        if (GameTools.GetRubyView(RubyType.SYSTEM_MAIL))
        {
            basePanel.view[3].SetActive(true);
        }
        else
        {
            basePanel.view[3].SetActive(false);

        }

        //训练
        if (GameTools.GetHeroStrengSatisfy() || GameTools.GetSoulSkillUnlock())
        {
            basePanel.view[4].SetActive(true);
        }
        else
        {
            basePanel.view[4].SetActive(false);

        }
        //活动
        if (ActivityRuby())
        {
            basePanel.view[5].SetActive(true);
        }
        else
        {
            basePanel.view[5].SetActive(false);
        }
        //首充
        if (GameTools.GetRubyView(RubyType.FIRST_RECHARGE))
            basePanel.view[7].SetActive(true);
        else
            basePanel.view[7].SetActive(false);
        #region 远征和竞技场判断
        CfgConstVo vo1 = StaticDataPool.configConstPool.GetCfgConstVo(3);
        CfgConstVo vo2 = StaticDataPool.configConstPool.GetCfgConstVo(2);
        CfgConstVo vo3 = StaticDataPool.configConstPool.GetCfgConstVo(41);
        // Three level tiers add sources one at a time. Below entry 41 the dot is off; below entry
        // 2 only expedition counts; below entry 3 tower counts too; from entry 3 up, event counts
        // as well. If the entries held 10, 20 and 30, level 25 would light the dot for expedition
        // or tower.
        if (Singleton<DataPool>.Instance.roleInfo.level < vo3.value)
            basePanel.view[8].SetActive(false);
        else if (Singleton<DataPool>.Instance.roleInfo.level < vo2.value)
        {
            if (GameTools.GetRubyView(RubyType.EXPEDITION))
            {
                basePanel.view[8].SetActive(true);
            }
            else
            {
                basePanel.view[8].SetActive(false);
            }
        }
        else if (Singleton<DataPool>.Instance.roleInfo.level < vo1.value)
        {
            if (GameTools.GetRubyView(RubyType.EXPEDITION) || GameTools.GetRubyView(RubyType.TOWER_ATK_NUM))
            {
                basePanel.view[8].SetActive(true);
            }
            else
            {
                basePanel.view[8].SetActive(false);
            }
        }
        else
        {
            if (GameTools.GetRubyView(RubyType.EXPEDITION) || GameTools.GetRubyView(RubyType.TOWER_ATK_NUM) || GameTools.GetRubyView(RubyType.EVENT_ATK_NUM))
            {
                basePanel.view[8].SetActive(true);
            }
            else
            {
                basePanel.view[8].SetActive(false);
            }
        }

        #endregion

        if (GameTools.GetRubyView(RubyType.FRIEND_NEW_APPLY))
        {
            basePanel.view[12].SetActive(true);
        }
        else
        {
            basePanel.view[12].SetActive(false);
        }


        // The guild dot combines the new-message and invite indicators with three guild state
        // checks.
        if (GameTools.GetRubyView(RubyType.GUILD_NEW_MESSAGE) || GameTools.GetRubyView(RubyType.UNION_INVITE) || GameTools.GetRubyByGuildDissolve() || GameTools.GetRubyByGuildDissolveFinish() || GameTools.GetRubyByGuildAddSuccess() == true)
        {
            basePanel.view[11].SetActive(true);
        }
        else
        {
            basePanel.view[11].SetActive(false);
        }
        // These eleven types contain all six that RechargeRuby checks, plus the single, continuous
        // and diamond variants.
        if (GameTools.GetRubyView(RubyType.ACT_WEEK_MONTH_CARD) || GameTools.GetRubyView(RubyType.ACT_VIP_RECHARGE_GIFT) || GameTools.GetRubyView(RubyType.ACT_GROW_FUND) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT) || GameTools.GetRubyView(RubyType.ACT_LUCK_PACKAGE) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE) || GameTools.GetRubyView(RubyType.SINGEL_RECHARGE_REWARD) || GameTools.GetRubyView(RubyType.CONTINUOUS_RECHARGE_REWARD) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT_DIAMOND) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE_DIAMOND) || GameTools.GetRubyView(RubyType.SINGEL_RECHARGE_REWARD_DIAMOND))
        {
            basePanel.view[13].SetActive(true);
        }
        else
        {
            basePanel.view[13].SetActive(false);
        }
        if (GameTools.GetRubyView(RubyType.FIRST_RECHARGE))
        {
            basePanel.view[7].SetActive(true);
        }
        else
        {
            basePanel.view[7].SetActive(false);
        }

        // CarnivalRuby scans a numeric range of indicator types rather than named ones.
        if (CarnivalRuby())
        {
            basePanel.view[9].SetActive(true);
        }
        else
        {
            basePanel.view[9].SetActive(false);
        }

        if (GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT))
        {
            basePanel.view[21].SetActive(true);
        }
        else
        {
            basePanel.view[21].SetActive(false);
        }

        if (IsShipRuby())//母舰红点
        {
            basePanel.view[10].SetActive(true);
        }
        else
        {
            basePanel.view[10].SetActive(false);
        }
    }
    public void UpdateBagRuby()
    {
        // Bound to the bag add, change and remove signals, so view[15] follows the bag after each
        // item event.
        basePanel.view[15].SetActive(BagRuby());
    }
    public void UpdateChatRuby()
    {
        // On when either the unread private count or the unread guild count is above zero; both
        // unread-change signals call this method.
        basePanel.view[16].SetActive(Singleton<ChatModel>.Instance.notReadPrivateMsgCount > 0 || Singleton<ChatModel>.Instance.notReadGuildMsgCount > 0 );
    }
    public bool BagRuby()
    {
        return GameTools.GetRubyByBagHasItem() || GameTools.GetRubyByBagHasFrament();
    }
    public bool IsShipRuby()
    {
        //母舰技能是否解锁
        bool flag_motherShipSkillOpen = GameTools.GetMotherShipSkillUnlock(SystemDataContant.tipsMotherShipId, SystemDataContant.tipsMotherShipSkillIndex);
        //母舰技能是否有空位
        bool flag_motherShipSkillEmpty = GameTools.GetMotherShipSkillHaveEmpty();
        //建造战舰
        bool flag_shipBuild = GameTools.ShipZhiZaoRuby();
        //舰装备
        CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(80);
        // Only the equipment part is gated by level, against config entry 80; the other three
        // parts have no level check here. Any one of the four parts lights the dot.
        bool flag_shipEquip = Singleton<DataPool>.Instance.roleInfo.level >= vo.value && (GameTools.GetRubyView(RubyType.BUILD_SHIP) || GameTools.ShipZhuangBeiRuby());
        return flag_motherShipSkillOpen || flag_motherShipSkillEmpty || flag_shipBuild || flag_shipEquip;
    }
    public bool CarnivalRuby()
    {
        bool flag = false;
        // Casts each integer from 24 to 39 inclusive (16 values) to RubyType, so it depends on
        // those enum members keeping these numbers. It stops at the first one that is on.
        for (int i = 24; i <= 39; ++i)
        {
            if (GameTools.GetRubyView((RubyType)i))
            {
                flag = true;
                break;
            }
        }
        return flag;
    }
    public bool ActivityRuby()
    {
        bool flag = false;
        // Only the ACT_COST_GIFT indicator decides the activity dot in view[5].
        if (GameTools.GetRubyView(RubyType.ACT_COST_GIFT))
        {
            flag = true;

        }

        return flag;
    }
    public bool RechargeRuby()
    {
        bool flag = false;
        // True when any of six recharge indicators is on. The view[13] check in UpdateIcon tests
        // these same six plus five more inline.
        if (GameTools.GetRubyView(RubyType.ACT_WEEK_MONTH_CARD) || GameTools.GetRubyView(RubyType.ACT_VIP_RECHARGE_GIFT) ||
            GameTools.GetRubyView(RubyType.ACT_GROW_FUND) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT) ||
            GameTools.GetRubyView(RubyType.ACT_LUCK_PACKAGE) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE))
            flag = true;
        return flag;
    }

    public override void OnDisable()
    {
        // Removes the character art UpdateIcon spawned, then stops ShowFlush and clears its handle
        // so the next OnEnable starts a fresh one.
        UILiHuiManager.Instance.RemoveCurShowUnit();

        if (showFlushCoroutine != null)
        {
            EnumCoroutine.Instance.StopCoroutine(showFlushCoroutine);
            showFlushCoroutine = null;
        }
    }

    #region 点击事件

    protected override void OnAddListener()
    {
        // Each subscription here has a matching removal in OnRemoveListener; add or remove
        // handlers in pairs so neither side keeps calling this panel's methods.
        Singleton<DataPool>.Instance.updataReddot += UpdateIcon;
        Singleton<RoleModel>.Instance.updateSignal += FreshRoleInfo;

        Messenger.AddListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), this.UpdateChatRuby);
        Messenger.AddListener(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString(), this.UpdateChatRuby);
        Messenger.AddListener(NotiConst.gameModel_bagModel_addone_item_Signal.ToString(), this.UpdateBagRuby);
        Messenger.AddListener(NotiConst.gameModel_bagModel_changeone_item_Signal.ToString(), this.UpdateBagRuby);
        Messenger.AddListener(NotiConst.gameModel_bagModel_removeone_item_Signal.ToString(), this.UpdateBagRuby);

        //聊天监听.
        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), this.ShowChatContent);
    }

    protected override void OnRemoveListener()
    {
        Singleton<DataPool>.Instance.updataReddot -= UpdateIcon;
        Singleton<RoleModel>.Instance.updateSignal -= FreshRoleInfo;

        Messenger.RemoveListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), this.UpdateChatRuby);
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString(), this.UpdateChatRuby);
        Messenger.RemoveListener(NotiConst.gameModel_bagModel_addone_item_Signal.ToString(), this.UpdateBagRuby);
        Messenger.RemoveListener(NotiConst.gameModel_bagModel_changeone_item_Signal.ToString(), this.UpdateBagRuby);
        Messenger.RemoveListener(NotiConst.gameModel_bagModel_removeone_item_Signal.ToString(), this.UpdateBagRuby);

        //聊天监听.
        Messenger.RemoveListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), this.ShowChatContent);
    }

    public void ClickBtn(GameObject obj)
    {

        // Dispatch is on the exact GameObject name, so renaming a button in the scene or in
        // addHotBtn drops its action; names without a case do nothing.
        switch (obj.name)
        {
            case "previewTalkBg":
                //聊天时伴随触发
                UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
                break;
            case "liaotianB":
                UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
                break;
            case "jiniangB":
                UI.sv_PosSelectSoulModulePanle = Vector3.zero;
                UI.sv_offsetSelectSoulModulePanle = Vector2.zero;
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_SoulPanel);
                break;
            case "mujianB":
                Singleton<ShipCtrl>.Instance.ShowShipPanel();
                break;
            case "renwuB":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_TaskPanel);
                break;
            case "genakuB":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_BagPanel);
                break;
            case "tujianB":
                GameTools.OpenPanelIDManage(PANEL_ID.BookPanel);
                break;
            case "mailB":
                GGameMsgProcess.GetInstance().SendGetMailList();
                break;
            case "jingjiB":
                // The level-gated cases read a config row and show its desc as a tip when the role
                // level is below its value; otherwise they open the target. jingjiB uses entry 12,
                // paihang entry 5, familyB entry 31 and junshiB entry 40.
                CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(12);
                if (Singleton<DataPool>.Instance.roleInfo.level < vo.value)
                    Singleton<SceneMgr>.Instance.CreateTip(vo.desc, 0, false);
                else
                {
                    GameTools.Open_SubPanel(PANEL_ID.FightDoorPanel, PANEL_ID.MainScene_ArenaPanel);
                }
                break;
            case "chuzhengB":
                GameTools.OpenPanelIDManage(PANEL_ID.FightDoorPanel);
                break;
            case "fuliB":
                GameTools.OpenPanelIDManage(PANEL_ID.BonusPanel);
                break;
            case "shangdianB":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_MallPanel);
                break;
            case "chongzhiB":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                break;
            case "vipbtn":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                break;
            case "jianzaoB":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_JianZaoPanel);
                break;
            case "settingB":
                GameTools.AddChildInitialize(this.sceneObj.gameObject, UI.SetPanel_RolerHeadK);
                break;
            case "btnActivity":
                GameTools.OpenPanelIDManage(PANEL_ID.ActivityPanel);
                break;
            case "btnDouble":
                // The panel is fetched from the current scene's panel table and its default
                // sub-panel is set before it opens. The cast throws if that entry is not a
                // FightDoorPanel.
                FightDoorPanel fdp = (FightDoorPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel];
                fdp.default_panelId = PANEL_ID.FuBenInitShowPanel;
                GameTools.OpenPanelIDManage(PANEL_ID.FightDoorPanel);
                break;
            case "btnMorra":
                GGameMsgProcess.GetInstance().SendGetFistOpenState();
                break;
            case "friendB":
                GameTools.OpenPanelIDManage(PANEL_ID.FriendPanel);
                break;
            case "paihang":
                CfgConstVo vo2 = StaticDataPool.configConstPool.GetCfgConstVo(5);
                if (Singleton<DataPool>.Instance.roleInfo.level < vo2.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(vo2.desc, 0, false);
                }
                else
                {
                    GameTools.OpenPanelIDManage(PANEL_ID.RankPanel);
                }
                break;
            case "boss":
                // A fresh ReadyFightModel replaces any earlier one and is filled in before
                // SwitchState is called.
                DataPool.shareFightData.readyFightModel = new ReadyFightModel();
                DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
                DataPool.shareFightData.readyFightModel.battleType = 1;
                DataPool.shareFightData.readyFightModel.mapIndex = 40;
                Singleton<DataPool>.Instance.armyMgr.mBossMainType = BossMainType.EnterScence;
                Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.BossStart);
                break;
            case "familyB":
                CfgConstVo vo3 = StaticDataPool.configConstPool.GetCfgConstVo(31);
                if (Singleton<DataPool>.Instance.roleInfo.level < vo3.value) Singleton<SceneMgr>.Instance.CreateTip(vo3.desc, 0, false);
                else GameTools.OpenPanelIDManage(PANEL_ID.GuildPanel);
                break;
            case "junshiB":
                CfgConstVo vo4 = StaticDataPool.configConstPool.GetCfgConstVo(40);
                if (Singleton<DataPool>.Instance.roleInfo.level < vo4.value) Singleton<SceneMgr>.Instance.CreateTip(vo4.desc, 0, false);
                else{
                    GameTools.OpenPanelID(PANEL_ID.MilitaryMainPanel);
                }
                break;
            case "FirstReward":
                GameTools.OpenPanelIDManage(PANEL_ID.Activity_Payment_Panel);
                break;
            case "chargeActivity":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.ChargeActivityPanel);
                break;
            case "StageGift":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.UpgradeGiftActivityPanel);
                break;
            case "carnival":
                GameTools.OpenPanelIDManage(PANEL_ID.CarnivalActivityPanel);
                break;
            case "setB":
                GameTools.AddChildInitialize(this.sceneObj.gameObject, UI.SystemSetPanelOld);
                break;
            case "LoginReward":
                GameTools.OpenPanelIDManage(PANEL_ID.Act_Login_Reward_Panel);
                break;
            case "facebookB":
                GameTools.AddChildInitialize(sceneObj.gameObject, UI.FocusOnFacebookPanel);
                break;
            case "strongB":
                GameTools.OpenPanelIDManage(PANEL_ID.QuickBeStrongPanel);
                break;
            case "reBankBtn":
                Application.OpenURL(urlGetActRechargeRank);
                break;
            case "reModelBtn":
                Application.OpenURL(urlGetActRechargeGiveGaoDa);
                break;
            case "reRewardBtn":
                Application.OpenURL(urlGetActRechargeCumulativeServer);
                break;
            case "LimitRecharge":
                GameTools.OpenPanelIDManage(PANEL_ID.LimitRecharge);
                break;
            case "LimitTimejianzaoB":
                GameTools.OpenPanelIDManage(PANEL_ID.TimeLimitMachinePanel);
                break;
            case "yiliaoB":
                // The thresholds in this case and the next (5 and 3) match AddBtnLock's overlays
                // and limits.
                if (Singleton<DataPool>.Instance.roleInfo.level < 5)
                {
                    Singleton<SceneMgr>.Instance.CreateTip("Level 5 enables Psycho Link", 0, false);
                }
                else
                {
                    // The flag is set, then the same medical list request that OnEnable sends
                    // without it is sent.
                    DataPool.medicalManager.questOpenPanel = true;
                    GGameMsgProcess.GetInstance().SendMedicalList();
                }

                break;
            case "yuehuiB":
                if (Singleton<DataPool>.Instance.roleInfo.level < 3)
                {
                    Singleton<SceneMgr>.Instance.CreateTip("Level 3 Enable the Date", 0, false);
                }
                else
                {
                    GameTools.OpenPanelIDManage(PANEL_ID.BookDataPanel);
                }
                break;
            // The cases from here on are the hot buttons named in addHotBtns. Some open the same
            // panels as regular buttons: tb_main_shouchong and chargeActivity both open
            // ChargeActivityPanel in the mall.
            case "tb_main_yueka":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.ChargeAct_Week_Month_card);
                break;
            case "tb_main_lunpan":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.DiamondDialPanel);
                break;
            case "tb_main_xianshiduihuan":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.ActivityPanel2);
                break;
            case "tb_main_denglu2":
                GameTools.OpenPanelIDManage(PANEL_ID.Act_Login_Reward_Panel);
                break;
            case "tb_main_jianianhua2":
                GameTools.OpenPanelIDManage(PANEL_ID.CarnivalActivityPanel);
                break;
            case "tb_main_shouchong":
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.ChargeActivityPanel);
                break;
        }
    }
    #endregion

    #region 活动初始化
    public void InitActivity()
    {
        // Acts only when ActivityModel.curType differs from the last value seen, so each state
        // change is handled once until OnEnable resets mBossType.
        if (mBossType != Singleton<ActivityModel>.Instance.curType)
        {
            mBossType = Singleton<ActivityModel>.Instance.curType;
            switch (mBossType)
            {
                case ActivityModel.BossActivityType.BossClose:
                    // For a closing state with seconds left, the target time and the server time
                    // are converted to DateTime and their span is computed into Least.
                    if (Singleton<ActivityModel>.Instance.nLeftSecs != 0)
                    {
                        DateTime mDatetime = GameTools.GetDateTimeFromNeedServerTime(Singleton<ActivityModel>.Instance.nLeftSecs);
                        DateTime ModuleTime = GameTools.GetDateTimeFromServerTime();
                        int Least = GameTools.GetDateTimeSpan(mDatetime, ModuleTime);
                    }
                    break;
                case ActivityModel.BossActivityType.BossPrepare:
                    // The other three states only write an error-level log line.
                    Debug.LogError("boss --- 准备");
                    break;
                case ActivityModel.BossActivityType.BossBattle:
                    Debug.LogError("boss --- 战斗");
                    break;
                case ActivityModel.BossActivityType.BossRetention:
                    Debug.LogError("boss --- 滞留");
                    break;
                default:
                    break;
            }
        }
    }
    #endregion

    #region 初始化界面
    public void InitView()
    {
        // Passes null because FreshRoleInfo's parameter exists only to match
        // RoleModel.updateSignal and is never read.
        FreshRoleInfo(null);
    }

    //更人物信息
    public void FreshRoleInfo(RoleModel model)
    {
        // Past guide step 1, an inactive role (is_active 0) gets the rename panel with
        // SetHeFuChangeName(true) and a blank name label, while an active role shows its nickname.
        // At guide step 1 or below, the name stays blank.
        if (Singleton<DataPool>.Instance.acountInfo.guideStep > 1)
        {
            if (Singleton<RoleModel>.Instance.is_active == 0)
            {
                string panelName = FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.SetNamePanel);
                GameObject cnp = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, panelName);
                cnp.GetComponent<SetNamePanel>().SetOpenTypePanel(false);
                cnp.GetComponent<SetNamePanel>().SetHeFuChangeName(true);
                name.text = "";
            }
            else name.text = Singleton<RoleModel>.Instance.nickname;
        }
        else name.text = string.Empty;

        level.text = Singleton<RoleModel>.Instance.level.ToString();
        vipLevel.text = "VIP LV " + Singleton<RoleModel>.Instance.vipLv.ToString();
        idText.text = "ID:" + Singleton<DataPool>.Instance.acountInfo.rolerId.ToString();
        // Float division gives the bar fraction, so 250 of 1000 gives 0.25. A maxExp of 0 yields
        // infinity or NaN rather than an exception.
        expSlider.fillAmount = (float)Singleton<RoleModel>.Instance.ex / (float)Singleton<RoleModel>.Instance.maxExp;
    }
    #endregion

    #region 活动积累与红点
    //刷新数据
    public void GetAllActivityInfo()
    {
        // All twenty flags are cleared before the three requests go out; in this class, only
        // ShowAllAcitivty sets them true again.
        isActCostGift = false;
        isActBuildGold = false;
        isActBuildDiamondSoul = false;
        isActBuildDiamondEquip = false;
        isActBuildRateSoul = false;
        isActDailyRechargeGift = false;
        isActDailyTotalRechargeGift = false;
        isActTimeBuy = false;
        isActTimeExchange = false;
        isActPaymentActState = false;
        isActAllActStateYunYing = false;
        isActAllRechargeActState = false;
        isActArena = false;
        isActExclusiveExchange = false;
        isActExcDiamondDial = false;
        isActSingleRecharge = false;
        isActContinuousRecharge = false;
        isActRechargeGiftDiamond = false;
        isActDailyTotalRechargeGiftDiamond = false;
        isActSingleRechargeDiamond = false;

        GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        GGameMsgProcess.GetInstance().SendGetAllActivityPack();
        GGameMsgProcess.GetInstance().SendGetAllChargeActivityPacket();

    }

    //显示
    public void ShowAllAcitivty(MainUIModel.ActType actType, object newObj)
    {
        // Every payload type follows the same rule: if a snapshot exists and its byte length
        // differs from the new payload, the matching flag latches true, and the new payload then
        // becomes the snapshot. So the first payload never flags, and equal-length payloads never
        // flag even when their bytes differ. For example, old 12 bytes and new 16 sets the flag;
        // old 12 and new 12 does not.
        switch (actType)
        {
            case MainUIModel.ActType.actNoneType:
                break;

            case MainUIModel.ActType.actCostGiftType:
                // newObj must be a byte array. Any other type throws InvalidCastException, and
                // null throws when a snapshot exists, because the length of a null array is read.
                if (Singleton<DataPool>.Instance.mainUiModel.actCostGiftOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actCostGiftOld).Length != ((byte[])newObj).Length)
                    isActCostGift = true;
                // Snapshots live in the shared mainUiModel, so they outlast this panel's disable
                // and enable, while the flags here are reset on each enable.
                Singleton<DataPool>.Instance.mainUiModel.actCostGiftOld = newObj;
                break;

            case MainUIModel.ActType.actBuildGoldType:
                if (Singleton<DataPool>.Instance.mainUiModel.actBuildGoldOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actBuildGoldOld).Length != ((byte[])newObj).Length)
                    isActBuildGold = true;
                Singleton<DataPool>.Instance.mainUiModel.actBuildGoldOld = newObj;
                break;

            case MainUIModel.ActType.actBuildDiamondSoulType:
                if (Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondSoulOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondSoulOld).Length != ((byte[])newObj).Length)
                    isActBuildDiamondSoul = true;
                Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondSoulOld = newObj;
                break;
            case MainUIModel.ActType.actBuildDiamondEquipType:
                if (Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondEquipOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondEquipOld).Length != ((byte[])newObj).Length)
                    isActBuildDiamondEquip = true;
                Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondEquipOld = newObj;
                break;
            case MainUIModel.ActType.actBuildRateSoulType:
                if (Singleton<DataPool>.Instance.mainUiModel.actBuildRateSoulOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actBuildRateSoulOld).Length != ((byte[])newObj).Length)
                    isActBuildRateSoul = true;
                Singleton<DataPool>.Instance.mainUiModel.actBuildRateSoulOld = newObj;
                break;
            case MainUIModel.ActType.actDailyRechargeGiftType:
                if (Singleton<DataPool>.Instance.mainUiModel.actDailyRechargeGiftOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actDailyRechargeGiftOld).Length != ((byte[])newObj).Length)
                    isActDailyRechargeGift = true;
                Singleton<DataPool>.Instance.mainUiModel.actDailyRechargeGiftOld = newObj;
                break;
            case MainUIModel.ActType.actDailyTotalRechargeGiftType:
                if (Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftOld).Length != ((byte[])newObj).Length)
                    isActDailyTotalRechargeGift = true;
                Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftOld = newObj;
                break;
            case MainUIModel.ActType.actTimeBuyType:
                if (Singleton<DataPool>.Instance.mainUiModel.actTimeBuyOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actTimeBuyOld).Length != ((byte[])newObj).Length)
                    isActTimeBuy = true;
                Singleton<DataPool>.Instance.mainUiModel.actTimeBuyOld = newObj;
                break;
            case MainUIModel.ActType.actTimeExchangeType:
                if (Singleton<DataPool>.Instance.mainUiModel.actTimeExchangeOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actTimeExchangeOld).Length != ((byte[])newObj).Length)
                    isActTimeExchange = true;
                Singleton<DataPool>.Instance.mainUiModel.actTimeExchangeOld = newObj;
                break;
            case MainUIModel.ActType.actPaymentActStateType:
                if (Singleton<DataPool>.Instance.mainUiModel.actPaymentActStateOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actPaymentActStateOld).Length != ((byte[])newObj).Length)
                    isActPaymentActState = true;
                Singleton<DataPool>.Instance.mainUiModel.actPaymentActStateOld = newObj;
                break;
            case MainUIModel.ActType.actArena:
                if (Singleton<DataPool>.Instance.mainUiModel.actArenaOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actArenaOld).Length != ((byte[])newObj).Length)
                    isActArena = true;
                Singleton<DataPool>.Instance.mainUiModel.actArenaOld = newObj;
                break;
            case MainUIModel.ActType.actExclusiveExchange:
                if (Singleton<DataPool>.Instance.mainUiModel.actExclusiveExchangeOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actExclusiveExchangeOld).Length != ((byte[])newObj).Length)
                    isActExclusiveExchange = true;
                Singleton<DataPool>.Instance.mainUiModel.actExclusiveExchangeOld = newObj;
                break;
            case MainUIModel.ActType.actDiamondDial:
                if (Singleton<DataPool>.Instance.mainUiModel.actDiamondDialOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actDiamondDialOld).Length != ((byte[])newObj).Length)
                    isActExcDiamondDial = true;
                Singleton<DataPool>.Instance.mainUiModel.actDiamondDialOld = newObj;
                break;
            case MainUIModel.ActType.actSingleRecharge:
                if (Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeOld).Length != ((byte[])newObj).Length)
                    isActSingleRecharge = true;
                Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeOld = newObj;
                break;
            case MainUIModel.ActType.actContinuousRecharge:
                if (Singleton<DataPool>.Instance.mainUiModel.actContinuousRechargeOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actContinuousRechargeOld).Length != ((byte[])newObj).Length)
                    isActContinuousRecharge = true;
                Singleton<DataPool>.Instance.mainUiModel.actContinuousRechargeOld = newObj;
                break;
            case MainUIModel.ActType.actRechargeGiftTypeDiamond:
                if (Singleton<DataPool>.Instance.mainUiModel.actRechargeGiftDiamondOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actRechargeGiftDiamondOld).Length != ((byte[])newObj).Length)
                    isActRechargeGiftDiamond = true;
                Singleton<DataPool>.Instance.mainUiModel.actRechargeGiftDiamondOld = newObj;
                break;
            case MainUIModel.ActType.actDailyTotalRechargeGiftTypeDiamond:
                if (Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftDiamondOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftDiamondOld).Length != ((byte[])newObj).Length)
                    isActDailyTotalRechargeGiftDiamond = true;
                Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftDiamondOld = newObj;
                break;
            case MainUIModel.ActType.actSingleRechargeDiamond:
                if (Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeDiamondOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeDiamondOld).Length != ((byte[])newObj).Length)
                    isActSingleRechargeDiamond = true;
                Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeDiamondOld = newObj;
                break;
            case MainUIModel.ActType.actAllActStateYunYingType:
                // This case ignores newObj and compares the live actStateList with the stored copy
                // at slots 3, 4, 8 and 13 to 18, the same slots SendAllActStateYunYingChild
                // checks. An empty copy skips the comparison; otherwise both lists need at least
                // 19 entries.
                if (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld.Count > 0 &&
                    (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[3] != Singleton<DataPool>.Instance.mActiveManager.actStateList[3]
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[4] != Singleton<DataPool>.Instance.mActiveManager.actStateList[4]
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[8] != Singleton<DataPool>.Instance.mActiveManager.actStateList[8]
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[14] != Singleton<DataPool>.Instance.mActiveManager.actStateList[14]
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[15] != Singleton<DataPool>.Instance.mActiveManager.actStateList[15]
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[16] != Singleton<DataPool>.Instance.mActiveManager.actStateList[16]
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[17] != Singleton<DataPool>.Instance.mActiveManager.actStateList[17]
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[13] != Singleton<DataPool>.Instance.mActiveManager.actStateList[13]
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[18] != Singleton<DataPool>.Instance.mActiveManager.actStateList[18]))
                    isActAllActStateYunYing = true;
                // The stored list is cleared and refilled with the current entries, so it is kept
                // separate from the live list object.
                Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld.Clear();
                for (int i = 0; i < Singleton<DataPool>.Instance.mActiveManager.actStateList.Count; i++)
                {
                    Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld.Add(Singleton<DataPool>.Instance.mActiveManager.actStateList[i]);
                }
                break;
            case MainUIModel.ActType.actAllRechargeActStateType:
                if (Singleton<DataPool>.Instance.mainUiModel.actAllRechargeActStateOld != null
                    && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actAllRechargeActStateOld).Length != ((byte[])newObj).Length)
                    isActAllRechargeActState = true;
                Singleton<DataPool>.Instance.mainUiModel.actAllRechargeActStateOld = newObj;
                break;
        }

        // Both group dots are recomputed on every call, including actNoneType. Nine recharge flags
        // drive view[18] and the other eleven drive view[19].
        basePanel.view[18].SetActive(isActAllRechargeActState || isActPaymentActState || isActDailyRechargeGift ||
            isActDailyTotalRechargeGift || isActSingleRecharge || isActContinuousRecharge || isActSingleRechargeDiamond
            || isActDailyTotalRechargeGiftDiamond || isActRechargeGiftDiamond);
        basePanel.view[19].SetActive(isActAllActStateYunYing || isActCostGift || isActBuildGold || isActBuildDiamondSoul ||
            isActBuildDiamondEquip || isActBuildRateSoul || isActTimeBuy || isActTimeExchange || isActArena ||
            isActExclusiveExchange || isActExcDiamondDial);
    }

    public void SendPaymentActStateChild()
    {
        // Only slot 0 of actPaymentStateList triggers a follow-up request.
        if (Singleton<DataPool>.Instance.mActiveManager.actPaymentStateList[0]) GGameMsgProcess.GetInstance().SendGetActPaymentDailyRechargeGift();

    }

    public void SendAllActStateYunYingChild()
    {
        // Each open slot requests its own detail. Slots 14 to 17 share SendActBuildMessage and
        // differ only in the number passed, from 55 to 58.
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[3]) GGameMsgProcess.GetInstance().SendTimeExchangeMessage();
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[4]) GGameMsgProcess.GetInstance().SendTimeBuyMessage();
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[8]) GGameMsgProcess.GetInstance().SendExpenseGiftMessage();
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[13]) GGameMsgProcess.GetInstance().SendActLimitArenaMessage();
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[14]) GGameMsgProcess.GetInstance().SendActBuildMessage(55);
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[15]) GGameMsgProcess.GetInstance().SendActBuildMessage(56);
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[16]) GGameMsgProcess.GetInstance().SendActBuildMessage(57);
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[17]) GGameMsgProcess.GetInstance().SendActBuildMessage(58);
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[18]) GGameMsgProcess.GetInstance().SendActExclusiveExchangeMessage();
    }

    public void SendAllRechargeActStateChild()
    {
        // Slots 3 and 5 to 9 each send a request only when is_open equals 1; any other value sends
        // nothing. The list must hold at least ten items, or indexing throws
        // ArgumentOutOfRangeException.
        List<RechargeActivityItem> mList = Singleton<DataPool>.Instance.mActiveManager.actChargeStateList;
        if (mList[3].is_open == 1) GGameMsgProcess.GetInstance().SendGetDailyRechargeStatePacket();
        if (mList[5].is_open == 1) GGameMsgProcess.GetInstance().SendGetActSingleRecharge();
        if (mList[6].is_open == 1) GGameMsgProcess.GetInstance().SendGetActContinuousRecharge();
        if (mList[7].is_open == 1) GGameMsgProcess.GetInstance().SendRechargeGiftDiamondMessage();
        if (mList[8].is_open == 1) GGameMsgProcess.GetInstance().SendGetActSingleRechargeDiamond();
        if (mList[9].is_open == 1) GGameMsgProcess.GetInstance().SendGetDailyRechargeStateDiamondPacket();
    }

    #endregion
}
