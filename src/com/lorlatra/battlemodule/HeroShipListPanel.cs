/*
 * A pre-battle panel that lists the heroes and mother ships ready for the fight. It switches
 * between a hero tab and a ship tab, filters heroes by troop type, and lets the player swap the
 * active mother ship. Awake builds both lists once from readyFightModel and persistentModel and
 * subscribes to two model signals, a server event and two camera messages; OnDestroy removes the
 * same five subscriptions. Start routes every button click into BtnClick, which dispatches on the
 * clicked GameObject's name. Most list changes end in the GridReSort coroutine, which updates the
 * empty-list tip, repositions the grid and then runs an optional callback at the end of the frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class HeroShipListPanel : MonoBehaviour
    {
        /// <summary>
        /// Reads through DataPool.shareFightData on every access, so type changes made here go
        /// straight into the shared fight model.
        /// </summary>
        public ReadyFightModel readyFightModel
        {
            get { return DataPool.shareFightData.readyFightModel; }
        }

        public PersistentModel persistentModel
        {
            get { return DataPool.shareFightData.persistentData; }
        }

        /// <summary>
        /// Set by addShipList to the grid of the active mother ship; ShowShipInfo, the repair
        /// response and the selectBtn case all read it.
        /// </summary>
        public ReadyFightScene_MotherShipGrid curSelectShip;

        //select state picture
        public GameObject heroIsSelect;
        public GameObject shipIsSelect;

        public GameObject heroBtn;
        public GameObject shipBtn;
        public GameObject flexibleBtn;
        public GameObject repairBtn;
        public GameObject chooseBtn;

        public GameObject jobTipView;
        public GameObject shipRepairView;

        //flexibleBtn state
        public UILabel flexibleBtnState;

        public UILabel jobDesLab;
        public UILabel labShipName;
        public UILabel labShipInfo;
        public UILabel labShipSkill;
        public GameObject jobInfoBg;

        //general btn
        public GameObject[] heroTypeBtnList;
        public GameObject[] heroTypeSelectPicList;


        //flexible view
        private bool _isStrength = true;
        public GameObject infoView;

        /// <summary>
        /// Holds one grid per hero, filled only by addHeroList; filtering toggles each grid's
        /// active state instead of destroying it.
        /// </summary>
        public List<ReadyFightScene_HeroGrid> heroGirds = new List<ReadyFightScene_HeroGrid>();
        public List<ReadyFightScene_MotherShipGrid> motherShips = new List<ReadyFightScene_MotherShipGrid>();
        public UIGrid heroGrid;
        public UIGrid shipGrid;
        public UIScrollView scroll;
        /// <summary>
        /// The setter raises strengthChangeSignal with the old and new value, and only when the
        /// value actually changes.
        /// </summary>
        public bool isStrength
        {
            get { return _isStrength; }
            set
            {
                if (isStrength != value)
                {
                    bool oldValue = _isStrength;
                    _isStrength = value;
                    if (strengthChangeSignal != null)
                        strengthChangeSignal(oldValue, _isStrength);
                }
            }
        }
        /// <summary>
        /// Indexed in parallel with heroTypeBtnList; HeroTypeBtnEnableByEvent activates the overlay
        /// at the same index as a disallowed type button.
        /// </summary>
        public GameObject[] btnDisEnable;
        public GameObject motherShipReplaceAnimate;

        //empty hero list
        public GameObject tipSoulAddType;
        public GameObject tipSoulEmpty;
        public UILabel labTipSoulEmpty;

        private GameObject HeroContent;
        private GameObject ShipContent;

        /// <summary>
        /// dbId of the ship that was active when addShipList last ran; selectBtn compares
        /// curSelectShip against it to skip a swap that would change nothing.
        /// </summary>
        private long defaultMotherShipDbId;

        public Action<bool, bool> strengthChangeSignal;
        /// <summary>
        /// The lists must exist before the last step, whose GridReSort callback broadcasts the
        /// hero-list-finished message once heroGrid has been repositioned.
        /// </summary>
        void Awake()
        {
            HeroContent = TransformHelper.FindChild(transform, "HeroContent");
            ShipContent = TransformHelper.FindChild(transform, "ShipContent");

            // These handlers keep heroGrid in step with heroes added to or removed from the model;
            // OnDestroy unsubscribes them so the model never calls a destroyed panel.
            readyFightModel.addHeroDataSignal += AddOneToSelectHeroList;
            readyFightModel.removeHeroDataSignal += RemoveOneFromSelectHeroList;

            GameMain.Instance.evt.AddListener((int)Protocal.SelfMothershipDownSrvEvent, response_RepairShipDurable);

            Messenger.AddListener(FixNotiConst.ReadyFight_startMoveCamera.ToString(), StartMoveCamera);
            Messenger.AddListener(FixNotiConst.ReadyFight_finishMoveCamera.ToString(), finishMoveCamera);

            // addShipList also fills the ship labels through ShowShipInfo; addHeroList spawns the
            // hero grids and applies the current type filter.
            addShipList();
            addHeroList();

            GameMain.Instance.StartCoroutine(GridReSort(heroGrid, OnLoadingFinished));
        }

        /// <summary>
        /// Runs after Awake, so both lists already exist when the buttons are wired and the hero
        /// tab is shown.
        /// </summary>
        void Start()
        {
            foreach (GameObject heroType in heroTypeBtnList)
            {
                UIEventListener.Get(heroType.gameObject).onClick += BtnClick;
            }

            UIEventListener.Get(heroBtn.gameObject).onClick += BtnClick;
            UIEventListener.Get(shipBtn.gameObject).onClick += BtnClick;
            UIEventListener.Get(flexibleBtn.gameObject).onClick += BtnClick;
            UIEventListener.Get(repairBtn).onClick += BtnClick;
            UIEventListener.Get(chooseBtn).onClick += BtnClick;


            // showHeroList returns at once if heroIsSelect is already active, so the tab layout is
            // only applied when the scene starts on another tab.
            showHeroList();

            infoView.SetActive(isStrength);


            SetflexibleState(isStrength);
            // The label text is chosen by isStrength; BtnClick and showHeroShipList repeat this
            // same choice whenever the flag changes.
            flexibleBtnState.text = (isStrength) ? GameTools.GetErrCodeText((int)ErrorId.qxqs) : GameTools.GetErrCodeText((int)ErrorId.qxjy);

            // The add-type tip stays visible only while the role level is below the client
            // constant with id 65.
            if (tipSoulAddType)
            {
                tipSoulAddType.SetActive(Singleton<RoleModel>.Instance.level < GameTools.GetConstForClientValue(65));
            }

            HeroTypeBtnEnableByEvent(heroTypeBtnList.ToList());
        }

        /// <summary>
        /// Sets only the from and to points of the flexible button's TweenPosition without playing
        /// it; each pair moves 10 units left on x, near -20 when collapsed and near -453 when
        /// expanded.
        /// </summary>
        private void SetflexibleState(bool toggle)
        {
            TweenPosition tween = flexibleBtn.GetComponent<TweenPosition>();

            if (!toggle)
            {
                tween.from = new Vector3(-20, 40.7f, 0);
                tween.to = new Vector3(-30, 40.7f, 0);
            }
            else
            {
                tween.from = new Vector3(-453, 40.7f, 0);
                tween.to = new Vector3(-463, 40.7f, 0);
            }
        }

        /// <summary>
        /// Applies only to hefuzhan battles. The loop starts at index 1, so the first button is
        /// never disabled. Each later index i is treated as a soul type id and checked against
        /// allowedSoulTypes. Example: with four buttons and allowed types {1, 3}, only
        /// btnDisEnable[2] is switched on. Overlays are only activated here, never hidden again.
        /// </summary>
        private void HeroTypeBtnEnableByEvent(List<GameObject> heroTypeBtns)
        {
            if (DataPool.shareFightData.readyFightModel.battleType != (int) com.torlebex.xxjn.proto.BattleType.hefuzhan)
            {
                return;
            }

            for (int i = 1; i < heroTypeBtns.Count; i++)
            {
                bool typeCanUse = DataPool.shareFightData.readyFightModel.allowedSoulTypes.Contains(i);
                if (!typeCanUse)
                {
                    btnDisEnable[i].SetActive(true);
                }
            }
        }

        /// <summary>
        /// Removes exactly the subscriptions Awake added; the button click handlers are left on the
        /// child objects.
        /// </summary>
        void OnDestroy()
        {
            readyFightModel.addHeroDataSignal -= AddOneToSelectHeroList;
            readyFightModel.removeHeroDataSignal -= RemoveOneFromSelectHeroList;
            GameMain.Instance.evt.RemoveListener((int)Protocal.SelfMothershipDownSrvEvent,
                response_RepairShipDurable);

            Messenger.RemoveListener(FixNotiConst.ReadyFight_startMoveCamera.ToString(), StartMoveCamera);
            Messenger.RemoveListener(FixNotiConst.ReadyFight_finishMoveCamera.ToString(), finishMoveCamera);
        }

        /// <summary>
        /// Builds a ModelData for each selected hero holding its power, level and quality, then
        /// spawns the grids in the resulting order. It appends to heroGirds without clearing it.
        /// </summary>
        public void addHeroList()
        {
            List<GameTools.ModelData> bigmonsterHeroList = new List<GameTools.ModelData>();
            List<GameTools.ModelData> least2BigMonsterHero = new List<GameTools.ModelData>(); 
            for (int i = 0; i < readyFightModel._curSelectHeroList.Count; i++)
            {
                GameTools.ModelData data = new GameTools.ModelData();
                data.id = readyFightModel._curSelectHeroList[i];
                data.power = Formula.GetSoulBattlePower(data.id);

				var ch = Singleton<DataPool>.Instance.herosDic [data.id];

				data.level = (int)ch.level;
				data.quality = (int)ch.quality;

				// In the BossStart state, heroes whose soulId appears in specialSoulId are split
				// out so they can be placed first.
				if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
                {
                    bool isFounded = false;
                    for (int j = 0;j < Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId.Count;j ++)
                    {
                        if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId[j] == ch.soulId)
                        {
                            least2BigMonsterHero.Add(data);
                            isFounded = true;
                            break;
                        }
                    }
                    if (!isFounded) bigmonsterHeroList.Add(data);
                }
                else
                {
                    bigmonsterHeroList.Add(data);
                }
            }
            // The ordinary heroes are sorted by GameTools.SoulOrder; the special ones keep their
            // model order and are not sorted.
            bigmonsterHeroList.Sort(GameTools.SoulOrder);
            // Example: selected heroes A, B and C with only B special give B followed by the
            // sorted A and C; outside BossStart all three are sorted together.
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                bigmonsterHeroList.InsertRange(0,least2BigMonsterHero);
            }

            for (int i = 0; i < bigmonsterHeroList.Count; i++)
            {
                long dbId = bigmonsterHeroList[i].id;
                ReadyFightScene_HeroGrid item = SpawnHeroIcon(heroGrid, dbId);
                heroGirds.Add(item);
            }

            showHeroListType();
        }

        /// <summary>
        /// Highlights the type picture whose index equals the integer value of
        /// readyFightModel.type, so heroTypeSelectPicList must follow the BingZhongType order.
        /// </summary>
        public void showHeroListType()
        {
            for (int i = 0; i < heroTypeSelectPicList.Length; i++)
            {
                if (readyFightModel.type.Equals((BingZhongType) i))
                    heroTypeSelectPicList[i].SetActive(true);
                else
                    heroTypeSelectPicList[i].SetActive(false);
            }

            foreach (ReadyFightScene_HeroGrid hero in heroGirds)
            {
                // A hero stays visible only if persistentModel does not report it as in battle and
                // the filter is ALL or matches its type.
                if ((!persistentModel.isInBattle(hero.dbId))
                    && (readyFightModel.type.Equals(BingZhongType.ALL) ||
                        readyFightModel.type.Equals((BingZhongType) hero.heroInfo.type)))
                    hero.gameObject.SetActive(true);
                else
                    hero.gameObject.SetActive(false);
            }

            //修改战斗之前选择兵种的界面布局
            if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.BossStart.ToString())
            {
                jobTipView.SetActive(true);
                labShipName.gameObject.SetActive(false);
                labShipInfo.gameObject.SetActive(false);
                labShipSkill.gameObject.SetActive(false);
                jobDesLab.gameObject.SetActive(true);
                if (readyFightModel.type.Equals(BingZhongType.ALL))
                {
                    jobDesLab.text = GameTools.GetErrCodeText((int) ErrorId.jsyqjx_nbslqjbzszd);
                }
                else
                {
                    Cfg_Job_Info jobInfo =
                        StaticDataPool.configJobInfopool.GetStateDataVoById(Convert.ToInt32(readyFightModel.type));
                    jobDesLab.text = jobInfo.des;
                }
            }

            // Repositions the grid and refreshes the empty tip against the visibility that was
            // just set.
            GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
        }

        //清空魂魄列表后显示兵种疑问
        public void ShowOrHideSoulEmptyTips()
        {
            if (shipIsSelect.activeSelf)
            {
                tipSoulEmpty.SetActive(false);
                return;
            }

            for (int j = 0; j < heroGrid.transform.childCount; j++)
            {
                Transform tf = heroGrid.transform.GetChild(j);
                if (tf.gameObject.activeSelf)
                {
                    tipSoulEmpty.SetActive(false);
                    return;
                }
            }

            // The switch runs on the value returned by HotFixTool.RenewEnum; a type with no case
            // shows the tip with whatever text the label already had.
            tipSoulEmpty.SetActive(true);
            switch (HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type))
            {
                case BingZhongType.ALL:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText((int)ErrorId.NoSoul);
                    break;
                case BingZhongType.DOU:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText((int) ErrorId.NoSoulTip,
                        GameTools.GetErrCodeText((int) ErrorId.hezi));
                    break;
                case BingZhongType.PAO:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText((int) ErrorId.NoSoulTip,
                        GameTools.GetErrCodeText((int) ErrorId.paoliu));
                    break;
                case BingZhongType.DUN:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText((int)ErrorId.NoSoulTip,
                        GameTools.GetErrCodeText((int) ErrorId.zhuangjia));
                    break;
                case BingZhongType.HU:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText((int) ErrorId.NoSoulTip,
                        GameTools.GetErrCodeText((int) ErrorId.duancheng));
                    break;
                case BingZhongType.ZHUANG:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText((int)ErrorId.NoSoulTip,
                        GameTools.GetErrCodeText((int) ErrorId.sheji));
                    break;
                case BingZhongType.ZHAO:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText((int)ErrorId.NoSoulTip,
                    GameTools.GetErrCodeText((int) ErrorId.juji));
                    break;
            }
        }

        /// <summary>
        /// Does nothing if the hero tab is already selected, so a repeated Girl click only resets
        /// the scroll. Otherwise it shows the hero content and hides the ship grid and the repair
        /// and choose buttons.
        /// </summary>
        public void showHeroList()
        {
            if (heroIsSelect.activeSelf)
                return;

            HeroContent.SetActive(true);
            ShipContent.SetActive(false);
            heroIsSelect.SetActive(true);
            shipIsSelect.SetActive(false);
            shipGrid.gameObject.SetActive(false);
            heroGrid.gameObject.SetActive(true);
            repairBtn.SetActive(false);
            chooseBtn.SetActive(false);

            //修改战斗之前选择兵种的界面布局
            if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.BossStart.ToString())
            {
                jobTipView.SetActive(true);
                labShipName.gameObject.SetActive(false);
                labShipInfo.gameObject.SetActive(false);
                labShipSkill.gameObject.SetActive(false);
                jobDesLab.gameObject.SetActive(true);
                if (HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type) == BingZhongType.ALL)
                {
                    jobDesLab.text = GameTools.GetErrCodeText((int) ErrorId.jsyqjx_nbslqjbzszd);
                }
                else
                {
                    Cfg_Job_Info jobInfo =
                        StaticDataPool.configJobInfopool.GetStateDataVoById((int)HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type));
                    jobDesLab.text = jobInfo.des;
                }
            }

            // Type buttons are hidden by showShipList, so they must be shown again whenever the
            // hero tab returns.
            for (int i = 0; i < heroTypeBtnList.Length; i++)
            {
                heroTypeBtnList[i].SetActive(true);
            }

            GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
        }

        /// <summary>
        /// Returns early if any of the three ship labels is missing (Unity's implicit bool on
        /// objects). It then fills them from the config of curSelectShip, or of the persisted
        /// mother ship if none is set.
        /// </summary>
        public void ShowShipInfo()
        {
            if (!(labShipName && labShipInfo) || !labShipSkill)
                return;

            labShipName.gameObject.SetActive(true);
            labShipInfo.gameObject.SetActive(true);
            labShipSkill.gameObject.SetActive(true);
            jobDesLab.gameObject.SetActive(false);

            Ship selectShip = null;
            if (curSelectShip == null)
                selectShip = Singleton<ShipMgr>.Instance.GetByDBID(persistentModel.modelData._curSelectMotherShip);
            else
                selectShip = Singleton<ShipMgr>.Instance.GetByDBID(curSelectShip.dbId);

            // Config texts hold a literal backslash-n, which is turned into a real line break.
            labShipName.text = selectShip.vo.name.Replace("\\n", "\n");
            labShipSkill.text = selectShip.vo.desc.Replace("\\n", "\n");
            labShipInfo.text = selectShip.vo.ship_info.Replace("\\n", "\n");
        }

        /// <summary>
        /// Rebuilds the ship grid from scratch. Destroy is deferred until the end of the frame, so
        /// the old children still sit under shipGrid during this call.
        /// </summary>
        public void addShipList()
        {
            ReadyFightScene_MotherShipGrid selectShip;
            foreach (Transform child in shipGrid.transform)
            {
                GameObject.Destroy(child.gameObject);
            }
            motherShips.Clear();


            // The active ship is spawned first, marked selected and in battle, with its change
            // button hidden.
            selectShip = SpawnMotherShipIcon(persistentModel.modelData._curSelectMotherShip);
            selectShip.isSelectPic.SetActive(true);
            selectShip.inBattle.SetActive(true);
            selectShip.changeBtn.SetActive(false);
            motherShips.Add(selectShip);

            // Rebuilding resets the selection to the active ship, so after a swap both
            // curSelectShip and defaultMotherShipDbId point at the new ship.
            curSelectShip = selectShip;

            defaultMotherShipDbId = curSelectShip.dbId;
            Singleton<ShipModel>.Instance.defaultShipDBid = persistentModel.modelData._curSelectMotherShip;



            for (int i = 0; i < readyFightModel._curSelectMotherShipList.Count; i++)
            {
                long motherShipDBID = readyFightModel._curSelectMotherShipList[i];

                UnityEngine.Debug.Log("---- silent ==== mothership dbid = " + motherShipDBID);
                // The active ship already has its grid, so it is skipped here to avoid a second
                // one.
                if (persistentModel.modelData._curSelectMotherShip == motherShipDBID)
                {
                    continue;
                }

                ReadyFightScene_MotherShipGrid item = SpawnMotherShipIcon(motherShipDBID);
                item.changeBtn.SetActive(false);
                item.isSelectPic.SetActive(false);
                item.inBattle.SetActive(false);
                motherShips.Add(item);
            }

            // Asks the UIGrid to reposition on its next update instead of right away.
            shipGrid.repositionNow = true;

            ShowShipInfo();
        }

        /// <summary>
        /// Returns at once if the ship tab is already selected. Otherwise it hides the hero content
        /// and type buttons and shows the repair and choose buttons.
        /// </summary>
        public void showShipList()
        {
            if (shipIsSelect.activeSelf)
                return;

            //修改战斗之前选择兵种的界面布局
            if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.BossStart.ToString())
                jobTipView.SetActive(false);

            HeroContent.SetActive(false);
            ShipContent.SetActive(true);
            heroIsSelect.SetActive(false);
            shipIsSelect.SetActive(true);
            shipGrid.gameObject.SetActive(true);
            heroGrid.gameObject.SetActive(false);
            repairBtn.SetActive(true);
            chooseBtn.SetActive(true);

            // Only the persisted mother ship is marked selected and stored as ShipModel's default;
            // every other ship gets setNotSelectState.
            foreach (ReadyFightScene_MotherShipGrid ship in motherShips)
            {
                if (ship.dbId == persistentModel.modelData._curSelectMotherShip)
                {
                    Singleton<ShipModel>.Instance.defaultShipDBid = ship.dbId;
                    ship.isSelectPic.SetActive(true);
                }
                else
                {
                    ship.setNotSelectState();
                }
            }

            for (int i = 0; i < heroTypeBtnList.Length; i++)
            {
                heroTypeBtnList[i].SetActive(false);
            }

            // Ship info is shown only after the grid has been repositioned and the frame has
            // ended.
            GameMain.Instance.StartCoroutine(GridReSort(shipGrid, () => { ShowShipInfo(); }));
        }

        /// <summary>
        /// Instantiates the ship prefab under shipGrid and names it as dbId, config id and name.
        /// ShipMgr must know the dbId, since its vo is read right away.
        /// </summary>
        public ReadyFightScene_MotherShipGrid SpawnMotherShipIcon(long dbId)
        {
            string ShipPath = DragItem.battlePrePath + "/" + DragItem.ReadyFightScene_MotherShipGrid;
            GameObject shipIcon = GameTools.AddChild(shipGrid.gameObject, ShipPath);
            UnityEngine.Debug.Log("生成母舰dbid为" + dbId + "的母舰头像");

            CfgShipVo shipVo = Singleton<ShipMgr>.Instance.GetByDBID(dbId).vo;
            shipIcon.name = dbId + " : " + shipVo.id + ":" + shipVo.name;

            ReadyFightScene_MotherShipGrid shipItem = shipIcon.GetComponent<ReadyFightScene_MotherShipGrid>();
            shipItem.dbId = dbId;
            // Gives the grid a back reference to this panel.
            shipItem.goHeroShipListPanel = this;

            return shipItem;
        }

        #region Silent:Hero

        /// <summary>
        /// Called through addHeroDataSignal. It only reactivates the grid already in heroGirds for
        /// that dbId, and only when the current filter is ALL or matches the hero's type; the grid
        /// must exist.
        /// </summary>
        public void AddOneToSelectHeroList(long dbId)
        {
            ReadyFightScene_HeroGrid opHero = heroGirds.Find(t => t.dbId == dbId);
            if (HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type) == BingZhongType.ALL || opHero.heroInfo.type == (int)(HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type)))
            {
                opHero.gameObject.SetActive(true);
                GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
            }
        }

        /// <summary>
        /// Called through removeHeroDataSignal. First throws InvalidOperationException if no grid
        /// has the dbId, so the hero must have been spawned by addHeroList.
        /// </summary>
        public void RemoveOneFromSelectHeroList(long dbId)
        {
            ReadyFightScene_HeroGrid opHero = heroGirds.Where(t => t.dbId == dbId).First();
            opHero.gameObject.SetActive(false);
            GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
        }

        /// <summary>
        /// Reads the hero's info from _curSelectHeroInfosList by dbId, spawns the prefab under the
        /// given grid at 0.7 scale and names it as dbId, hero id and name.
        /// </summary>
        public ReadyFightScene_HeroGrid SpawnHeroIcon(UIGrid skillsGrid, long dbId)
        {
            string SkillPath = DragItem.battlePrePath + "/" + DragItem.ReadyFightScene_HeroGrid;
            ReadyFightModel.HeroInfo info =
                DataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];

            GameObject skillIcon = GameTools.AddChild(skillsGrid.gameObject, SkillPath);
            skillIcon.transform.localScale = new Vector2(0.7f, 0.7f);
            skillIcon.name = dbId + " : " + info.heroId + " :  " + info.name;
            skillIcon.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
            skillIcon.GetComponent<UIDragScrollView>().enabled = true;

            HeroFramePanel skillPanel = skillIcon.GetComponent<HeroFramePanel>();

            // Defend battles use frame view Type2; every other battle type uses Type3.
            bool isWarMode = readyFightModel.battleType == (int)com.torlebex.xxjn.proto.BattleType.defend;
            if (isWarMode)
                skillPanel.SetViewType(HeroFramePanel.ViewType.Type2);
            else
                skillPanel.SetViewType(HeroFramePanel.ViewType.Type3);

            skillPanel.SetViewDate(info.soul);

            // The ReadyFightScene_HeroGrid is added at runtime, not taken from the prefab, and
            // carries the dbId and info used by filtering and the add and remove handlers.
            ReadyFightScene_HeroGrid skillDragDetector = skillIcon.AddComponent<ReadyFightScene_HeroGrid>();
            skillDragDetector.dbId = dbId;
            skillDragDetector.heroInfo = info;

            return skillDragDetector;
        }

        /// <summary>
        /// Runs on GameMain.Instance, so it keeps running even if this panel becomes inactive. The
        /// empty tip is checked before Reposition, using the active states set by the caller.
        /// </summary>
        System.Collections.IEnumerator GridReSort(UIGrid grid, Action callBack = null)
        {
            if (jobInfoBg)
                jobInfoBg.SetActive(true);

            ShowOrHideSoulEmptyTips();
            
            grid.Reposition();
            //等待直到grid重排布完成
            yield return new WaitForEndOfFrame();

            if (callBack != null)
            {
                callBack();
            }
        }

        #endregion

        #region 修复母舰相关


        /// <summary>
        /// Handles SelfMothershipDownSrvEvent: shows the repaired tip, refreshes the selected
        /// ship's grid and closes the repair view.
        /// </summary>
        void response_RepairShipDurable(object param)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int) ErrorId.maxDurableRepaired));
            curSelectShip.initView();
            shipRepairView.SetActive(false);
        }

        #endregion

        #region 进关事件回调
        /// <summary>
        /// Used as the callback of Awake's first GridReSort, so the broadcast comes after the hero
        /// grid has been laid out.
        /// </summary>
        public void OnLoadingFinished()
        {
            Messenger.Broadcast(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal.ToString());
        }
        #endregion

        /// <summary>
        /// Each of the seven type names changes readyFightModel.type only when it differs, then
        /// re-filters, resets the scroll and shows the job background. Example: clicking tuji while
        /// the type is already PAO does nothing.
        /// </summary>
        public void BtnClick(GameObject btn)
        {
            switch (btn.name)
            {
                case "all":
                    if (HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type) != BingZhongType.ALL)
                    {
                        readyFightModel.type = BingZhongType.ALL;
                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                            jobInfoBg.SetActive(true);
                    }
                    break;
                case "gedou":
                    if (!HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type).Equals(BingZhongType.DOU))
                    {
                        readyFightModel.type = BingZhongType.DOU;
                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                            jobInfoBg.SetActive(true);
                    }
                    break;
                case "tuji":
                    if (!HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type).Equals(BingZhongType.PAO))
                    {
                        readyFightModel.type = BingZhongType.PAO;
                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                            jobInfoBg.SetActive(true);
                    }
                    break;
                case "zhuangjia":
                    if (!HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type).Equals(BingZhongType.DUN))
                    {
                        readyFightModel.type = BingZhongType.DUN;
                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                            jobInfoBg.SetActive(true);
                    }
                    break;
                case "duancheng":
                    if (!HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type).Equals(BingZhongType.HU))
                    {
                        readyFightModel.type = BingZhongType.HU;
                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                            jobInfoBg.SetActive(true);
                    }
                    break;
                case "sheji":
                    if (!HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type).Equals(BingZhongType.ZHUANG))
                    {
                        readyFightModel.type = BingZhongType.ZHUANG;
                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                            jobInfoBg.SetActive(true);
                    }
                    break;
                case "juji":
                    if (!HotFixTool.RenewEnum<BingZhongType>(readyFightModel.type).Equals(BingZhongType.ZHAO))
                    {
                        readyFightModel.type = BingZhongType.ZHAO;
                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                            jobInfoBg.SetActive(true);
                    }
                    break;
                case "Girl":
                    showHeroList();
                    scroll.ResetPosition();
                    break;
                // The tip is hidden here because showShipList returns early, without calling
                // GridReSort, when the ship tab is already selected.
                case "Ship":
                    tipSoulEmpty.SetActive(false);
                    showShipList();
                    break;
                // The setter raises strengthChangeSignal. The hero grid is re-sorted only on the
                // hero tab, because the ship grid is not touched by this toggle.
                case "flexible":
                    isStrength = !isStrength;
                    infoView.SetActive(isStrength);

                    SetflexibleState(isStrength);
                    flexibleBtnState.text = (isStrength) ? GameTools.GetErrCodeText((int) ErrorId.qxqs) 
                        : GameTools.GetErrCodeText((int) ErrorId.qxjy);

                    //可切换
                    if (heroIsSelect.activeSelf)
                        GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
                    break;
                case "repairBtn":
                    shipRepairView.SetActive(true);
                    shipRepairView.GetComponent<ship_pari_view>().InitView();
                    break;
                // Skips a swap when the chosen ship is already the active one. A current ship is
                // reset first unless the field holds long.MinValue, then the new one is stored and
                // the grid rebuilt.
                case "selectBtn":
                    if (defaultMotherShipDbId == curSelectShip.dbId)
                        return;

                    if (persistentModel.modelData._curSelectMotherShip != long.MinValue)
                    {
                        persistentModel.ResetCurMotherShip();
                    }

                    persistentModel.SetCurMotherShip(curSelectShip.dbId);

                    addShipList();

                    // Turning the animation off and on again restarts it from the beginning each
                    // time a swap happens.
                    if (motherShipReplaceAnimate)
                    {
                        motherShipReplaceAnimate.SetActive(false);
                        motherShipReplaceAnimate.SetActive(true);
                    }

                    break;
                default:
                    break;
            }
        }

        #region ModuleInteraction

        /// <summary>
        /// Applies the same flag, view, tween and label update as the flexible button, but without
        /// re-sorting the hero grid.
        /// </summary>
        public void showHeroShipList(bool isShow)
        {
            isStrength = isShow;
            infoView.SetActive(isStrength);

            SetflexibleState(isStrength);
            flexibleBtnState.text = (isStrength) ? GameTools.GetErrCodeText((int) ErrorId.qxqs) : GameTools.GetErrCodeText((int) ErrorId.qxjy);
        }

        /// <summary>
        /// Collapses the panel while the camera moves; finishMoveCamera opens it again.
        /// </summary>
        public void StartMoveCamera()
        {
            showHeroShipList(false);
        }

        public void finishMoveCamera()
        {
            showHeroShipList(true);
        }
    }

    #endregion
}
