/*
 * Shows one dungeon stage, letting the player pick a difficulty, start a fight, sweep it, or buy
 * back attempts. SetUnitInfo must be called first, because it stores the EctypeUnitInfo that every
 * handler reads, builds the view, and binds the fight and sweep buttons. Choosing a difficulty
 * sets mLevelModel, the reward grid and the energy label, and recolours the buttons according to
 * the stage's star count. HandlerChallenge fills DataPool.shareFightData.readyFightModel and
 * switches the game state to start the fight. HandlerSaoDang opens the sweep panel instead. Reset
 * and sweep replies arrive as events while the component is enabled, and each reply refreshes the
 * attempt count.
 */
using System.Collections;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using UnityEngine;
using cs_proto;
public class EctypeChallengePanel : MonoBehaviour
{
    public const float fShowPanelTime = 3.0f;

    /// <summary>
    /// Created in InitView only for stages whose type is not Normal; OnShowbaoyiB shows it and
    /// ShowWinPanel hides it.
    /// </summary>
    private PanelUnit winLihuiPanel;

    public UIGrid rewardGrid;
    public UILabel chapterName;
    public UILabel labLeftChallengeNum;  //剩余挑战次数
    public UILabel nameLabel;
    public UILabel label;
    public UILabel powerLabel;

    public UISprite[] uiPass;   //右上角星星

    public UIButton btnReset;
    public UISprite btnKaizhan;
    public UISprite btnSaoDang;
    private GameObject selectParent;
    /// <summary>
    /// Difficulty used by the fight and sweep buttons; written by SetSelectLevelSprite and by
    /// InitLevelAndSelectSpr.
    /// </summary>
    private mlevel mLevelModel; //默认简单挑战

    public selectModeMgr selectMgr;

    private void Awake()
    {
        
        for (int i = 0; i < uiPass.Length; i++)
        {
            uiPass[i].gameObject.SetActive(false);  //通关显示
        }
        // Assigning with = rather than += leaves exactly one click handler on each of these
        // objects.
        UIEventListener.Get(TransformHelper.FindChild(transform, "reset_btn")).onClick = null;
        UIEventListener.Get(TransformHelper.FindChild(transform, "reset_btn")).onClick = OnResetBtnClick;

        UIEventListener.Get(TransformHelper.FindChild(transform, "back_btn")).onClick = null;
        UIEventListener.Get(TransformHelper.FindChild(transform, "back_btn")).onClick = OnExitBtnClick;

        UIEventListener.Get(TransformHelper.FindChild(transform, "Container")).onClick = null;
        // Clicking the background container closes the panel, the same as the back button.
        UIEventListener.Get(TransformHelper.FindChild(transform, "Container")).onClick = OnExitBtnClick;

        selectParent = TransformHelper.FindChild(transform, "SprSelect");
    }

    EctypeUnitInfo ectypeUnitInfo;   // 关卡信息
    public void SetUnitInfo(EctypeUnitInfo info)
    {
        ectypeUnitInfo = info;
        InitView();
        UIEventListener.Get(btnKaizhan.gameObject).onClick += OnKaizhan;
        UIEventListener.Get(btnSaoDang.gameObject).onClick += OnSaoDang;
    }

    /// <summary>
    /// Listener registration is paired with removal in OnDisable, so refreshes only reach an
    /// enabled panel.
    /// </summary>
    protected void OnEnable()
    {
        GameMain.Instance.evt.AddListener((int)EventDefine.ResetEctypeAtkNum, Response_ResetEctypeAtkNum_Handler);
        GameMain.Instance.evt.AddListener((int)EventDefine.Resp_SweepEctype, SweepEctypeResponseHandler);
    }

    protected void OnDisable()
    {

        GameMain.Instance.evt.RemoveListener((int)EventDefine.ResetEctypeAtkNum, Response_ResetEctypeAtkNum_Handler);
        GameMain.Instance.evt.RemoveListener((int)EventDefine.Resp_SweepEctype, SweepEctypeResponseHandler);
    }


    public void OnKaizhan(GameObject button)   //开战 
    {
        // Black is the lock marker set by SetSaodangCanTouch. That method only recolours this
        // sprite and leaves its click path alone, so the click still arrives and the colour serves
        // as the check.
        if (btnKaizhan.color == Color.black)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1006), 0, false);
            return;
        }
        HandlerChallenge(mLevelModel);
    }

    public void OnSaoDang(GameObject button)   //扫荡
    {
        // The minimum level comes from client constants; a player below it gets error text 3138
        // filled with that level, and no sweep starts.
        int nLevel = GameTools.GetConstForClientValue((int)ConstForClient.ectypeChallengeSaodangMinLevel);

        if (Singleton<DataPool>.Instance.roleInfo.level < nLevel)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3138,new string[] { nLevel.ToString() }), 0, false);
            return;
        }

        HandlerSaoDang(mLevelModel);


    }

    public void OnShowbaoyiB()
    {
        // A stage with zero stars shows error text 8091 instead of the illustration.
        if (ectypeUnitInfo.starNum == 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8091), 0, false);
            return;
        }
        winLihuiPanel.Show();
        UILiHuiManager.Instance.SpawnJiNiangLiHui(winLihuiPanel.mRoot, ectypeUnitInfo.vo.icon, UI_LiHui_Source.Local_1, true);
        StartCoroutine(ShowWinPanel());

    }
    /// <summary>
    /// Waits fShowPanelTime seconds, then hides the panel and removes the spawned illustration.
    /// </summary>
    IEnumerator ShowWinPanel()
    {
        yield return new WaitForSeconds(fShowPanelTime);
        winLihuiPanel.Hide();
        UILiHuiManager.Instance.RemoveCurShowUnit();
    }

    public void OnExitBtnClick(GameObject obj)    //退出
    {
        GameTools.ClosePanelID(PANEL_ID.EctypeChallengePanel);
    }

    /// <summary>
    /// Callback for the not-enough-diamonds dialog; it opens the VIP panel through mShow.
    /// </summary>
    private void diamondBuyGold(object obj)
    {
        VIPPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_VIPPanel] as VIPPanel;
        panel.mShow(false);
    }

    public void OnResetBtnClick(GameObject obj)
    {
        // When no resets remain, a tip is shown and no cost is computed.
        if (ectypeUnitInfo.leftResetNum <= 0)
        {//重置次数用完
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1037), 0, false);
            return;
        }

        //下一次重置所需的印章数目        
        int cost = Mathf.Min((30 * ectypeUnitInfo.resetNum + 30), 150);
        if (Singleton<DataPool>.Instance.roleInfo.diamond < cost)  //提示剩余印章数量不足，无法重置
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8092, new string[] { cost.ToString() }), diamondBuyGold);
            return;
        }
        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1038), new string[] { cost.ToString(), ectypeUnitInfo.resetNum.ToString(), ectypeUnitInfo.CanResetNum.ToString()}), (param) =>
        {
            // The balance is checked again when the player confirms, because it can change while
            // the dialog is open.
            if (Singleton<DataPool>.Instance.roleInfo.diamond < cost)
            {
                Debug.Log("若钻石不足 提示钻石不足");
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1039), new string[] { Singleton<DataPool>.Instance.roleInfo.diamond.ToString() }), 0, false);
                return;
            }

                ResetEctypeAtkNumPacket packet = new ResetEctypeAtkNumPacket();
                packet.data.ectypeId = ectypeUnitInfo.ectypeId;
                // Only the request is sent here; the label is refreshed when the ResetEctypeAtkNum
                // event calls Response_ResetEctypeAtkNum_Handler.
                GameMain.Instance.Send(packet);
            
        }
        );
    }

    public void SelectModelHandler(GameObject btn)
    {
        SetSelectLevelSprite(btn);
    }

    /// <summary>
    /// Both replies only redraw from ectypeUnitInfo as it stands when the event fires.
    /// </summary>
    public void Response_ResetEctypeAtkNum_Handler(object arg)
    {
        FreshLeftChallengeNum();
    }
    public void SweepEctypeResponseHandler(object arg)
    {
        FreshLeftChallengeNum();
    }
    //@Unit, 选中的挑战难度按钮
    private void SetSelectLevelSprite(GameObject btn)
    {
        // The difficulty comes from the button name before the first underscore, so
        // "hard_challenge" parses as mlevel.hard. The name must match an mlevel member.
        mlevel curLevel = (mlevel)System.Enum.Parse(typeof(mlevel), btn.name.Split('_')[0]);
        // Set before SetSaodangCanTouch, because that method reads mLevelModel to decide which
        // buttons to lock.
        mLevelModel = curLevel;
        // 处理关卡体力消耗
        CfgPowerVo config_Power = StaticDataPool.configPowerPool.GetCfgPowerVo(ectypeUnitInfo.ectypeId);
        SetSaodangCanTouch((mStarNum)ectypeUnitInfo.starNum);
        for (int i = 0; i < selectParent.transform.childCount; i++)
        {
            // Child i is highlighted when the difficulty's integer value equals i + 1, so child 0
            // pairs with value 1.
            selectParent.transform.GetChild(i).gameObject.SetActive(((int)curLevel == (i + 1)));
        }

        // Rewards and energy cost come from the matching difficulty columns of the stage and power
        // configs.
        switch (curLevel)
        {
            case mlevel.easy:
                GameTools.ShowCommonReward(rewardGrid, ectypeUnitInfo.vo.reward_diff1);                

                powerLabel.text = config_Power.power_1.ToString();
                break;
            case mlevel.normal:
                GameTools.ShowCommonReward(rewardGrid, ectypeUnitInfo.vo.reward_diff2);


                powerLabel.text = config_Power.power_2.ToString();
                break;
            case mlevel.hard:
                GameTools.ShowCommonReward(rewardGrid, ectypeUnitInfo.vo.reward_diff3);


                powerLabel.text = config_Power.power_3.ToString();
                break;
        }

        

    }


    /// <summary>
    /// Every button is first reset to white and clickable, and then locked according to L =
    /// (int)mLevelModel - 1 against the star count. Sweep is disabled when L is at least the star
    /// count, and fight is darkened when L is greater. With one star, L = 1 locks sweep only, and L
    /// = 2 locks both. A star count outside zero to three leaves everything unlocked.
    /// </summary>
    private void SetSaodangCanTouch(mStarNum starNum)
    {
        btnKaizhan.color = Color.white;
        btnKaizhan.enabled = true;
        btnSaoDang.color = Color.white;
        btnSaoDang.GetComponent<Collider>().enabled = true;
        switch (starNum)
        {
            
            case mStarNum.zero:
                if ((int)mLevelModel - 1 >= 0)
                {
                    btnSaoDang.color = Color.black;
                    btnSaoDang.GetComponent<Collider>().enabled = false;
                }
                if ((int)mLevelModel - 1 > 0)
                    btnKaizhan.color = Color.black;
                break;
            case mStarNum.one:
                if ((int)mLevelModel - 1 >= 1)
                {
                    btnSaoDang.color = Color.black;
                    btnSaoDang.GetComponent<Collider>().enabled = false;
                }
                if ((int)mLevelModel - 1 > 1)
                    btnKaizhan.color = Color.black;
                break;
            case mStarNum.two:
                if ((int)mLevelModel - 1 >= 2)
                {
                    btnSaoDang.color = Color.black;
                    btnSaoDang.GetComponent<Collider>().enabled = false;
                }
                if ((int)mLevelModel - 1 > 2)
                    btnKaizhan.color = Color.black;
                break;
            case mStarNum.three:
                if ((int)mLevelModel - 1 >= 3)
                {
                    btnSaoDang.color = Color.black;
                    btnSaoDang.GetComponent<Collider>().enabled = false;
                }
                if ((int)mLevelModel - 1 > 3)
                    btnKaizhan.color = Color.black;
                break;
        }
    }

    public void InitView()
    {
        // The energy label set below with power_1 is overwritten when InitLevelAndSelectSpr
        // selects a default difficulty.
        SetSaodangCanTouch((mStarNum)ectypeUnitInfo.starNum); chapterName.text = ectypeUnitInfo.vo.name;
        nameLabel.text = ectypeUnitInfo.vo.desc;
        CfgPowerVo config_Power = StaticDataPool.configPowerPool.GetCfgPowerVo(ectypeUnitInfo.ectypeId);
        powerLabel.text = config_Power.power_1.ToString();
        starManager star = transform.Find("GameObject/bg/Sprite/ectype_prop/starManager").GetComponent<starManager>();
        star.SetStar(ectypeUnitInfo.starNum);
        
        selectModeMgr selectMgr = transform.Find("GameObject/bg/selectModeMgr").GetComponent<selectModeMgr>();
        // SelectModelHandler is passed in so that the difficulty buttons route their clicks back
        // into SetSelectLevelSprite.
        selectMgr.SetStar((mStarNum)ectypeUnitInfo.starNum, SelectModelHandler);
        label.text = ectypeUnitInfo.vo.energy + "";
        FreshLeftChallengeNum();  //剩余挑战次数
        SetViewPassTag(ectypeUnitInfo.starNum);  //显示通关tag

        if (ectypeUnitInfo.vo.type != (int)EctypeType.Normal)
        {
            winLihuiPanel = new WinLihuiPanel
            {
                panelId = PANEL_ID.WinLihuiPanel,
                mResPath = UI.WinLihuiPanel,
                mResident = false,
                mRoot = null,
                sceneId = SceneId.EndScene,
                sceneObj = MainScene.instance
            };
        }

        InitLevelAndSelectSpr();
    }

    /// <summary>
    /// The default difficulty follows the star count: 0 gives easy, 1 gives normal, and 2 or 3 give
    /// hard. Any other value selects nothing and keeps the previous mLevelModel.
    /// </summary>
    private void InitLevelAndSelectSpr()
    {
        switch (ectypeUnitInfo.starNum)
        {
            case 0:
                mLevelModel = mlevel.easy;
                GameObject go = transform.Find("GameObject/bg/selectModeMgr/easy_challenge").gameObject;
                SelectModelHandler(go);
                
                break;
            case 1:
                mLevelModel = mlevel.normal;
                GameObject go1 = transform.Find("GameObject/bg/selectModeMgr/normal_challenge").gameObject;
                SelectModelHandler(go1);
                break;
            case 2:
            case 3:
                mLevelModel = mlevel.hard;
                GameObject go2 = transform.Find("GameObject/bg/selectModeMgr/hard_challenge").gameObject;
                SelectModelHandler(go2);
                break;
        }
    }

    /// <summary>
    /// Shows the first nStar pass stars; nStar must not exceed uiPass.Length.
    /// </summary>
    private void SetViewPassTag(int nStar)  //星星数量
    {
        for (int i = 0; i < nStar; i++)
        {
            uiPass[i].gameObject.SetActive(true);  //通关显示
        }
    }
    //@Unit
    //剩余进攻次数
    public void FreshLeftChallengeNum()
    {
        labLeftChallengeNum.text = "" + ectypeUnitInfo.leftChallengeNum;
        // The reset button appears only when no attempts remain, and the fight button is hidden at
        // the same moment, so exactly one of them is visible.
        btnReset.gameObject.SetActive((ectypeUnitInfo.leftChallengeNum > 0 ? false : true));//重置按钮显示
        btnKaizhan.gameObject.SetActive(ectypeUnitInfo.leftChallengeNum > 0);
    }



	/// <summary>
	/// Checks run in order: attempts first, then energy. Lacking energy opens the energy purchase
	/// and starts no fight.
	/// </summary>
	public void HandlerChallenge(mlevel curLevel)   //开始挑战
    {
        if (ectypeUnitInfo.leftChallengeNum <= 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8093), 0, false);
            return;
        }
        else if (Singleton<DataPool>.Instance.roleInfo.energy < ectypeUnitInfo.vo.energy)
        {
            GameTools.BuyEnergy();
        }
        else
        {
            // A fresh ReadyFightModel replaces any earlier one. All its fields are set before the
            // state switch at the end, which starts the fight.
            DataPool.shareFightData.readyFightModel = new ReadyFightModel();
            DataPool.shareFightData.readyFightModel.isDriverByLocal = false;
            DataPool.shareFightData.readyFightModel.enemyName = FixTool.GetArrStringToString(ectypeUnitInfo.vo.name, " ", ectypeUnitInfo.vo.desc);
            DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
            DataPool.shareFightData.readyFightModel.battleType = (int)com.torlebex.xxjn.proto.BattleType.Ectype;
            StaticEctypeVo config_Ectype = StaticDataPool.staticEctypePool.GetVoData(ectypeUnitInfo.ectypeId);
            // Each difficulty takes its enemy lineup from the matching soul_diff column of the
            // stage config.
            switch (curLevel)
            {
                case mlevel.easy:
                    DataPool.shareFightData.readyFightModel.enemyMatrix = FixUtil.JsonLogic.parseSouls(config_Ectype.soul_diff1);
                    break;
                case mlevel.normal:
                    DataPool.shareFightData.readyFightModel.enemyMatrix = FixUtil.JsonLogic.parseSouls(config_Ectype.soul_diff2);
                    break;
                case mlevel.hard:
                    DataPool.shareFightData.readyFightModel.enemyMatrix = FixUtil.JsonLogic.parseSouls(config_Ectype.soul_diff3);
                    break;
            }
            
            Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype = ectypeUnitInfo;
            DataPool.shareFightData.readyFightModel.ectype_ectypeId = ectypeUnitInfo.ectypeId;
            DataPool.shareFightData.readyFightModel.ectype_diff = (int)curLevel;
            DataPool.shareFightData.readyFightModel.mapIndex = ectypeUnitInfo.vo.bg_img;

            //英雄以及母舰选择
            DataPool.shareFightData.readyFightModel.SetSelectHeroList(FixUtil.getAllSoulType());
            DataPool.shareFightData.readyFightModel.SetSelectMotherShipList();
            //可用母舰选择, 关卡为前台
            string identity = PersistentModel.GetIdentity(PersistentModel.Kind.fightingOutside);
            DataPool.shareFightData.persistentData = GameTools.getPersistInstance(false, identity);

            // Must stay last, so the fight state reads a fully filled readyFightModel.
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart);
        }

    }

    /// <summary>
    /// Sweeping needs attempts left and a mothership that still has durability. A ship at zero
    /// durability opens the repair panel instead.
    /// </summary>
    public void HandlerSaoDang(mlevel curLevel)
    {
        if (ectypeUnitInfo.leftChallengeNum <= 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8093), 0, false);
            return;
        }

        string identity = PersistentModel.GetIdentity(PersistentModel.Kind.fightingOutside);
        PersistentModel fightingOutside = PersistentModel.getPersistInstanceFightingOutside(identity);
        // With no saved fighting-outside record, the first ship in ShipMgr is used; otherwise the
        // saved mothership is used. Either way ShipModel.defaultShipDBid is overwritten.
        if (fightingOutside == null)
            Singleton<ShipModel>.Instance.defaultShipDBid = Singleton<ShipMgr>.Instance.GetByIndex(0).dbId;
        else
            Singleton<ShipModel>.Instance.defaultShipDBid = fightingOutside.modelData._curSelectMotherShip;
        Ship curInfo = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        if (curInfo.durable <= 0)
        {
            Singleton<ShipCtrl>.Instance.ShowShipRepairPanel();
            return;
        }

        // The sweep panel receives the stage, the difficulty and the ship through the open
        // callback.
        GameTools.OpenPanelID(PANEL_ID.SaodangPanel, (panel) =>
        {
            (panel as SaodangPanel).ectypeUnitInfo = ectypeUnitInfo;
            (panel as SaodangPanel).diff = curLevel;
            (panel as SaodangPanel).shipDbId = Singleton<ShipModel>.Instance.defaultShipDBid;
        });
    }

    /**
     * toLevel:进入后设置的默认难度
     */
    public void ToThereLevels(mlevel toLevel)
    {
        // Assigns the selectMgr field, which WaitAnim reads after its delay.
        selectMgr = transform.Find("GameObject/bg/selectModeMgr").GetComponent<selectModeMgr>();
        StartCoroutine(WaitAnim(toLevel));
    }

    private IEnumerator WaitAnim(mlevel toLevel)
    {
        // The selection is applied half a second later, using the first button in the list for the
        // requested difficulty.
        yield return new WaitForSeconds(0.5f);
        switch (toLevel)
        {
            case mlevel.easy:
                SelectModelHandler(selectMgr.easySelect[0]);
                break;
            case mlevel.normal:
                SelectModelHandler(selectMgr.normalSelect[0]);
                break;
            case mlevel.hard:
                SelectModelHandler(selectMgr.hardSelect[0]);
                break;
        }
    }

}
