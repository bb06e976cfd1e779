/*
 * Runs the pre-battle screen where the player reviews the soul formation, the mother ship and the
 * enemy, and then starts or saves a fight. The screen is shown when the ReadyFight notification
 * fires. OnEnable refreshes the widgets and asks the server for enemy data. OnAddListener hooks
 * the persistent-model signals and a network reply handler chosen by battleType. Button clicks
 * pass validation in BtnClick and StartFight, then go through _SendAtkRequest and SendAtkRequest
 * to a per-type packet, and the reply handler switches to the fighting state. All state is read
 * from DataPool.shareFightData, plus the lockEnemieInfos widgets keyed by hero dbId.
 */
using System;
using System.Linq;
using Core;
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
/// <summary>
/// Panel controller built on PanelUnit. Every widget property below reads basePanel's view, btns,
/// label or grid arrays by a fixed index, so reordering those arrays in the panel asset changes
/// which object each property returns.
/// </summary>
public class SelectHeroPanel : PanelUnit
{
    //shortcut
    public ReadyFightModel readyFightModel { get { return DataPool.shareFightData.readyFightModel;} }
    /// <summary>
    /// Both shortcuts read through DataPool.shareFightData on every access instead of caching, so
    /// they always return whatever model that object currently holds.
    /// </summary>
    public PersistentModel persistentModel { get { return DataPool.shareFightData.persistentData; } }
    /// <summary>
    /// One LockEnemy widget per placed hero that an enemy has locked on, keyed by the hero's dbId.
    /// Entries are added or re-initialised in RefreshHeroLockEnemy and removed in
    /// RemoveHeroLockEnemy, and the closeMask click hides every entry's lockInfo.
    /// </summary>
    public Dictionary<long, LockEnemy> lockEnemieInfos = new Dictionary<long, LockEnemy>(); 
    #region base
    /// <summary>
    /// Indices in use: view 0 guide tip, 1 enemy, 2 hero list, 4 soul info, and view 3 and 5
    /// toggled directly. btns 0 start, 1 back, 2 zhuZhen, 3 save, 6 mask. label 0 soul count, 1 own
    /// power, 2 enemy power, 3 ship name, 4 level, 5 exp, 6 lock tip.
    /// </summary>
    public GameObject newGuideTip { get { return basePanel.view[0]; } }

    public GameObject enemy
    {
        get { return basePanel.view[1]; }
    }

    public GameObject startFightBtn
    {
        get { return basePanel.btns[0]; }
    }

    public GameObject saveBtn
    {
        get { return basePanel.btns[3]; }

    }

	/// <summary>
	/// Unlike the other widgets, this is found by child path under basePanel on every access, so
	/// renaming that hierarchy breaks ship-icon display and the texture reset in OnDisable.
	/// </summary>
	public UITexture shipPic
	{
		get { return TransformHelper.FindChild<UITexture>(basePanel.transform, "Scroll View/shipIcon"); }
	}

    public GameObject backBtn
    {
		get { return basePanel.btns[1]; }
    }

    public GameObject maskBtn
    {
		get { return basePanel.btns[6]; }
    }

    public GameObject heroListView
    {
        get { return basePanel.view[2]; }
    }

    public UILabel shipName
    {
        get { return basePanel.label[3]; }
    }

    public UILabel levelLab
    {
        get { return basePanel.label[4]; }
    }

    public UILabel expLab
    {
        get { return basePanel.label[5]; }
    }
    #endregion


    public UIGrid lockEnemyGrid
    {
        get { return basePanel.grid[0]; }
    }

	public GameObject zhuZhenBtn
    {
		get { return basePanel.btns[2]; }
    }

	public GameObject soulInfoPanel
	{
		get { return basePanel.view[4]; }
	}
    
    /// <summary>
    /// Registers the inherited Show as the handler of the ReadyFight notification, so broadcasting
    /// it brings this panel up. Release removes the same pair and must keep the same key.
    /// </summary>
    public override void Init()
    {
        Messenger.AddListener(FixNotiConst.ReadyFight.ToString(), Show);
    }

    public override void Release()
    {
        Messenger.RemoveListener(FixNotiConst.ReadyFight.ToString(), Show);
    }

    /// <summary>
    /// Every button goes to BtnClick, which dispatches on the GameObject's name, so a button whose
    /// name matches no case label does nothing.
    /// </summary>
    public override void InitWidget()
    {
        foreach (var btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += BtnClick;
        }

        // The role level is checked only here at widget set-up, not on each enable. At level 5 or
        // lower view[3] is shown; a later level change is not reflected until InitWidget runs
        // again.
        if (Singleton<DataPool>.Instance.roleInfo.level <= 5)
        {
            basePanel.view[3].SetActive(true);
        }
        else
        {
            basePanel.view[3].SetActive(false);
        }
    }

    public override void OnEnable()
    {
        // InitView runs before the enemy request, so the labels and buttons are set for the
        // current battle type before any server reply arrives.
        InitView();
        SendGetEnemyRequest();
    }

    protected override void OnAddListener()
    {
        // Placing or clearing a formation unit refreshes the power and soul-count labels, and
        // choosing another mother ship redraws the ship icon and name.
        persistentModel.setMatrixUnitSignal += OnPersistSoulSet;
        persistentModel.reSetMatrixUnitSignal += OnPersitSoulReset;
        persistentModel.setCurSelectMotherShipSignal += showShipIcon;
        // Reply to the save-defence packet sent by OnSaveMatrixBtnClick; it returns the player to
        // the ready scene.
        GameMain.Instance.evt.AddListener(2077, Response_SaveDefMatrix_Handler);
        Messenger.AddListener(FixNotiConst.ReadyFight_finishMoveCamera.ToString(), finishMoveCamera);
        // The attack-reply id depends on battleType, which is read at this moment.
        // RemoveListenAtkResponse reads it again on removal, so battleType must not change while
        // the panel is listening or the registered handler is not the one removed.
        ListenAtkResponse();
    }


    /// <summary>
    /// Mirrors OnAddListener one to one; any listener added there needs its removal here with the
    /// same key and delegate.
    /// </summary>
    protected override void OnRemoveListener()
    {
        persistentModel.setMatrixUnitSignal -= OnPersistSoulSet;
        persistentModel.reSetMatrixUnitSignal -= OnPersitSoulReset;
        persistentModel.setCurSelectMotherShipSignal -= showShipIcon;
        GameMain.Instance.evt.RemoveListener(2077, Response_SaveDefMatrix_Handler);
        Messenger.RemoveListener(FixNotiConst.ReadyFight_finishMoveCamera.ToString(), finishMoveCamera);
        RemoveListenAtkResponse();
    }

    public override void OnDisable()
    {
        // Persists the current formation and ship choice when the panel closes, then drops the
        // ship texture reference.
        DataPool.shareFightData.persistentData.SaveItSelf();
        shipPic.mainTexture = null;
    }

    public void BtnClick(GameObject btn)
    {
        // If the camera is still moving, the finish notification is broadcast first. Its handler
        // builds the lock-enemy list, so that list is complete before the click is processed.
        if(BgControl.current.isMoveCamera != 0)
        {
            Messenger.Broadcast(FixNotiConst.ReadyFight_finishMoveCamera);
        }
        switch (btn.name)
        {
            case "startFightBtn":
                {
                    // consumePower is true when the chapter's selected stage has starNum + 1 above
                    // the chosen difficulty. For example, starNum 3 with difficulty 3 gives 4 > 3,
                    // so true, and starNum 2 with difficulty 3 gives 3 > 3, so false. A null stage
                    // leaves it false.
                    bool consumePower = false;
                    EctypeUnitInfo info = Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype;
                    mlevel curDif = (mlevel)DataPool.shareFightData.readyFightModel.ectype_diff;
                    if (info != null)
                    {
                        consumePower = info.starNum + 1 > (int)curDif;
                    }
                    bool isAtkMap = DataPool.shareFightData.readyFightModel.battleType == 1 && consumePower;
                    // For battleType 1, both a consumePower stage and a stage id missing from
                    // ectypeDic go straight to StartFight. Every other case first checks ship
                    // durability and formation, then opens the soul info panel instead of
                    // fighting; the btn_fighting case later reaches StartFight.
                    if (isAtkMap || (readyFightModel.battleType == 1 && !Singleton<DataPool>.Instance.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId)))
                    {
                        StartFight(btn);
                        return;
                    }
                    Ship curShip = Singleton<ShipMgr>.Instance.ships[persistentModel.modelData._curSelectMotherShip];
                    // A ship with durable zero or below cannot fight. The tip is shown and the
                    // hero list switches to the ship list so another ship can be picked.
                    if(!(curShip.durable>0))
                    {                        
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1073), 0);
                        heroListView.GetComponent<HeroShipListPanel>().showShipList();
                        heroListView.GetComponent<HeroShipListPanel>().showHeroShipList(true);
                        return;
                    }
                    if (persistentModel.isMatrixZero())
                    {

                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1053));
                        return;
                    }
					soulInfoPanel.SetActive(true);
                    break;
                }
            case "back_btn":
                {
                    OnReturnBtnClick(btn);
                    break;
                }
            case "zhuZhen_btn":
                {
                    Singleton<FightCtrl>.Instance.AskZhuZhenFriendList();
                    break;
                }
            case "saveBtn":
                {
                    OnSaveMatrixBtnClick(btn);
                    break;
                }
            case "btn_fighting":
                {
                    StartFight(btn);
                    break;
                }
            case "closeMask":
                {
                    // Closing the mask hides the lock detail of every lock-enemy widget, not only
                    // the one that opened it.
                    foreach(var item in lockEnemieInfos)
                    {
                        item.Value.lockInfo.SetActive(false);
                    }
                    maskBtn.SetActive(false);
                    break;
                }
            default: break;
        }
    }

    /// <summary>
    /// Checks run in order: empty formation, soul limit reached, ship durability, then whether any
    /// eligible hero is still unplaced. Each failing check shows a tip and stops before any request
    /// is sent.
    /// </summary>
    private void StartFight(GameObject startFightBtn)
    {
        if (persistentModel.isMatrixZero())
        {

            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1053));
            return;
        }
        if (persistentModel.isReachLimit())
        {
            // tippatm is the placed-soul count plus one. Above 6, tip 1080 is shown. Otherwise tip
            // 1054 is filled with GetCurSoulNumLimit(tippatm, max) and tippatm. For example, 3
            // placed souls gives tippatm 4, and the text receives GetCurSoulNumLimit(4, max) and
            // "4".
            int tippatm = persistentModel.curStandSoulNum + 1;
            if(tippatm > 6)
            {
                GameTools.CreateTip(1080);
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1054), new string[] { Formula.GetCurSoulNumLimit(tippatm, Formula.CurSoulNumLimitType.max).ToString(), tippatm.ToString() }));
            }
            return;
        }
        Ship curShipObject = Singleton<ShipMgr>.Instance.ships[persistentModel.modelData._curSelectMotherShip];
        if (!(curShipObject.durable > 0))
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1073));
            heroListView.GetComponent<HeroShipListPanel>().showShipList();
            heroListView.GetComponent<HeroShipListPanel>().showHeroShipList(true);
            return;
        }

        ReadyFightModel reF = DataPool.shareFightData.readyFightModel;

        // isAnyList becomes true at the first active hero grid that is eligible. For battleType 4,
        // a hero counts unless both isJoinTower and isJoinTower_ThenDead are true for it. For
        // battleType 3, it counts only when its type is in allowedSoulTypes. For any other type,
        // every active grid counts.
        bool isAnyList = false;
        foreach (var hg in heroListView.GetComponent<HeroShipListPanel>().heroGirds)
        {
            if (hg.gameObject.activeSelf)
            {
                if (reF.battleType == 4)
                {
                    if (!Singleton<TowerModel>.Instance.isJoinTower(hg.heroInfo.dbId) || !Singleton<TowerModel>.Instance.isJoinTower_ThenDead(hg.heroInfo.dbId))
                    {
                        isAnyList = true;
                        break;
                    }
                }
                else
                {
                    if (reF.battleType == 3)
                    {
                        var isAllowedSoulType = DataPool.shareFightData.readyFightModel.allowedSoulTypes.Contains(hg.heroInfo.type);
                        if (isAllowedSoulType)
                        {
                            isAnyList = true;
                            break;
                        }
                    }
                    else
                    {
                        isAnyList = true;
                        break;
                    }

                }
            }
        }

        // Below the role level's minimum soul count, with at least one eligible hero still
        // unplaced, a confirm panel asks first and its confirm callback sends the request. For
        // example, with a minimum of 5, 3 placed souls and one eligible active grid, the panel
        // appears. Otherwise the request goes out immediately.
        if ((persistentModel.curStandSoulNum < Formula.GetCurSoulNumLimit(Singleton<DataPool>.Instance.roleInfo.level, Formula.CurSoulNumLimitType.min)) && isAnyList)
        {
            //提示
            ConfirmPanel confirmPanel = Singleton<SceneMgr>.Instance.CreateConfirmPanelV2(UI.TowerTipsPanel);
            confirmPanel.Create(GameTools.GetErrCodeText(8019) + GameTools.GetErrCodeText(8020), _SendAtkRequest);
        }
        else
        {
            _SendAtkRequest(null);
        }
    }


    /// <summary>
    /// Takes an object so it can serve as the confirm panel's callback; StartFight calls it
    /// directly with null.
    /// </summary>
    private void _SendAtkRequest(object arg)
    {
        // The hero list is closed before either path so it cannot be edited while the fight
        // starts.
        heroListView.GetComponent<HeroShipListPanel>().showHeroShipList(false);
        // In debug mode the fight data is built locally from the saved formation and the state
        // switches to fighting without any network request. With isLeft true, every target is on
        // the left side of shareFightData.
        if (FixAppConst.FightDebugMode)
        {
            bool isLeft = true;
            List<ArmyData> armyDatas = isLeft ? DataPool.shareFightData.leftArmyData : GlobalShareFightData.Instance.rightArmyData;
            Dictionary<int, HeroData> heroDatas = isLeft ? DataPool.shareFightData.leftHeros : GlobalShareFightData.Instance.rightHeros;
            Dictionary<int, List<FightData>> soldierDatas = isLeft ? DataPool.shareFightData.leftSoliders : GlobalShareFightData.Instance.rightSoliders;
            for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_ROW_NUM; i++)
            {
                for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
                {
                    // Each cell (row i, column j) of the GRID_ROW_NUM by GRID_SIDE_COLUMN_NUM
                    // half-grid is read from the saved matrix. A dbId of long.MinValue marks an
                    // empty cell and is skipped.
                    long id = DataPool.shareFightData.persistentData.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(i, j)].dbId;
                    if (id != long.MinValue)
                    {
                        int soulId = Singleton<DataPool>.Instance.herosDic[id].soulId;
                        ConfigHeroVo heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(soulId);
                        int index = GlobalFightConfig.MapConfig.LocalPos_To_ServerPos(i, j);

                        ArmyData armyData = new ArmyData(index, isLeft ? SideType.LeftSide : SideType.RightSide, heroVo.id);
                        armyDatas.Add(armyData);

                        HeroData heroData = new HeroData(isLeft ? SideType.LeftSide : SideType.RightSide, heroVo.id);
                        // Dictionary.Add throws on a duplicate key, so heroDatas and soldierDatas
                        // must not already hold this server index. The army list is appended to,
                        // not replaced.
                        heroDatas.Add(armyData.index, heroData);

                        List<FightData> sendDatas = new List<FightData>();
                        // Each placed hero gets six FightData entries, m from 0 to 5, all sharing
                        // the same HeroData.
                        for (int m = 0; m < 6; m++)
                        {
                            FightData data = new FightData(m, heroData);
                            sendDatas.Add(data);
                        }
                        soldierDatas.Add(armyData.index, sendDatas);
                    }
                }
            }
            CurLevelManager.current.SwitchState(CurLevelState.SceneFighting, new object[0]);
        }
        else
        {
            SendAtkRequest();
        }

    }

    /// <summary>
    /// Saves the formation as the arena defence. An empty formation is refused with tip 1074. The
    /// server reply arrives on the listener registered under 2077, and
    /// Response_SaveDefMatrix_Handler returns to the ready scene.
    /// </summary>
    public void OnSaveMatrixBtnClick(GameObject saveMatrixBtn)
    {
        if (persistentModel.isMatrixZero())
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1074));
            return;
        }
        SaveDefMatrixPacket atkPacket = new SaveDefMatrixPacket();
        atkPacket.data.matrix = persistentModel.matrix;
        UnityEngine.Debug.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
        atkPacket.data.rsId = persistentModel.modelData._curSelectMotherShip;
        GameMain.Instance.Send(atkPacket);
    }

    /// <summary>
    /// Ignores its argument, so the reply handlers pass null. When isDriverByLocal is true nothing
    /// happens; otherwise the state returns to SceneReady with the RightPanel sub-state.
    /// </summary>
    public void OnReturnBtnClick(GameObject returnBtn)
    {
        ReadyFightModel fightModelData = DataPool.shareFightData.readyFightModel;
        if (!fightModelData.isDriverByLocal)
        {
            CurLevelManager.current.SwitchState(CurLevelState.SceneReady, new object[] { (int)SceneReady_SubState.RightPanel });
        }
    }

    public void InitView()
    {
        //锁定提示
        if (readyFightModel.battleType == 1 && !Singleton<DataPool>.Instance.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId))
        {
            basePanel.label[6].text = GameTools.GetErrCodeText(3187);
        }
        else
        {
            basePanel.label[6].text = GameTools.GetErrCodeText(3185);
        }

        maskBtn.SetActive(false);

        // Saving an arena defence formation swaps the start button and enemy view for the save
        // button; a normal fight shows the reverse.
        if (!readyFightModel.isToSaveJJCMatrix)
        {
            startFightBtn.SetActive(true);
            enemy.SetActive(true);
            saveBtn.SetActive(false);
        }
        else
        {
            startFightBtn.SetActive(false);
            enemy.SetActive(false);
            saveBtn.SetActive(true);
        }

        // view[5] is hidden in the locked-stage case and while saving a defence formation, and
        // shown in every other case.
        if ((readyFightModel.battleType == 1 && !Singleton<DataPool>.Instance.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId)) || readyFightModel.isToSaveJJCMatrix)
            basePanel.view[5].SetActive(false);
        else
            basePanel.view[5].SetActive(true);
        //战力
        showShipIcon(DataPool.shareFightData.persistentData.modelData._curSelectMotherShip);
        // Reuses the signal handler only to refresh the soul-count label and power; it ignores its
        // three arguments.
        OnPersistSoulSet(0, 0, 0);
        updatePowerNum();
        updateOtherPwNum();
        levelLab.text = Singleton<DataPool>.Instance.roleInfo.level.ToString();
        // The exp label shows current exp and the account exp value joined with a slash.
        expLab.text = FixTool.GetArrStringToString(Singleton<DataPool>.Instance.roleInfo.exp.ToString(), "/", Singleton<DataPool>.Instance.getAcountExp().ToString());
        // The zhuZhen button appears only for battleType 4.
        zhuZhenBtn.gameObject.SetActive((readyFightModel.battleType == 4) ? true : false);
    }

    /// <summary>
    /// Also serves as the setCurSelectMotherShipSignal handler. GetByDBID's result is dereferenced
    /// without a check, so dbid must match a ship held by ShipMgr. The level label is found by name
    /// under mRoot.
    /// </summary>
    public void showShipIcon(long dbid)
    {
        Ship motherShip = Singleton<ShipMgr>.Instance.GetByDBID(dbid);
        shipName.text = motherShip.vo.name;
        GameTools.ShowMotherShipPicIcon(shipPic, motherShip.shipId);
        TransformHelper.FindChild<UILabel>(mRoot, "Label_Lv").text = "Warships Level " + motherShip.vo.level;
    }

    public void updatePowerNum()
    {
        basePanel.label[1].text = persistentModel.powerNum() + "";
    }

    public void updateOtherPwNum()
    {
        // Starts as "???" and is replaced only for stages with difficulty 1, 2 or 3, or military
        // fights with a nonzero enemyPower. Arena, event and tower keep "???". For example, a
        // stage at difficulty 2 shows power_2 of that stage's power config.
        basePanel.label[2].text = "???";
        GlobalShareFightData gsF = DataPool.shareFightData;
        ReadyFightModel reF = gsF.readyFightModel;
        switch ((BattleType)reF.battleType)
        {
            case BattleType.BATTLE_ECTYPE:
                {
                    int diff = reF.ectype_diff;
                    if (diff == 1)
                    {
                        //普通
                        basePanel.label[2].text = StaticDataPool.configPowerPool.GetCfgPowerVo(reF.ectype_ectypeId).power_1 + "";
                    }
                    if (diff == 2)
                    {
                        //精英
                        basePanel.label[2].text = StaticDataPool.configPowerPool.GetCfgPowerVo(reF.ectype_ectypeId).power_2 + "";
                    }
                    if (diff == 3)
                    {
                        //深渊
                        basePanel.label[2].text = StaticDataPool.configPowerPool.GetCfgPowerVo(reF.ectype_ectypeId).power_3 + "";
                    }
                    break;
                }
            case BattleType.BATTLE_ARENA:
                {
                    break;
                }
            case BattleType.BATTLE_EVENT:
                {
                    break;
                }
            case BattleType.BATTLE_TOWER:
                {
                    break;
                }
            case BattleType.BATTLE_MILITARY:
                {
                    if (reF.enemyPower != 0)
                        basePanel.label[2].text = reF.enemyPower.ToString();
                    break;
                }
        }
    }

    //显示上阵锁定英雄
    public void showHeroLockEnemy()
    {
        LevelReady_MatrixMgr curSelectPosMgr = LevelReady_MatrixMgr.Instance;
        ReadyFightModel reF = DataPool.shareFightData.readyFightModel;
        if (!reF.isToSaveJJCMatrix)
        {
            if (reF.battleType == 1 && !Singleton<DataPool>.Instance.ectypeDic.ContainsKey(reF.ectype_ectypeId))
                return;
            //遍历全部上阵位置
            for (int localY = 0; localY < curSelectPosMgr.leftMatrix.Length; localY++)
            {
                for (int localX = 0; localX < curSelectPosMgr.leftMatrix[localY].Length; localX++)
                {
                    RefreshHeroLockEnemy(curSelectPosMgr.leftMatrix[localY][localX]);
                }
            }
        }
    }

    /// <summary>
    /// getEnemyLocked returns the enemy grid targeting this unit, or null. Null leaves any existing
    /// widget untouched, since removal goes through RemoveHeroLockEnemy. A new hero gets a prefab
    /// instance under lockEnemyGrid that shares maskBtn; a known hero's widget is re-initialised
    /// with the new enemy.
    /// </summary>
    public void RefreshHeroLockEnemy(MatrixUnit matrixUnit)
    {
        ReadyFightScene_DragHeroGrid enemyHeroGrid = matrixUnit.getEnemyLocked();    //被谁打
        if (enemyHeroGrid != null)
        {
            if (!lockEnemieInfos.ContainsKey(matrixUnit.heroModel.dbId))
            {
                var path = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.BattleScene_Lock_EnemyPrefab);
                var temGo = GameTools.AddChild(lockEnemyGrid.gameObject, path);
                LockEnemy tempLockEnemy = temGo.GetComponent<LockEnemy>();
                tempLockEnemy.mask = maskBtn;
                tempLockEnemy.InitModel(matrixUnit.heroModel, enemyHeroGrid);
                lockEnemieInfos[matrixUnit.heroModel.dbId] = tempLockEnemy;
				// Reposition lays the grid out at once, and repositionNow asks NGUI's UIGrid to
				// lay it out again on its next update, after the new child has settled.
				lockEnemyGrid.Reposition();
	            lockEnemyGrid.repositionNow = true;
            }
            else
            {
                lockEnemieInfos[matrixUnit.heroModel.dbId].InitModel(matrixUnit.heroModel, enemyHeroGrid);
            }
        }
    }

    /// <summary>
    /// An unknown id is ignored. A known one has its widget hidden, is dropped from the dictionary,
    /// and the grid is re-laid out so the remaining entries close the gap.
    /// </summary>
    public void RemoveHeroLockEnemy(long id)
    {
        if (lockEnemieInfos.ContainsKey(id))
        {
            lockEnemieInfos[id].Hide();
            lockEnemieInfos.Remove(id);
			lockEnemyGrid.Reposition();
			lockEnemyGrid.repositionNow = true;
        }
    }

    public void finishMoveCamera()
    {
        // The lock list is built only once the camera has stopped moving. BtnClick forces this
        // point early by broadcasting the same notification.
        showHeroLockEnemy();
    }

    public void SetStartBtnState(bool enable)
    {
        // Disables only the collider, so the start button stays visible but stops receiving
        // clicks.
        startFightBtn.GetComponent<Collider>().enabled = enable;
    }


    #region message

    /// <summary>
    /// The arguments are ignored. The label shows the placed count over the level minimum. At the
    /// minimum, for example 5 of 5, the pieces are [00ffff], 5, /, 5, [-], which colours the whole
    /// fraction. Below or above it, for example 3 of 5, the pieces are 3, [00ffff]/, 5, [-], which
    /// colours only the slash and minimum.
    /// </summary>
    public void OnPersistSoulSet(int a, int b, long c)
    {
        updatePowerNum();
        if (DataPool.shareFightData.persistentData.curStandSoulNum == Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.min))
        {
            basePanel.label[0].text = FixTool.GetArrStringToString("[00ffff]", DataPool.shareFightData.persistentData.curStandSoulNum.ToString(), "/", Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.min).ToString(), "[-]");
        }
        else
        {
            basePanel.label[0].text = FixTool.GetArrStringToString(DataPool.shareFightData.persistentData.curStandSoulNum.ToString(), "[00ffff]/", Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.min).ToString(), "[-]");
        }
    }

    public void OnPersitSoulReset(int a, int b)
    {
        updatePowerNum();
        // After a reset the label always uses the form with the count uncoloured, even if the
        // count equals the minimum.
        basePanel.label[0].text = FixTool.GetArrStringToString(DataPool.shareFightData.persistentData.curStandSoulNum.ToString(), "[00ffff]/", Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.min).ToString(), "[-]");
    }

    public void Response_Atk_Handler(object arg)
    {
        UnityEngine.Debug.Log(" 战斗请求回应 ");
        Battle btl = null;
        // The reply type is chosen by the current battleType and must match the listener that
        // ListenAtkResponse registered. Any other battleType leaves btl null, and that null is
        // passed to InitFightData as is.
        switch ((BattleType)readyFightModel.battleType)
        {
            case BattleType.BATTLE_ECTYPE:
                AtkEctypeResponse atkReP = NetworkManager.Instance.Parse<AtkEctypeResponse>(arg);
                btl = atkReP.battle;
                break;
            case BattleType.BATTLE_ARENA:
                AtkArenaResponse atkReParena = NetworkManager.Instance.Parse<AtkArenaResponse>(arg);
                btl = atkReParena.battle;
                break;
            case BattleType.BATTLE_EVENT:
                AtkEventResponse atkReevent = NetworkManager.Instance.Parse<AtkEventResponse>(arg);
                btl = atkReevent.battle;
                break;
            case BattleType.BATTLE_TOWER:
                AtkTowerResponse atkReTower = NetworkManager.Instance.Parse<AtkTowerResponse>(arg);
                btl = atkReTower.battle;
                break;
            case BattleType.BATTLE_MILITARY:
                ForcesWarAttackResponse res = NetworkManager.Instance.Parse<ForcesWarAttackResponse>(arg);
                btl = res.battle;
                break;
        }
        UnityEngine.Debug.Log("Response_AtkEctype_Handler");
        // Fight data is loaded from the server battle before the state switch, so the fighting
        // scene starts with it in place.
        DataPool.shareFightData.InitFightData(btl);
        CurLevelManager.current.SwitchState(CurLevelState.SceneFighting, new object[0]);
    }

    public void Response_Atk_ErrorHandler(object arg)
    {
        // The argument is unboxed straight to int, so it must be a boxed int. Only arena fights
        // react. Code 16 offers a retry through SendArenaAtkRequest(true), with forceAtk set. Code
        // 75 offers a return to the ready scene. Any other code or battle type does nothing.
        int errorCode = (int)arg;
        switch ((BattleType)readyFightModel.battleType)
        {
            case BattleType.BATTLE_ARENA:
                {
                    if (16 == errorCode)
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8021), (param) =>
                        {
                            SendArenaAtkRequest(true);
                        }, null);
                    }
                    else
                    {
                        if (75 == errorCode)
                        {
                            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8022), (param) =>
                            {
                                OnReturnBtnClick(null);
                            }, null);
                        }
                        else
                        {
                            //其他错误码不处理
                        }
                    }
                    break;
                }
        }
    }

    public void Response_SaveDefMatrix_Handler(object arg)
    {
        // The reply payload is not read; any arrival on 2077 returns to the ready scene.
        UnityEngine.Debug.Log("保存防守阵型回应");
        OnReturnBtnClick(null);
    }
    #endregion

    #region sendMessage
    public void ListenAtkResponse()
    {
        // Each battle type maps to one reply id: ectype 2061, arena 2073, event 2082, tower 2091,
        // military 2503. Any other type registers nothing, so no attack reply would be handled.
        switch ((BattleType)readyFightModel.battleType)
        {
            case BattleType.BATTLE_ECTYPE:
                GameMain.Instance.evt.AddListener(2061, Response_Atk_Handler);
                break;
            case BattleType.BATTLE_ARENA:
                GameMain.Instance.evt.AddListener(2073, Response_Atk_Handler);
                break;
            case BattleType.BATTLE_EVENT:
                GameMain.Instance.evt.AddListener(2082, Response_Atk_Handler);
                break;
            case BattleType.BATTLE_TOWER:
                GameMain.Instance.evt.AddListener(2091, Response_Atk_Handler);
                break;
            case BattleType.BATTLE_MILITARY:
                GameMain.Instance.evt.AddListener(2503, Response_Atk_Handler);
                break;
        }
    }

    public void RemoveListenAtkResponse()
    {
        // Uses the same id table as ListenAtkResponse; a change to one must be made in both.
        switch ((BattleType)readyFightModel.battleType)
        {
            case BattleType.BATTLE_ECTYPE:
                GameMain.Instance.evt.RemoveListener(2061, Response_Atk_Handler);
                break;
            case BattleType.BATTLE_ARENA:
                GameMain.Instance.evt.RemoveListener(2073, Response_Atk_Handler);
                break;
            case BattleType.BATTLE_EVENT:
                GameMain.Instance.evt.RemoveListener(2082, Response_Atk_Handler);
                break;
            case BattleType.BATTLE_TOWER:
                GameMain.Instance.evt.RemoveListener(2091, Response_Atk_Handler);
                break;
            case BattleType.BATTLE_MILITARY:
                GameMain.Instance.evt.RemoveListener(2503, Response_Atk_Handler);
                break;
        }
    }

    //正常战斗
    public void SendAtkRequest()
    {
        GlobalShareFightData gsF = DataPool.shareFightData;
        ReadyFightModel reF = gsF.readyFightModel;
        // A normal arena attack goes out with forceAtk false; only the confirm from error code 16
        // sends it with true.
        switch ((BattleType)reF.battleType)
        {
            case BattleType.BATTLE_ECTYPE:
                SendEctypAtkRequest();
                break;
            case BattleType.BATTLE_ARENA:
                SendArenaAtkRequest(false);
                break;
            case BattleType.BATTLE_EVENT:
                SendEventAtkRequest();
                break;
            case BattleType.BATTLE_TOWER:
                SendTowerAtkRequest();
                break;
            case BattleType.BATTLE_MILITARY:
                SendMilitaryAtkRequest();
                break;
        }
    }

    public void SendGetEnemyRequest()
    {
        GlobalShareFightData gsF = DataPool.shareFightData;
        ReadyFightModel reF = gsF.readyFightModel;
        switch ((BattleType)reF.battleType)
        {
            // Enemy data is requested per battle type when the panel is enabled. Its reply is
            // handled outside this class.
            case BattleType.BATTLE_ECTYPE:
                SendEctypGetEnemyRequest();
                break;
            case BattleType.BATTLE_ARENA:
                SendArenaGetEnemyRequest();
                break;
            case BattleType.BATTLE_EVENT:
                SendEventGetEnemyRequest();
                break;
            case BattleType.BATTLE_TOWER:
                SendTowerGetEnemyRequest();
                break;
            case BattleType.BATTLE_MILITARY:
                SendMilitaryGetEnemyRequest();
                break;
        }
    }

    /// <summary>
    /// The stage enemy is identified by stage id and difficulty from readyFightModel.
    /// </summary>
    public void SendEctypGetEnemyRequest()
    {
        GlobalShareFightData gsF = DataPool.shareFightData;
        ReadyFightModel reF = gsF.readyFightModel;
        GetEctypeEnemyPacket enemyPacket = new GetEctypeEnemyPacket();
        enemyPacket.data.ectypeId = reF.ectype_ectypeId;
        enemyPacket.data.diff = reF.ectype_diff;
        GameMain.Instance.Send(enemyPacket);
    }

    /// <summary>
    /// The arena opponent is identified by the attack id and the defender's rank.
    /// </summary>
    public void SendArenaGetEnemyRequest()
    {
        GlobalShareFightData gsF = DataPool.shareFightData;
        ReadyFightModel reF = gsF.readyFightModel;

        GetArenaEnemyPacket enemyPacket = new GetArenaEnemyPacket();
        enemyPacket.data.id = reF.arena_atkId;
        enemyPacket.data.defRank = reF.arena_rankNo;
        GameMain.Instance.Send(enemyPacket);
    }

    public void SendEventGetEnemyRequest()
    {

    }


    public void SendTowerGetEnemyRequest()
    {
        // The tower enemy request carries no fields set by this code.
        GetTowerEnemyPacket packet = new GetTowerEnemyPacket();
        GameMain.Instance.Send(packet);
    }

    public void SendMilitaryGetEnemyRequest()
    {
        GetMilitaryEnemyPacket packet = new GetMilitaryEnemyPacket();
        // The military target comes from MilitaryManager's attack data rather than from
        // readyFightModel.
        packet.data.target_role_id = Singleton<MilitaryManager>.Instance.forcesWarAttackData.target_role_id;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// Sends the stage id, difficulty, current formation matrix and selected mother ship id; the
    /// reply arrives on 2061.
    /// </summary>
    public void SendEctypAtkRequest()
    {
        GlobalShareFightData gsF = DataPool.shareFightData;
        ReadyFightModel reF = gsF.readyFightModel;
        PersistentModel persisF = DataPool.shareFightData.persistentData;
        AtkEctypePacket atkPacket = new AtkEctypePacket();
        atkPacket.data.ectypeId = reF.ectype_ectypeId;
        atkPacket.data.diff = reF.ectype_diff;
        atkPacket.data.matrix = persisF.matrix;
        UnityEngine.Debug.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
        atkPacket.data.rsId = persisF.modelData._curSelectMotherShip;
        GameMain.Instance.Send(atkPacket);
    }

    public void SendArenaAtkRequest(bool needForceAtk)
    {
        GlobalShareFightData gsF = DataPool.shareFightData;
        ReadyFightModel reF = gsF.readyFightModel;
        PersistentModel persisF = DataPool.shareFightData.persistentData;
        AtkArenaPacket atkPacket = new AtkArenaPacket();
        atkPacket.data.id = reF.arena_atkId;
        atkPacket.data.matrix = persisF.matrix;
        UnityEngine.Debug.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
        atkPacket.data.defRank = reF.arena_rankNo;
        // forceAtk goes out as 1 or 0, with the same matrix, attack id, defender rank and ship id
        // as the normal request.
        atkPacket.data.forceAtk = needForceAtk ? 1 : 0;
        atkPacket.data.rsId = persisF.modelData._curSelectMotherShip;
        GameMain.Instance.Send(atkPacket);
    }

    public void SendEventAtkRequest()
    {
        AtkEventPacket atkPacket = new AtkEventPacket();
        ReadyFightModel reF = DataPool.shareFightData.readyFightModel;
        // The event packet uses its own field names, event_id, difficult and ship_db_id, for the
        // same kind of data as the other attack packets.
        atkPacket.data.event_id = reF.event_id;
        atkPacket.data.difficult = reF.event_diff;
        PersistentModel persisF = DataPool.shareFightData.persistentData;
        atkPacket.data.matrix = persisF.matrix;
        UnityEngine.Debug.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
        atkPacket.data.ship_db_id = persisF.modelData._curSelectMotherShip;
        GameMain.Instance.Send(atkPacket);
    }

    public void SendTowerAtkRequest()
    {
        AtkTowerPacket atkPacket = new AtkTowerPacket();
        PersistentModel persisF = DataPool.shareFightData.persistentData;
        atkPacket.data.matrix = persisF.matrix;
        UnityEngine.Debug.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
        atkPacket.data.rsId = persisF.modelData._curSelectMotherShip;
        // The cheer friend id is sent only when the formation holds a friend soul; otherwise
        // cheerRid is 0.
        if (persisF.hasFriendSoul)
        {
            atkPacket.data.cheerRid = Singleton<FightModel>.Instance.curZhuZheng_friendbId;
        }
        else
        {
            atkPacket.data.cheerRid = 0;
        }
        GameMain.Instance.Send(atkPacket);

    }

    public void SendMilitaryAtkRequest()
    {
        // Writes the formation and ship into MilitaryManager's shared attack data and sends it
        // through GGameMsgProcess instead of GameMain.Send. That object keeps these values after
        // the call, and the reply arrives on 2503.
        Singleton<MilitaryManager>.Instance.forcesWarAttackData.matrix = persistentModel.matrix;
        Singleton<MilitaryManager>.Instance.forcesWarAttackData.rsId = persistentModel.modelData._curSelectMotherShip;
        GGameMsgProcess.GetInstance().SendForcesWarAttackMessage(Singleton<MilitaryManager>.Instance.forcesWarAttackData);
    }
    #endregion

    public bool isFinishLoading = false;
}
}
