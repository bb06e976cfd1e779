/*
 * Drives the tower-climb screen through a request/response loop. Enabling the panel sends
 * GetTowerMainPacket. The Push_TowerInfo handler rebuilds TowerModel, with one node per tower
 * config, and starts InitView. InitView loads the map, refreshes the difficulty and reset buttons,
 * spawns a TowerItem per node with click handlers chosen by node state, then centres the scroll
 * view on fight_tower_id. Box and event replies show their reward or tip and request fresh tower
 * info, so each action ends in a full rebuild. A confirmed challenge fills the shared fight data
 * and switches the game state to fightStart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using com.lorlatra.robot;

public class TowerInitPanel : PanelUnit
{
    /// <summary>
    /// Holds the items spawned by InitView. Each item removes itself on its destroy signal, and the
    /// list is cleared in OnDisable. The completion callback searches it to find the node to centre
    /// on.
    /// </summary>
    public List<TowerItem> towers = new List<TowerItem>();
    /// <summary>
    /// The value -1 means no event has been requested. requestOpenEvent stores the id so the event
    /// response can look up the event's description when no reward comes back.
    /// </summary>
    public int event_id = -1;


    /// <summary>
    /// 重置难度btn
    /// </summary>
    public GameObject resetBtn
    {
        get
        {
            // Like the other widget properties here, this indexes one of basePanel's prefab arrays
            // by an emObj value, so the prefab's array order must match the enum.
            return basePanel.btns[(int) emObj.TowerInitPanel_resetBtn];
        }
    }

    /// <summary>
    /// 改变难度btn
    /// </summary>
    public GameObject upDiffBtn
    {
        get
        {
            return basePanel.btns[(int) emObj.TowerInitPanel_upDiffBtn];
        }
    }
    
    public GameObject upDiffBtnLock
    {
        get
        {
            return basePanel.normal_sprite[(int) emObj.TowerInitPanel_upDiffBtn_lock].gameObject;
        }
    }
    /// <summary>
    /// 重置难度panel
    /// </summary>
    public GameObject reset_diff_panel
    {
        get
        {
            return basePanel.view[(int) emObj.TowerInitPanel_reset_diff_panel];
        }
    }

    /// <summary>
    /// 重置难度panel
    /// </summary>
    public GameObject reset_panel
    {
        get
        {
            return basePanel.view[(int) emObj.TowerInitPanel_restet_panel];
        }
    }

    /// <summary>
    /// 背景的 对应的 2DSprite
    /// </summary>
    public UITexture spr2dMapBg
    {
        get
        {
            return basePanel.view[(int) emObj.TowerInitPanel_2dmapBg].GetComponent<UITexture>();
        }
    }
    public UITexture spr2dMapBgBg {
        get {
            return basePanel.view [(int)emObj.TowerInitPanel_2dmapBgBg].GetComponent<UITexture> ();
        }
    }
    /// <summary>
    /// Fits the map to the screen against a 16:9 design ratio. On a 4:3 screen (ratio 1.333) the
    /// map sprite is scaled by 1.7778/1.333, about 1.333. On a 2.0 screen it is moved left by 576 ×
    /// 2.0/1.7778, which is 648. An exact 16:9 screen leaves it unchanged.
    /// </summary>
    void AutoAadpterMap()
    {
        float designScale = 1.7777778f;

        float screenRatio = (float) Screen.width/Screen.height; ////我们的自动填充算法

        if (designScale > screenRatio) ////宽度太大需要铺开高度,把背景铺开
        {
            Transform bg2DxPrirtition = TransformHelper.FindChild<Transform>(basePanel.transform, "Panel/Sprite/Towers/2D Sprite");
            bg2DxPrirtition.localScale = Vector3.one * (designScale/screenRatio); //当高度被铺满了,就可以反推让宽度也铺满了,这个比例就在修正宽度跟地图的高度一样长,这样加上自动带的宽度,地图也是比例扩大铺满屏幕

        }
        else
        if (designScale < screenRatio) ////高度太大了,把背景铺开
        {
            float distanceX = 576f;
            distanceX = distanceX * (screenRatio/designScale);

            Transform bg2DxPrirtition = TransformHelper.FindChild<Transform>(basePanel.transform, "Panel/Sprite/Towers/2D Sprite");
            bg2DxPrirtition.localPosition = new Vector3(-distanceX, 0, 0);
        }
    }




    /// <summary>
    /// Every button in basePanel.btns is routed to OnBtnClick, which tells buttons apart by their
    /// GameObject name.
    /// </summary>
    public override void InitWidget()
    {
        AutoAadpterMap();
        foreach (var btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += OnBtnClick;
        }
    }
       
    public override void OnEnable()
    {
        // Sprites 1 and 2 are the difficulty markers. They stay hidden until the tower info
        // arrives and FreshRetDiffBtn shows one of them.
        basePanel.normal_sprite[0].gameObject.SetActive(false);
        basePanel.normal_sprite[1].gameObject.SetActive(false);
        basePanel.normal_sprite[2].gameObject.SetActive(false);

        // The view is not built here. It is built when the server's Push_TowerInfo reply reaches
        // Response_GetTowerMain_Handler.
        RreshMainViewRequest();

    }
    /// <summary>
    /// Drops the spawned item list and map textures. If a FightDoorPanel exists in the current
    /// scene, this panel is cleared from its curOpenPanelUnit. The key is checked first so the
    /// lookup isn't made for a missing panel.
    /// </summary>
    public override void OnDisable(){
        towers.Clear ();
        spr2dMapBg.mainTexture = null;
        spr2dMapBgBg.mainTexture = null;
        if(Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.FightDoorPanel)){
            var fightDoorPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
            if (fightDoorPanel != null) {
                fightDoorPanel.curOpenPanelUnit = null;
            }
        }
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int) EmRuleType.Push_TowerInfo, Response_GetTowerMain_Handler);
        GameMain.Instance.evt.AddListener((int) EmRuleType.Response_RecTowerReward, Response_RecTowerReward_Handler);
        GameMain.Instance.evt.AddListener((int) EmRuleType.Response_RecTowerEvent, Response_RecTowerEvent_Handler);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int) EmRuleType.Push_TowerInfo, Response_GetTowerMain_Handler);
        GameMain.Instance.evt.RemoveListener((int) EmRuleType.Response_RecTowerReward, Response_RecTowerReward_Handler);
        GameMain.Instance.evt.RemoveListener((int) EmRuleType.Response_RecTowerEvent, Response_RecTowerEvent_Handler);
    }

    /// <summary>
    /// 点击事件
    /// </summary>
    /// <param name="btn">Button.</param>
    public void OnBtnClick(GameObject btn)
    {
        // The case labels must match the button names in the prefab exactly. Unknown names fall
        // through to default and do nothing.
        switch (btn.name)

        {
            ////MYNOTE:机娘商店
            case "towerShop":
                    {
                        var _groupListPanelUnit = sceneObj.panels[PANEL_ID.MainScene_ShopPanel] as GroupListPanel;
                        // The default sub-panel is set before the mall opens, so the shop group
                        // starts on the tower shop tab.
                        _groupListPanelUnit.default_panelId = PANEL_ID.MainScene_TowerShopPanel;
                        GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_ShopPanel);
                        break;
                    }
            case "UpDidffBtn":
                    {
                        // Changing difficulty is gated by the value of config constant 43. Below
                        // that level, the constant's desc text is shown as a tip and nothing
                        // opens.
                        if (Singleton<DataPool>.Instance.roleInfo.level < StaticDataPool.configConstPool.GetCfgConstVo(43).value)
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(StaticDataPool.configConstPool.GetCfgConstVo(43).desc);
                            return;
                }
                        Singleton<TowerCtrl>.Instance.ShowTowerChangeDifficultyPanel();
                        break;
                    }
            case "ResetBtn":
                    {
                        Singleton<TowerCtrl>.Instance.ShowTowerResetPanel();
                        break;
                    }
            case "fanhuiBtn":
            {
                GameTools.ClosePanelID(PANEL_ID.TowerInitShowPanel);

                // After the panel closes, the fight door panel's default sub-panel is reset to
                // PanelNull. This applies only if the looked-up panel is a FightDoorPanel.
                var emptyFightDoorPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
                if (emptyFightDoorPanel != null) {
                    emptyFightDoorPanel.default_panelId = PANEL_ID.PanelNull;
                }
                break;
        }
        default:
            {
                break;
            }
        }
    }

    /// <summary>
    /// 开启挑战
    /// </summary>
    /// <param name="btn">Button.</param>
    public void requestChallenge(GameObject btn)
    {
        // The clicked TowerState is a direct child of its TowerItem. The fight starts only when
        // the report panel calls fightSignal, which leads to OnTowerChanllengClick.
        var towerItem = btn.transform.parent.GetComponent<TowerItem>();
        var report = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BatteleScene_AreanUnitReport] as BatteleScene_AreanUnitReport;
        report.nodeModel = towerItem.towerNodeModel;
        report.arenaUnit = towerItem.towerNodeModel.arenaUnit;
        report.fightSignal = OnTowerChanllengClick;
        report.Show();
    }

    /// <summary>
    /// 开启宝箱
    /// </summary>
    /// <param name="btn">Button.</param>
    public void requestOpenBox(GameObject btn)
    {
        // The box button sits three levels under its TowerItem (BoxState/FX/kelingqu, the path
        // wired in InitView). The packet carries no node id, and the item is used only for the
        // log.
        var towerItem = btn.transform.parent.parent.parent.GetComponent<TowerItem>();
        Debug.Log("click requestOpenBox " + towerItem.towerNodeModel.id);
        var packet = new RecTowerRewardPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 开启事件
    /// </summary>
    public void requestOpenEvent(int eventId)
    {
        Debug.Log("click requestOpenEvent " + eventId);
        // The id is stored before sending so Response_RecTowerEvent_Handler can show this event's
        // description if the reply has no reward.
        event_id = eventId;
        var packet = new RecTowerEventPacket();
        packet.data.eventId = eventId;//发送事件ID
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 获取爬塔信息
    /// </summary>
    /// <param name="arg">Argument.</param>
    public void Response_GetTowerMain_Handler(object arg)
    {
        var response = UnitySingleton<NetworkManager>.Instance.Parse<GetTowerMainResponse>(arg);
        Debug.Log(" response.towerId " + response.towerId);
        Debug.Log(" response.passed " + response.passed);
        Debug.Log(" response.towerResetNum " + response.towerResetNum);
        Debug.Log(" response.difficulty " + response.difficulty);
        Debug.Log(" response.canCodifyDifficulty  " + response.canCodifyDifficulty);
        Debug.Log(" response.cheerNum " + response.cheerNum);
        Debug.Log(" response.battled " + response.battled);
        Singleton<TowerModel>.Instance.leftResetNum = response.towerResetNum;

        Singleton<TowerModel>.Instance.fight_tower_id = response.towerId;
        // Difficulty 0 maps to simple, and any other value maps to nightmare. canCodifyDifficulty
        // is true only when it equals 1.
        Singleton<TowerModel>.Instance.cur_Difficulty = response.difficulty == 0 ? TowerModel.Cur_Difficulty.simple : TowerModel.Cur_Difficulty.nightmare;
        Singleton<TowerModel>.Instance.canResetDiff = response.canCodifyDifficulty == 1 ? true : false;
        Singleton<TowerModel>.Instance.battled = response.battled;
        // The node list is replaced rather than updated. It gets one node per tower config in
        // config order, with each node's state derived from the response.
        Singleton<TowerModel>.Instance.nodes = new List<TowerNodeModel>();
        foreach (var cfgTowerVo in StaticDataPool.cfgTowerVoDataPool.configs)
        {
            var nodeModel = Util.SpawnTowerNodeState(response, cfgTowerVo.id);
            Singleton<TowerModel>.Instance.nodes.Add(nodeModel);
        }
        Singleton<TowerModel>.Instance.cheerNum = response.cheerNum;
        Singleton<TowerModel>.Instance.downPropertyValue = response.downPropertyValue;
        Debug.Log (" 爬塔机娘下降属性值如下降 " + Singleton<TowerModel>.Instance.downPropertyValue);
        // The rebuild runs as a coroutine started on GameMain.Instance.
        GameMain.Instance.StartCoroutine(InitView());
    }

    /// <summary>
    /// 宝箱反馈
    /// </summary>
    /// <param name="arg">Argument.</param>
    public void Response_RecTowerReward_Handler(object arg)
    {
        var response = UnitySingleton<NetworkManager>.Instance.Parse<RecTowerRewardResponse>(arg);
        // Shows the box reward, then requests tower info again so the node states refresh through
        // the main handler.
        Singleton<SceneMgr>.Instance.CreateCommandPanel(response.reward);
        RreshMainViewRequest();
    }

    /// <summary>
    /// 事件反馈
    /// </summary>
    /// <param name="arg">Argument.</param>
    public void Response_RecTowerEvent_Handler(object arg)
    {
        // The event reply is parsed as a RecTowerRewardResponse. A reward, when present, is shown.
        // Otherwise the tip shows the stored event's configured description.
        var response = UnitySingleton<NetworkManager>.Instance.Parse<RecTowerRewardResponse>(arg);
        if (response.reward != null)
            Singleton<SceneMgr>.Instance.CreateCommandPanel(response.reward);
        else
        {
            if (event_id != -1)
            {
                var eventVo =
                    StaticDataPool.cfgTowerEventVoDataPool.configs.Find(t => t.id == event_id);
                Singleton<SceneMgr>.Instance.CreateTip(eventVo.desc);
            }
        }

        // Every event reply ends with a fresh tower info request, whether it carried a reward or a
        // tip.
        RreshMainViewRequest();
    }

    /// <summary>
    /// 刷新改变难度btn
    /// </summary>
    public void FreshRetDiffBtn()
    {
        Debug.LogError (Singleton<DataPool>.Instance.roleInfo.level + "  level --- openlv " + StaticDataPool.configConstPool.GetCfgConstVo(43).value);
        // The lock icon uses the same level gate, constant 43, as the UpDidffBtn click.
        upDiffBtnLock.SetActive (Singleton<DataPool>.Instance.roleInfo.level < StaticDataPool.configConstPool.GetCfgConstVo(43).value);
        // When canResetDiff is false, the button is blackened and its collider disabled, so it
        // can't be clicked.
        if (Singleton<TowerModel>.Instance.canResetDiff)
        {
            upDiffBtn.GetComponent<UISprite>().color = Color.white;
            upDiffBtn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            upDiffBtn.GetComponent<UISprite>().color = Color.black;
            upDiffBtn.GetComponent<BoxCollider>().enabled = false;
        }
        // Exactly one difficulty marker is shown: sprite 1 for simple and sprite 2 for nightmare.
        if (Singleton<TowerModel>.Instance.cur_Difficulty == TowerModel.Cur_Difficulty.simple)
        {
            basePanel.normal_sprite[1].gameObject.SetActive(true);
            basePanel.normal_sprite[2].gameObject.SetActive(false);
        }
        else
        {
            basePanel.normal_sprite[1].gameObject.SetActive(false);
            basePanel.normal_sprite[2].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 刷新重置btn
    /// </summary>
    public void FreshResetBtn()
    {
        // canReset drives the collider, the tint and the count label together. The label shows
        // only "1" or "0", not leftResetNum.
        resetBtn.GetComponent<Collider>().enabled = Singleton<TowerModel>.Instance.canReset ? true : false;
        resetBtn.GetComponent<UIWidget>().color = Singleton<TowerModel>.Instance.canReset ? new Color(1,1,1,1) : new Color(0,0,0,1);
        if (Singleton<TowerModel>.Instance.canReset)
        {
            TransformHelper.FindChild<UILabel>(mRoot.transform, "LeftRestNum").text = "1";
        }
        else
        {
            TransformHelper.FindChild<UILabel>(mRoot.transform, "LeftRestNum").text = "0";
        }
    }

    /// <summary>
    /// 初始化view
    /// </summary>
    /// <returns>The view.</returns>
    public IEnumerator InitView()
    {

        // The background path is always the chapter background folder plus "/map1".
        var resourceMapBg = FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.chapterBgPicprePath,"/", "map1" });

        spr2dMapBg.mainTexture = HotResources.Load<Texture2D>(resourceMapBg);

        FreshRetDiffBtn();
        FreshResetBtn();

        // Each entry is an object array holding one node, which is the shape item InitModel
        // methods read as args[0].
        var argList = new ArrayList();

        foreach (var curNode in Singleton<TowerModel>.Instance.nodes)
        {
            argList.Add(new object[]

            {
                curNode,
            });
        }

        string levelPrefabPath = UI.DragItem.prePath + "/" + UI.DragItem.BattleScene_TOWER_LevelPrefab;
        // Yields until all items are spawned. The first callback runs once per item, and the
        // second runs after all of them.
        yield return
            GameMain.Instance.StartCoroutine(GameTools.SpawnDragItemsWithNoGridSort(
                basePanel.grid[0].transform,
                argList,
                levelPrefabPath,
                1,
                (dragItem) =>
                {
                    var towerItem = dragItem as TowerItem;
                    // The item is named by its config id, and it leaves towers when destroyed so
                    // later searches skip dead items.
                    towerItem.name = "" + towerItem.towerNodeModel.vo.id;
                    towers.Add(towerItem);
                    dragItem.destorySignal += itemWhenDead =>
                    {
                        CollectionHelper.Remove(towers, itemWhenDead as TowerItem);
                        
                    };
                    // Only one handler is wired per item, chosen by state. An unpassed unlocked
                    // node gets the challenge handler, a passed node with an unopened box gets the
                    // box handler, and a node with a pending event gets the event handler. Other
                    // states get none.
                    if (towerItem.towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_NoPass)
                    {
                        var towerState = towerItem.transform.Find("TowerState").gameObject;
                        UIEventListener.Get(towerState).onClick += requestChallenge;
                    }

                    if (towerItem.towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox)
                    {
                        var replyBtn = towerItem.transform.Find("BoxState/FX/kelingqu").gameObject;
                        UIEventListener.Get(replyBtn).onClick += requestOpenBox;
                    }

                    if (towerItem.towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_Pass_OpenBox_HasEvent)
                    {
                        towerItem.requestGetEventSignal += requestOpenEvent;
                    }
                },
                () =>
                {
                    // Centring is skipped when fight_tower_id is -1, or if the panel was torn down
                    // before the spawn finished.
                    if (Singleton<TowerModel>.Instance.fight_tower_id != -1 && basePanel != null)
                    {
                        Debug.Log("设置选择的爬塔节点" + Singleton<TowerModel>.Instance.fight_tower_id + "居中");
                        var worldCorners = basePanel.scrollViews[0].panel.worldCorners;
                        // NGUI's worldCorners run bottom-left, top-left, top-right, bottom-right,
                        // so the midpoint of corners 0 and 2 is the view centre.
                        var viewCenter = (worldCorners[2] + worldCorners[0])*0.5f;
                        var item = towers.Find(t => t.towerNodeModel.id == Singleton<TowerModel>.Instance.fight_tower_id);
                        // Moves the content by the negative of the item's offset from the centre.
                        // For example, an item at (3,1,0) with the centre at (1,1,0) gives a move
                        // of (-2,0,0).
                        var moveDistance =
                            -1*(item.transform.Find("TowerState").transform.position - viewCenter);
                        basePanel.scrollViews[0].MoveAbsolute(moveDistance);

                        // Clamping afterwards keeps the content inside the scroll bounds when the
                        // chosen node is near the map edge.
                        basePanel.scrollViews[0].RestrictWithinBounds(true);

                    }
                }
                )
            );
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    public void RreshMainViewRequest()
    {
        // Only sends the request. The screen updates when Push_TowerInfo arrives.
        var packet = new GetTowerMainPacket();
        GameMain.Instance.Send(packet);

    }

    private void OnTowerChanllengClick(BatteleScene_AreanUnitReport report)
    {
        // The signal is cleared first so the report panel can't start the fight a second time.
        report.fightSignal = null;
        report.Hide();
        var towerModel = report.nodeModel;

        //**预准备战斗数据
        DataPool.shareFightData.readyFightModel = new ReadyFightModel();

        DataPool.shareFightData.readyFightModel.isDriverByLocal = false;
        DataPool.shareFightData.readyFightModel.enemyName = towerModel.arenaUnit.name;
        DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
        DataPool.shareFightData.readyFightModel.battleType = BattleTypeDef.CHALLENGE_TOWER;

        DataPool.shareFightData.readyFightModel.enemyMatrix =
            new List<ReadyFightModel.MatrixUnit>();
        // Each enemy unit is copied with its soulId and server position into the enemy matrix.
        foreach (var matrixUnit in towerModel.arenaUnit.unit)
        {
            int tx = 0;
            int ty = 0;
            GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(
                matrixUnit.pos,
                SideType.ENEMY, ref tx, ref ty
                );
            DataPool.shareFightData.readyFightModel.enemyMatrix.Add(new ReadyFightModel.MatrixUnit()
            {
                soulId = matrixUnit.soulId,
                pos = matrixUnit.pos,
            });
        }


        DataPool.shareFightData.readyFightModel.mapIndex = 1;

        DataPool.shareFightData.readyFightModel.SetSelectHeroList(FixUtil.getAllSoulType()); //选出的机娘
        DataPool.shareFightData.readyFightModel.SetSelectMotherShipList();  //选出的母舰

        // Persistent fight data is looked up by the Tower identity.
        var identity = PersistentModel.GetIdentity(PersistentModel.Kind.Tower);
        DataPool.shareFightData.persistentData = GameTools.getPersistInstance(false, identity);

        // The state switch comes last, because the fight reads the shared data filled in above.
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart);


    }
}
