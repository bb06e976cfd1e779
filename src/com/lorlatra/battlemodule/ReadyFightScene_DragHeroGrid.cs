/*
 * Drives a hero model that is dragged or tapped onto the pre-battle formation grid, and sets up
 * its health bar and support marker when it appears. Input arrives through the UICamera drag
 * messages or through OnPressFinish. The release handlers choose a placement routine by isFriend
 * and modelSource. Each routine edits the shared formation matrix in
 * DataPool.shareFightData.persistentData, where a dbId of long.MinValue marks an empty cell, and
 * reads grid coordinates from object names of the form prefix:x:y. Placement also updates the
 * ready list in readyFightModel and the lock-enemy markers on the hero select panel, and
 * UI-sourced models go back to the drag pool.
 */
namespace com.lorlatra.battlemodule
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;

    public class ReadyFightScene_DragHeroGrid : MonoBehaviour
    {
        // Fields
        public Collider mCollider;
        /// <summary>
        /// Every cell of a 3 by 3 grid as {x, y}, in the order DealPressFinishFromUI tries them.
        /// The middle column x=1 comes first, from y=2 down to 0, then the remaining cells pair x=2
        /// and x=0 at each y. For example, if (1,2) is locked and (1,1) is occupied, a tapped hero
        /// lands at (1,0).
        /// </summary>
        private int[][] leftMarixInts = new int[][] { new int[] { 1, 2 }, new int[] { 1, 1 }, new int[] { 1, 0 }, new int[] { 2, 2 }, new int[] { 0, 2 }, new int[] { 2, 1 }, new int[] { 0, 1 }, new int[] { 2, 0 }, new int[] { 0, 0 } };
        /// <summary>
        /// Delay in seconds after Start before Update begins copying the pointer position into
        /// mV3Pos. mTimerTemp counts it down and is never reset in Update, so once it expires the
        /// copy happens every frame.
        /// </summary>
        private float mTimer = 0.1f;
        private float mTimerTemp;
        /// <summary>
        /// Position applied to the model on every drag move. Start parks it at (-1000, 0, 0), so a
        /// move within the first 0.1 seconds sends the model there instead of under the pointer.
        /// </summary>
        private Vector3 mV3Pos;
        public GameObject heroAnimGameObject;
        public long dbId;
        /// <summary>
        /// Enemy models get their collider switched off in Start and skip the HUD setup when
        /// battleType is 4.
        /// </summary>
        public bool isEnemy = false;
        /// <summary>
        /// Chooses the placement path: true routes every release and tap to DragDragFinishIfFriend,
        /// which writes the hero into the matrix flagged as a support hero.
        /// </summary>
        public bool isFriend = true;
        /// <summary>
        /// Where the drag began; selects the non-support placement routine on release or tap.
        /// </summary>
        public ModelSource modelSource;
        public GameObject _HUD;
        public GameObject _Sign;//血条或者盾牌
        public ReadyFightModel.HeroInfo heroInfo;

        // Properties
        public UICamera uiCamera
        {
            // Looks up the UICamera on the child named Camera of the first UIRoot each time it is
            // read. Drag start disables this camera, and both release and tap finish turn it back
            // on.
            get
            {
                return UIRoot.list[0].transform.Find("Camera").GetComponent<UICamera>();
            }
        }

        public SelectHeroPanel selectHeroPanel
        {
            get
            {
                // Returns null while the state machine is in BossStart, so every caller checks for
                // null and isVisable before touching lock-enemy markers.
                if ((GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString()))
                {
                    return null;
                }
                return SceneMgr.Instance.current.panels[PANEL_ID.SelectHeroPanel] as SelectHeroPanel;
            }
        }

        public GameObject HUD
        {
            get
            {
                // Finds and caches the child topHUD_bg on first use. When the child is missing it
                // logs an error and returns null, and it searches again on the next read.
                if (_HUD == null)
                {
                    if (transform.Find("topHUD_bg") == null)
                    {
                        UnityEngine.Debug.LogError("这个机娘" + gameObject.name + "没有血条标识预制件");
                    }
                    else
                    {
                        _HUD = transform.Find("topHUD_bg").gameObject;
                    }
                    
                    
                }
                return _HUD;
            }
        }


        public GameObject Sign
        {
            get
            {
                // Same lazy lookup as HUD, for the child top_sign.
                if (_Sign == null)
                {
                    if (transform.Find("top_sign") == null)
                    {
                        UnityEngine.Debug.LogError("这个机娘" + gameObject.name + "没有助战标识预制件");
                    }
                    else
                    {
                        _Sign = transform.Find("top_sign").gameObject;
                    }
                    
                   
                }
                return _Sign;
            }
        }
        


        #region Mono Message
        public void Start()
        {
            // ReadyFightScene_HeroGrid.OnDragStart also calls Start each time it reuses a pooled
            // model, so these lines put the countdown and the parked position back before each new
            // drag.
            mTimerTemp = mTimer;
            mV3Pos = new Vector3(-1000, 0, 0);
            mCollider = base.GetComponent<Collider>();
            
            // Everything is hidden first; the branches below switch back on only the markers that
            // apply.
            ClearHudAndSign();//清理生命值显示、助战标识显示
             
            if (isEnemy)
            {
                // Without an enabled collider, UICamera sends the enemy model no press or drag
                // events.
                mCollider.enabled = false;
            }


            // When battleType is 4, enemies show nothing, support heroes show the Sign, and own
            // heroes get full opacity plus a HUD whose bar reflects their stored HP.
            if (DataPool.shareFightData.readyFightModel.battleType == 4)
            {
                //如果是boss战
                if (isEnemy)
                {
                    return;
                }
                if (isFriend)//助战机娘
                {
                    //展示助战标识
                    Sign.gameObject.SetActive(true);
                } 
                else //真正的机娘
                {
                    
                    HUD.gameObject.SetActive(true);
                    SpriteRenderer[] spriteRenders = GetComponentsInChildren<SpriteRenderer>(); ;
                    if (spriteRenders != null && spriteRenders.Length >0)
                    {
                        for (int i = 0; i < spriteRenders.Length; i++)
                        {
                            var render = spriteRenders[i];
                            // Forces each child sprite to alpha 1 while keeping its colour.
                            render.color = new Color(render.color.r, render.color.g, render.color.b, 1);
                        }
                    }
                    

                    //血条-----------------------------------------
                    float curHeroHP = TowerModel.Instance.tower_getCurHpFromJson(heroInfo.dbId);
                    float curHeroMaxHP = DataPool.Instance.getHeroAttribute(heroInfo.dbId, true)[0]+ DataPool.Instance.getHeroEquipExternAttribute(heroInfo.dbId, true)[0];
                    // Fraction of health left, used as the bar's x scale. With 300 stored HP, a
                    // base max of 800 and an equipment bonus of 200, _rate is 300 / 1000 = 0.3.
                    float _rate = curHeroHP / curHeroMaxHP;
                    HUD.transform.Find("text").gameObject.SetActive(true);
                    HUD.transform.Find("text").localScale = new Vector3(_rate, 1, 1);
                    HUD.transform.Find("jian").gameObject.SetActive(false);
                    //-------------------------------------
                    //下降标识
                    if (TowerModel.Instance.isJoinTower(heroInfo.dbId) &&
                        !TowerModel.Instance.isJoinTower_ThenDead(heroInfo.dbId) &&
                        TowerModel.Instance.cur_Difficulty == TowerModel.Cur_Difficulty.nightmare)
                    {
                        // The jiangdi marker shows only for a hero that joined the tower, is not
                        // dead there, and is on nightmare difficulty; otherwise it is hidden.
                        HUD.transform.Find("jiangdi").gameObject.SetActive(true);


                        
                        // downValue is divided by 1000 and printed as a whole percentage with a
                        // leading minus. For example, 150 gives 0.15, which {0:0%} formats as 15%,
                        // shown as -15%.
                        float percent = (TowerModel.Instance.downValue(heroInfo.dbId) / 1000.0f);
                        UnityEngine.Debug.Log(" _rate  " + percent);
                        string downStr = string.Format("{0:0%}",percent);
                        HUD.transform.Find("jiangdi/value").gameObject.GetComponent<TextMesh>().text =  "-" + downStr;
                    }
                    else
                    {
                        HUD.transform.Find("jiangdi").gameObject.SetActive(false);
                    }
                }
            }


            // Boss-test setup: in the BossStart state the HUD is hidden and the sprites are made
            // opaque. Heroes whose heroId appears in specialSoulId then get the HUD back with its
            // own sprite off and only the jian child shown.
            if (DataPool.Instance.armyMgr.bossTestPanelData != null)
            {
                if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
                {
                    HUD.gameObject.SetActive(false);
                    SpriteRenderer[] spriteRenders = GetComponentsInChildren<SpriteRenderer>(); ;
                    if (spriteRenders != null && spriteRenders.Length > 0)
                    {
                        for (int i = 0; i < spriteRenders.Length; i++)
                        {
                            var render = spriteRenders[i];
                            render.color = new Color(render.color.r, render.color.g, render.color.b, 1);
                        }
                    }

                    for (int i = 0; i < DataPool.Instance.armyMgr.bossTestPanelData.specialSoulId.Count; i++)
                    {
                        // A model with no heroInfo stops the scan and keeps its HUD hidden.
                        if (heroInfo == null)
                        {
                            break;
                        }
                        if (heroInfo.heroId == DataPool.Instance.armyMgr.bossTestPanelData.specialSoulId[i])
                        {
                            HUD.gameObject.SetActive(true);
                            HUD.GetComponent<SpriteRenderer>().enabled = false;
                            HUD.transform.Find("jiangdi").gameObject.SetActive(false);
                            HUD.transform.Find("text").gameObject.SetActive(false);
                            HUD.transform.Find("jian").gameObject.SetActive(true);
                        }
                    }
                }
            }
        }
        #endregion

        #region 清理生命值（炮塔）或者助战标识（机娘）
        /// <summary>
        /// Hides the support marker and the HUD, checking for each child by name first so that the
        /// lazy properties are read only when their object exists. The top_hud branch also hides
        /// the HUD's jian, jiangdi and text children.
        /// </summary>
        public void ClearHudAndSign()
        {
            
            //清理助战标识
            if (transform.Find("top_sign") != null)
            {
                Sign.SetActive(false);
               
            }
            //清理血条
            if (transform.Find("top_hud") != null)
            {
                HUD.SetActive(false);
                HUD.transform.Find("jian").gameObject.SetActive(false);
                HUD.transform.Find("jiangdi").gameObject.SetActive(false);
                HUD.transform.Find("text").gameObject.SetActive(false);
            }
            //清理生命值
            if (transform.Find("topHUD_bg") != null)
            {
                HUD.SetActive(false);
            }
            
            
        } 
        #endregion

        /// <summary>
        /// Sets the sorting order on the Renderer of heroAnimGameObject; within the same sorting
        /// layer, higher values draw on top.
        /// </summary>
        public void SetLayerOrder(int order)
        {
            heroAnimGameObject.GetComponent<Renderer>().sortingOrder =order;
        }
        #region DragBox deletage
        /// <summary>
        /// Until the countdown runs out, mV3Pos keeps its parked value, so OnDragDropMove cannot
        /// bring the model under the pointer for the first 0.1 seconds after Start.
        /// </summary>
        public void Update()
        {
            mTimerTemp -= Time.deltaTime;
            if (mTimerTemp <= 0)
            {
                mV3Pos = UICamera.lastWorldPosition;
            }
        }

        /// <summary>
        /// OnDragStart, OnDrag and OnDragEnd are the messages UICamera sends to the dragged object;
        /// they forward to the virtual drag methods below.
        /// </summary>
        private void OnDragStart()
        {
                OnDragDropStart();
        }

        private void OnDrag(Vector2 delta)
        {
            OnDragDropMove(delta);
        }

        private void OnDragEnd()
        {
            OnDragDropRelease(UICamera.hoveredObject);

            // The click-or-drag flag returns to true 0.3 seconds after the drop. Until then,
            // ReadyFightScene_HeroGrid ignores press releases, so the end of a drag is not taken
            // as a tap.
            Invoke("SetIsClickOrDrag", 0.3f);
        }

        public void SetIsClickOrDrag()
        {
            DataPool.shareFightData.readyFightModel.isClickOrDragHero = true;
        }
        #endregion

        public virtual void OnDragDropStart()
        {
            // With the collider off, this model cannot be the hovered object, so
            // UICamera.hoveredObject at release is whatever lies beneath it, such as a ground
            // tile.
            if (mCollider != null)
                mCollider.enabled = false;

            // Plays the looping Draging animation while the model is held.
            heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
            heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Draging.ToString();

            // Detection stays on for the whole drag and is switched off again in
            // OnDragDropRelease.
            UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.Enable_KengWeiDetect();


            UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.HideMatrixJobText(dbId);

            
            uiCamera.enabled = false;
        }

        public virtual void OnDragDropMove(Vector2 delta)
        {
            // The delta is unused; the model jumps to the pointer's last world position captured
            // in Update.
            transform.position = mV3Pos;
        }

        public virtual void OnDragDropRelease(GameObject surface)
        {
            // Support heroes all go through DragDragFinishIfFriend, and others go by modelSource.
            // Any other source value places nothing but still restores the collider, detection and
            // camera.
            if (isFriend)
            {
                DragDragFinishIfFriend();
            }
            else
            {
                switch (modelSource)
                {
                    case ModelSource.fromUI:
                        DealDragFinishFromUI();
                        break;
                    case ModelSource.fromMatrix:
                        DealDragFinishFromMatrix();
                        break;
                    default:
                        break;
                }
            }

            
            if (mCollider != null)
                mCollider.enabled = true;
            UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.UnEnable_KengWeiDetect();
            uiCamera.enabled = true;

        }

        /// <summary>
        /// Tap counterpart of OnDragDropRelease. A tapped UI hero is placed automatically by
        /// DealPressFinishFromUI instead of at a hovered tile, while the other cases reuse the drag
        /// handlers. Unlike the release path, it does not switch detection off.
        /// </summary>
        public void OnPressFinish()
        {
            if (isFriend)
            {
                DragDragFinishIfFriend();
            }
            else
            {
                switch (modelSource)
                {
                    case ModelSource.fromUI:
                        DealPressFinishFromUI();
                        break;
                    case ModelSource.fromMatrix:
                        DealDragFinishFromMatrix();
                        break;
                    default:
                        break;
                }
            }
            if (mCollider != null)
                mCollider.enabled = true;
            uiCamera.enabled = true;
        }

        /// <summary>
        /// Moves a support hero within the matrix. An empty target receives it, an occupied target
        /// swaps with it, and its own cell is a no-op. A drop anywhere off a ground tile removes it
        /// from the matrix.
        /// </summary>
        public void DragDragFinishIfFriend()
        {
            PersistentModel model = DataPool.shareFightData.persistentData;

            // The parent's name carries the source cell after colons; a name such as prefix:1:2
            // gives sourceX 1 and sourceY 2.
            string[] sources = transform.parent.name.Split(':');
            int sourceX = int.Parse(sources[1]);
            int sourceY = int.Parse(sources[2]);

            GameObject surface = UICamera.hoveredObject;
            // Only hovered objects whose name starts with readyFight_heroGroundStand count as grid
            // tiles, and their names are split the same way to get the target cell.
            if (surface != null && surface.name.StartsWith("readyFight_heroGroundStand"))
            {
                string[] targets = surface.transform.name.Split(':');
                int tagetX = int.Parse(targets[1]);
                int tagetY = int.Parse(targets[2]);
               
                //如果目的坑位没人
                if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId == long.MinValue)
                {
                    //把原地的消除
                    model.ResetMarixUnit(sourceX, sourceY);
                    //再放回新的地方
                    model.SetMatrixUnit(tagetX, tagetY, dbId, FightModel.Instance.GetFriendSoulId(dbId).soulId, true);

                    //设置锁敌标识
                    if (selectHeroPanel != null && selectHeroPanel.isVisable)
                        selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[tagetX][tagetY]);

                }
                else
                {
                    //如果坑位中是自己   侧无视
                    if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId == dbId)
                    {
                        return;
                    }
                    //如果  不同 则是交换

                    long temId = model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId;
                    // The occupant's id, soul id and friend flag are read before both cells are
                    // reset and rewritten, so the displaced hero keeps its own values at the
                    // source cell.
                    int tempHeroId = model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].soulId;

                    bool tempIsFriend = model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].isFriend;//为坑位目标         
                    long tempDragDBId = dbId;

                  
                    model.ResetMarixUnit(tagetX, tagetY);
                    model.ResetMarixUnit(sourceX, sourceY);

                    // The dragged support hero is written back with isFriend true and the soul id
                    // from FightModel.GetFriendSoulId, not from heroInfo.
                    model.SetMatrixUnit(tagetX, tagetY, tempDragDBId, FightModel.Instance.GetFriendSoulId(tempDragDBId).soulId, true);
                    model.SetMatrixUnit(sourceX, sourceY, temId, tempHeroId, tempIsFriend);


                    //设置锁敌标识
                    if (selectHeroPanel != null && selectHeroPanel.isVisable)
                    {
                        // Both cells changed, so both lock-enemy markers are refreshed.
                        selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[tagetX][tagetY]);
                        selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[sourceX][sourceY]);
                    }

                }
            }
            else//如果不是拖到矩阵 则删除该机娘 相当于回到wait
            {               
                // Dropping off the grid only clears the cell; the support hero is not added to the
                // ready list, unlike in DealDragFinishFromMatrix.
                model.ResetMarixUnit(sourceX, sourceY);
                //设置锁敌标识
                if (selectHeroPanel != null && selectHeroPanel.isVisable)
                    selectHeroPanel.RemoveHeroLockEnemy(dbId);

            }
        }

        /// <summary>
        /// Puts the hero whose id is stored in modelData.curSoulDbId into the cell that the
        /// position lookup returns for this model's dbId; DealPressFinishFromUI stores that id
        /// before opening ChangeGirlPanel. The position list holds x then y, and an empty list or
        /// an empty cell changes nothing. A displaced non-support hero goes back to the ready list,
        /// and the incoming hero is removed from it.
        /// </summary>
        public void ReplaceHeroFormUI()
        {

            PersistentModel model = DataPool.shareFightData.persistentData;
            ReadyFightModel readyFightModel = DataPool.shareFightData.readyFightModel;

            List<int> oldindex = model.GetCurSoulDbIdMartixPosition(dbId);
            if (oldindex.Count > 0)
            {
                int sourceX = oldindex[0];
                int sourceY = oldindex[1];
                //如果原来的坑位中是空的 则直接放下
                if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(sourceX, sourceY)].dbId == long.MinValue)
                {

                }
                else
                {
                    //把原来的机娘顶替下来
                    if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(sourceX, sourceY)].isFriend==false)
                    {
                        readyFightModel.AddOneHero(model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(sourceX, sourceY)].dbId);
                    }

                    model.ResetMarixUnit(sourceX, sourceY);

                    long tempDBid = DataPool.shareFightData.persistentData.modelData.curSoulDbId;
                    // The incoming hero's heroId comes from the selected-hero collection indexed
                    // by its dbId.
                    int tempHeroId = DataPool.shareFightData.readyFightModel._curSelectHeroInfosList[tempDBid].heroId;
                    model.SetMatrixUnit(sourceX, sourceY, tempDBid, tempHeroId, false);
                    readyFightModel.RemoveOneHero(tempDBid);
                }
            }

        }

        /// <summary>
        /// Handles a tap on a list hero. The model goes back to the drag pool at once, then the
        /// hero goes into the first unlocked empty cell in leftMarixInts order. If the standing
        /// count is already at the limit for the player's level, the id is stored in curSoulDbId
        /// and ChangeGirlPanel opens instead; FightDebugMode skips this check. If every cell is
        /// locked or taken, nothing happens.
        /// </summary>
        public void DealPressFinishFromUI()
        {
            UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(this);
            PersistentModel model = DataPool.shareFightData.persistentData;
            ReadyFightModel readyFightModel = DataPool.shareFightData.readyFightModel;
            if ((!FixAppConst.FightDebugMode))
            {
                // Example: with 4 heroes standing and a limit of 4, 4 + 1 > 4, so the change panel
                // opens.
                if ((DataPool.shareFightData.persistentData.curStandSoulNum + 1) > Formula.GetCurSoulNumLimit(DataPool.Instance.roleInfo.level, Formula.CurSoulNumLimitType.getNum))
                {
                    DataPool.shareFightData.persistentData.modelData.curSoulDbId = dbId;
                    GameTools.OpenPanelID(PANEL_ID.ChangeGirlPanel);
                    return;
                }
            }

            for (int i = 0; i < leftMarixInts.Length; i++)
            {
                int X = leftMarixInts[i][0];
                int Y = leftMarixInts[i][1];
                //如果原来的坑位中是空的 则直接放下
                if (UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[X][Y].isLock)
                {

                }
                else if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(X, Y)].dbId == long.MinValue)
                {
                    Transform path = UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[X][Y].ground.transform;
                    // The ground effect restarts by zeroing its timer and toggling it off and on,
                    // so it plays from the start even when it was already active.
                    GameObject _fx = path.Find("dipanguang").gameObject;
                    if (_fx)
                    {
                        _fx.GetComponent<CFx_DestroyByTimer>().curTimer = 0;
                        _fx.SetActive(false);
                        _fx.SetActive(true);
                    }

                    // The music pool is set up lazily before the click sound is loaded and played.
                    if (CurLevelResPool.Instance.battelMusicPool == null)
                        CurLevelResPool.Instance.InitMusic();
                    var clip = CurLevelResPool.Instance.LoadMusicRes(musicType.other, "clicksound");
                    Audio.AudioManagerV2.Instance.PlaySound(clip);


                    model.SetMatrixUnit(X, Y, dbId, heroInfo.heroId, false);

                    //设置锁敌标识
                    if (selectHeroPanel != null && selectHeroPanel.isVisable)
                        selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[X][Y]);


                    // The placed hero leaves the ready list, and the return stops the scan after
                    // the first placement.
                    readyFightModel.RemoveOneHero(dbId);
                    return;
                }
            }
        }

        /// <summary>
        /// Drops a hero dragged out of the list onto the hovered tile. The drag model returns to
        /// the pool first, so a drop off the grid only discards it. An empty tile is refused when
        /// the standing count is at the level limit. An occupied tile loses its hero, who returns
        /// to the ready list unless it is a support hero.
        /// </summary>
        public void DealDragFinishFromUI()
        {
            UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(this);
            

            GameObject surface = UICamera.hoveredObject;
            if (surface != null && surface.name.StartsWith("readyFight_heroGroundStand"))
            {
                string[] targets = surface.transform.name.Split(':');
                int tagetX = int.Parse(targets[1]);
                int tagetY = int.Parse(targets[2]);


                PersistentModel model = DataPool.shareFightData.persistentData;
                ReadyFightModel readyFightModel = DataPool.shareFightData.readyFightModel;


                //如果原来的坑位中是空的 则直接放下
                if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId == long.MinValue)
                {
                    if ((!FixAppConst.FightDebugMode))
                    {
                        if ((DataPool.shareFightData.persistentData.curStandSoulNum + 1) > Formula.GetCurSoulNumLimit(DataPool.Instance.roleInfo.level, Formula.CurSoulNumLimitType.getNum))
                        {
                            // When the new total would exceed 6, tip 1080 is shown; otherwise tip
                            // 1054 is filled with the level needed for that total and the total
                            // itself. For example, 3 standing with a limit of 3 gives a total of
                            // 4, so the tip names the level at which 4 heroes are allowed.
                            int tempTotalNum = DataPool.shareFightData.persistentData.curStandSoulNum + 1;
                            if (tempTotalNum > 6)
                                GameTools.CreateTip(1080);//最多少女为6个
                            else
                                SceneMgr.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1054),
                                Formula.GetCurSoulNumLimit(tempTotalNum, Formula.CurSoulNumLimitType.getLevel).ToString(), tempTotalNum.ToString()), 0, false);
                            return;
                        }
                    } 
                }
                //如果不为空坑位 把原来的机娘顶替下来
                else
                {
                    if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].isFriend == false)
                    {
                        readyFightModel.AddOneHero(model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId);
                    }

                    //设置锁敌标识
                    if (selectHeroPanel != null && selectHeroPanel.isVisable)
                        selectHeroPanel.RemoveHeroLockEnemy(model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId);

                    // The occupant's lock-enemy marker is removed before the cell is reset, while
                    // its dbId can still be read.
                    model.ResetMarixUnit(tagetX, tagetY);
                }

                //需要判断原坑位是否是助战 如果是助战 需要删除助战数据  
                int[] _getIndex = null;
                // HasSameSoulId returns the {x, y} of a cell holding this heroId, or null when
                // none does. Only a support hero found there is removed, so a support copy of the
                // same hero is not left standing beside it.
                if ((_getIndex = model.HasSameSoulId(heroInfo.heroId))!=null)
                {
                   int removeX = _getIndex[0];
                   int removeY = _getIndex[1];
                   if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(removeX, removeY)].isFriend == true)
                   {
                       //设置锁敌标识
                       if (selectHeroPanel != null && selectHeroPanel.isVisable)
                           selectHeroPanel.RemoveHeroLockEnemy(model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(removeX, removeY)].dbId);

                       model.ResetMarixUnit(removeX, removeY);
                   }
                }


                if (CurLevelResPool.Instance.battelMusicPool == null)
                    CurLevelResPool.Instance.InitMusic();
                var clip = CurLevelResPool.Instance.LoadMusicRes(musicType.other, "clicksound");
                Audio.AudioManagerV2.Instance.PlaySound(clip);

                // Heroes placed from the list are written as non-support.
                model.SetMatrixUnit(tagetX, tagetY, dbId, heroInfo.heroId, false);

                //设置锁敌标识
                if (selectHeroPanel != null && selectHeroPanel.isVisable)
                    selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[tagetX][tagetY]);

                readyFightModel.RemoveOneHero(dbId);
            }
        }


        /// <summary>
        /// Moves a hero that already stands in the matrix, with the same empty-cell, swap, own-cell
        /// and off-grid rules as DragDragFinishIfFriend. It keeps heroInfo.heroId, carries each
        /// cell's friend flag along with its hero, and returns the hero to the ready list on an
        /// off-grid drop.
        /// </summary>
        public void DealDragFinishFromMatrix()
        {

            PersistentModel model = DataPool.shareFightData.persistentData;

            string[] sources = transform.parent.name.Split(':');
            int sourceX = int.Parse(sources[1]);
            int sourceY = int.Parse(sources[2]);

            GameObject surface = UICamera.hoveredObject;
            if (surface != null && surface.name.StartsWith("readyFight_heroGroundStand"))
            {

                string[] targets = surface.transform.name.Split(':');
                int tagetX = int.Parse(targets[1]);
                int tagetY = int.Parse(targets[2]);
                //如果目的坑位没人
                if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId == long.MinValue)
                {
                    //把原地的消除
                    model.ResetMarixUnit(sourceX, sourceY);
                    //再放回新的地方
                    model.SetMatrixUnit(tagetX, tagetY, dbId, heroInfo.heroId,false);

                    //设置锁敌标识
                    if(selectHeroPanel != null && selectHeroPanel.isVisable)
                        selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[tagetX][tagetY]);
                }
                else
                {
                    //如果坑位中是自己   侧无视
                    if (model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId == dbId)
                    {
                        return;
                    }
                    //如果  不同 则是交换

                    long temId = model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].dbId;
                    int tempHeroId = model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].soulId;
                    long tempDragDBId = dbId;

                    // tempIsFriend is the dragged hero's flag from the source cell and
                    // targetIsFriend is the occupant's; both are read before the resets and then
                    // swapped along with their heroes.
                    bool tempIsFriend = model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(sourceX, sourceY)].isFriend;//为坑位目标
                    bool targetIsFriend = model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(tagetX, tagetY)].isFriend;
                    model.ResetMarixUnit(tagetX, tagetY);
                    model.ResetMarixUnit(sourceX, sourceY);

                    model.SetMatrixUnit(tagetX, tagetY, tempDragDBId, heroInfo.heroId, tempIsFriend);
                    model.SetMatrixUnit(sourceX, sourceY, temId, tempHeroId, targetIsFriend);

                    //设置锁敌标识
                    if (selectHeroPanel != null && selectHeroPanel.isVisable)
                    {
                        selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[tagetX][tagetY]);
                        selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[sourceX][sourceY]);
                    }  
                   
                }
            }
            else//如果不是拖到矩阵 则删除该机娘 相当于回到wait
            {
                // The hero leaves the matrix and rejoins the ready list, using the id stored in
                // the source cell.
                DataPool.shareFightData.readyFightModel.AddOneHero(model.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(sourceX, sourceY)].dbId);
                model.ResetMarixUnit(sourceX, sourceY);

                //设置锁敌标识
                if (selectHeroPanel != null && selectHeroPanel.isVisable)
                    selectHeroPanel.RemoveHeroLockEnemy(dbId);

            }
        }

        /// <summary>
        /// fromUI marks a model taken from the hero list; fromMatrix marks one whose parent is a
        /// grid cell.
        /// </summary>
        public enum ModelSource
        {
            fromUI = 0,
            fromMatrix = 1,
        }
    }
}
