/*
 * Runs the battle HUD: HP bars, the fight countdown, the speed toggle, pause and quit, and pop-up
 * tips for enemy skills and killed heroes. Messenger events open the panel. The HP model's signals
 * feed ratios into leftHp and rightHp, whose setters fire the signals that redraw the sliders.
 * Each frame, OnUpdate runs the hook for the current SubState and then refreshes the countdown
 * from the shared vp_Timer handle. Buttons and the option pop-up drive SwitchState, which runs the
 * leave hook of the old state and then the enter hook of the new one.
 */
using System;
using System.Linq;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class FightControlPanel : PanelUnit
    {
        /// <summary>
        /// Shared by ShowPlayFight, which starts the fight timer on it, and timerShow, which reads
        /// the remaining time from it each frame.
        /// </summary>
        private vp_Timer.Handle handle = new vp_Timer.Handle();
        public SubState curState = SubState.normal;

        public optionPopWindow _optionPopWindow;

        /// <summary>
        /// Button roles depend on the order of basePanel.btns, so reordering that array in the
        /// prefab changes which object these return.
        /// </summary>
        public GameObject pause_btn { get { return basePanel.btns[1]; } }
        public GameObject add_speed_btn { get { return basePanel.btns[2]; } }

        public UILabel timerLablel { get { return basePanel.label[2]; } }

        public UISprite leftSlider { get { return basePanel.view[0].GetComponent<UISprite>(); } }
        public UILabel leftName { get { return basePanel.label[0]; } }

        public UISprite rightSlider { get { return basePanel.view[1].GetComponent<UISprite>(); } }
        public UILabel rightName { get { return basePanel.label[1]; } }
        public UILabel shipName { get { return basePanel.label[3]; } }

        public UITexture shipIcon
        {
            get
            {
                // Searched by path on every access, so a rename in the prefab hierarchy makes this
                // return nothing.
                return TransformHelper.FindChild<UITexture>(basePanel.transform, "compareWindow/Scroll View/shipIcon");
            }
        }

        public ShipBattlePanel shipBattlePanel
        {
            get { return basePanel.view[2].GetComponent<ShipBattlePanel>(); }
        }

        public enum SubState
        {
            normal,
            pause,
            end
        }

        public float _leftHp;
        public float _rightHp;

        /// <summary>
        /// Assigning fires leftHpChangeSignal with the new value, so the slider follows every
        /// write, even a write of the same value.
        /// </summary>
        public float leftHp
        {
            get { return _leftHp; }
            set
            {
                _leftHp = value;
                if (leftHpChangeSignal != null)
                    leftHpChangeSignal(_leftHp);
            }
        }

        public float rightHp
        {
            get { return _rightHp; }
            set
            {
                _rightHp = value;
                if (rightHpChangeSignal != null)
                    rightHpChangeSignal(_rightHp);
            }
        }
        public Action<float> leftHpChangeSignal;
        public Action<float> rightHpChangeSignal;
        /// <summary>
        /// Picks listeners by level-manager type: the battle guide only shows the panel on
        /// Fight_StartFight; other levels show it on Ship_StartFight and use Fight_StartFight to
        /// close the carrier results panel.
        /// </summary>
        public override void Init()
        {
            if (CurLevelManager.current is CurNewBattleGuideManager)
            {
                Messenger.AddListener(FixNotiConst.Fight_StartFight, Show);
            }
            else
            {
                Messenger.AddListener(NotiConst.Ship_StartFight, Show);
                Messenger.AddListener(NotiConst.show_shipFire_resoult, ShowShipFireResoultPanel);
                Messenger.AddListener(FixNotiConst.Fight_StartFight, HideShipFirePanel);
            }
        }

        /// <summary>
        /// Chooses which listeners to remove with the same type test as Init, so it must run while
        /// the same kind of level manager is current.
        /// </summary>
        public override void Release()
        {
            if (CurLevelManager.current is CurNewBattleGuideManager)
            {
                Messenger.RemoveListener(FixNotiConst.Fight_StartFight, Show);
            }
            else
            {
                Messenger.RemoveListener(NotiConst.Ship_StartFight, Show);
                Messenger.RemoveListener(NotiConst.show_shipFire_resoult, ShowShipFireResoultPanel);
                Messenger.RemoveListener(FixNotiConst.Fight_StartFight, HideShipFirePanel);
            }
        }
        public override void InitWidget()
        {
            // Every button in basePanel.btns routes to OnBtnClick, which dispatches on the
            // GameObject's name.
            _optionPopWindow = mRoot.transform.Find("optionPopWindow").GetComponent<optionPopWindow>();
            foreach (GameObject go in basePanel.btns)
            {
                UIEventListener.Get(go.gameObject).onClick = OnBtnClick;
            }
            SetShip();
        }

        private void SetShip()
        {
            UI2DSprite player_Ship = TransformHelper.FindChild<UI2DSprite>(basePanel.transform, "compareWindow/Sprite/player_Ship");
            UI2DSprite Enemy_Ship = TransformHelper.FindChild<UI2DSprite>(basePanel.transform, "compareWindow/Sprite/Enemy_Ship");

            // Ship sprites come from the ShipFightModel singleton by shipId; if a prefab fails to
            // load, that side keeps its current sprite.
            SpriteRenderer sr = HotResources.Load<SpriteRenderer>("FollowPack/" + Singleton<ShipFightModel>.Instance.letfShipData.shipId);
            if (sr != null)
                player_Ship.sprite2D = sr.sprite;

            sr = HotResources.Load<SpriteRenderer>("FollowPack/" + Singleton<ShipFightModel>.Instance.rightShipData.shipId);
            if (sr != null)
                Enemy_Ship.sprite2D = sr.sprite;

        }

        /// <summary>
        /// Hides buttons first during the guide fight state, then refreshes labels, speed button
        /// art and ship info.
        /// </summary>
        public override void OnEnable()
        {
            CloseBtnsNewBattleGuide();
            InitView();
        }
        public override void OnDisable()
        {
            shipIcon.mainTexture = null;
        }
        protected override void OnAddListener()
        {
            leftHpChangeSignal += On_leftHp_Changed;
            rightHpChangeSignal += On_rightHp_Changed;

            mDataPool.Instance.battleBothHpModel.frenshLeftSignal += OnLeftHpFresh;
            mDataPool.Instance.battleBothHpModel.frenshRightSignal += OnRightHpFresh;

            // Pushes the current HP straight away so the bars are right before the model's first
            // refresh signal arrives.
            OnLeftHpFresh(mDataPool.Instance.battleBothHpModel.leftCurHp,mDataPool.Instance.battleBothHpModel.leftAllHp);
            OnRightHpFresh(mDataPool.Instance.battleBothHpModel.rightCurHp,mDataPool.Instance.battleBothHpModel.rightAllHp);
        }
        protected override void OnRemoveListener()
        {
            leftHpChangeSignal -= On_leftHp_Changed;
            rightHpChangeSignal -= On_rightHp_Changed;

            mDataPool.Instance.battleBothHpModel.frenshLeftSignal -= OnLeftHpFresh;
            mDataPool.Instance.battleBothHpModel.frenshRightSignal -= OnRightHpFresh;

            // Leaving the panel always restores normal time scale and saves game data, whatever
            // speed the fight ran at.
            Time.timeScale = 1f;
            GameDataManager.Instance.Save();
        }

        #region 切换

        /// <summary>
        /// Entering the state you are already in is a no-op, so no hooks run twice. Otherwise the
        /// old state's leave hook runs before curState changes, so a hook can still read the old
        /// state.
        /// </summary>
        public void SwitchState(SubState newState)
        {
            if (curState == newState) return;
            switch (curState)
            {
                case SubState.normal:
                    {
                        on_leave_normal();
                        break;
                    }
                case SubState.pause:
                    {
                        on_leave_pause();
                        break;
                    }
                case SubState.end:
                    {
                        on_leave_end();
                        break;
                    }
            }
            curState = newState;
            switch (curState)
            {
                case SubState.normal:
                    {
                        on_before_normal();
                        break;
                    }
                case SubState.pause:
                    {
                        on_before_pause();
                        break;
                    }
                case SubState.end:
                    {
                        on_before_end();
                        break;
                    }
            }
        }
        #endregion

        //按钮事件
        public void OnBtnClick(GameObject btn)
        {

            CfgConstVo costVo;

            switch (btn.name)
            {
                case "add_speed_btn":
                    // Config constant 48 holds the player level needed for the speed toggle.
                    costVo = StaticDataPool.configConstPool.GetCfgConstVo(48);
                    if (Singleton<DataPool>.Instance.roleInfo.level >= costVo.value)
                    {
                        // Toggles only between one and two; any other rate falls through and keeps
                        // both the rate and the time scale as they are.
                        switch (GameDataManager.Instance.gameData.bSpeedRate)
                        {
                            case GameDataManager.SpeedRate.one:
                                GameDataManager.Instance.gameData.bSpeedRate = GameDataManager.SpeedRate.two;
                                Time.timeScale = FixSystemDataContant.gameTwoSpeed;
                                break;
                            case GameDataManager.SpeedRate.two:
                                GameDataManager.Instance.gameData.bSpeedRate = GameDataManager.SpeedRate.one;
                                Time.timeScale = FixSystemDataContant.gameOneSpeed;
                                break;

                        }
                        // The label shows the enum's numeric value after "X", not a fixed string.
                        string str = "X" + (int)GameDataManager.Instance.gameData.bSpeedRate;
                        add_speed_btn.GetComponent<UILabel>().text = str;
                    }
                    else
                    {
                        // Below the required level, shows error text 2101 with the required level
                        // put into it.
                        Singleton<SceneMgr>.Instance.CreateTip(
                        GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2101),
                        costVo.value.ToString()), 0, false);
                    }
                    break;
                case "stopB":
                    SwitchState(SubState.pause);
                    break;
                case "fanhuiB":
                    SwitchState(SubState.end);
                    break;
                case "Cancel":
                    // Only resets the label; bSpeedRate and Time.timeScale stay as they are.
                    add_speed_btn.GetComponent<UILabel>().text = "X1";
                    break;

            }
        }

        //血量事件
        public void OnLeftHpFresh(float curHp, float allHp)
        {
            // Stores a fraction for fillAmount: 300 of 1200 HP gives 0.25. Float division by an
            // allHp of 0 yields infinity or NaN rather than throwing.
            leftHp = curHp / allHp;
        }

        public void OnRightHpFresh(float curHp, float allHp)
        {
            rightHp = curHp / allHp;
        }

        //初始化界面
        public void InitView()
        {
            string str = "X" + (int)GameDataManager.Instance.gameData.bSpeedRate;
            add_speed_btn.GetComponent<UILabel>().text = str;
            CfgConstVo costVo = StaticDataPool.configConstPool.GetCfgConstVo(48);
            string imagePathChange = "in_game_battle_button_03";
            //等级不足 开放加速功能
            if (Singleton<DataPool>.Instance.roleInfo.level < costVo.value)
            {
                basePanel.view[3].gameObject.SetActive(true);
            }
            else
            {
                basePanel.view[3].gameObject.SetActive(false);
                imagePathChange = "in_game_battle_button_04";
            }
            var sprite = TransformHelper.FindChild<UISprite>(basePanel.transform, "buttomLeft2/add_speed_btn/Sprite");
            sprite.spriteName = imagePathChange;
            _optionPopWindow.gameObject.SetActive(false);

            leftName.text = Singleton<DataPool>.Instance.roleInfo.nickname;
            rightName.text = DataPool.shareFightData.readyFightModel.enemyName;

            // Looks up the mothership by the selected database id; the name and icon come from
            // that ship.
            Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(DataPool.shareFightData.persistentData.modelData._curSelectMotherShip);
            shipName.text = ship.vo.name;
            GameTools.ShowMotherShipPicIcon(shipIcon, ship.shipId);
        }
        private void On_leftHp_Changed(float leftHpRate)
        {
            leftSlider.fillAmount = leftHpRate;
        }
        private void On_rightHp_Changed(float rightHpRate)
        {
            rightSlider.fillAmount = rightHpRate;
        }

        /// <summary>
        /// Called every frame from OnUpdate. It writes the remaining seconds back into
        /// fightTimeLimit, truncated: 87.6 left stores 87. A later ShowPlayFight then starts from
        /// what is left.
        /// </summary>
        public void timerShow()
        {
            if (handle.Active)
            {
                DataPool.shareFightData.fightTimeLimit = (int)handle.DurationLeft;
                timerLablel.text = vp_TimeUtility.TimeToString(handle.DurationLeft, false, true, true, false, false, false, ':');
            }
        }
        /// <summary>
        /// Hides every button in basePanel.btns, with no state check.
        /// </summary>
        public void CloseNetBattleBtn()
        {
            foreach (GameObject go in basePanel.btns)
            {
                go.gameObject.SetActive(false);
            }
        }

        public void CloseBtnsNewBattleGuide()
        {
            // Acts only while the game state machine is in the guide's fight-start state; in any
            // other state the buttons stay as they are.
            if (Singleton<GameStateManager>.Instance.fsm.curStateName !=
                GameStateManager.LevelState.newBattleGuidefightStart.ToString())
                return;
            foreach (GameObject go in basePanel.btns)
            {
                go.SetActive(false);
            }
        }

        /// <summary>
        /// Static entry point: finds this panel in the current scene's panel table and forwards
        /// only when it is visible; otherwise the call is dropped.
        /// </summary>
        public static void HotFix_ShowEnemySoulSkill(string heroName, int heroID, string skillName, bool isShipSkill)
        {
            FightControlPanel i = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
            if (i != null && i.isVisable)
                i.ShowEnemySoulSkill(heroName, heroID, skillName, isShipSkill);
        }

        /// <summary>
        /// Closes the ship battle view before opening the carrier results panel and filling its
        /// data.
        /// </summary>
        public void ShowShipFireResoultPanel() {
            shipBattlePanel.gameObject.SetActive(false);
            PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.CarrierBattleResultsPanel);
            panel.mRoot.GetComponent<CarrierBattleResultsPanel>().InitData();
        }

        public void ShowPlayFight() {

            // Applies the saved speed before the fight starts, so the level starts at the player's
            // chosen rate.
            if (GameDataManager.Instance.gameData.bSpeedRate == GameDataManager.SpeedRate.one)
            {
                Time.timeScale = FixSystemDataContant.gameOneSpeed;
            }
            else
            {
                Time.timeScale = FixSystemDataContant.gameTwoSpeed;
            }
            CurLevelManager.current.SwitchState(CurLevelState.fightStart);

            // When fightTimeLimit seconds run out on the shared handle, the level is moved to
            // fightEnd with argument 0; quitting by hand passes 2 instead.
            vp_Timer.In(DataPool.shareFightData.fightTimeLimit, () =>
            {
                CurLevelManager.current.SwitchState(CurLevelState.fightEnd, 0);
            }, handle);
        }

        public void HideShipFirePanel() {
            GameTools.ClosePanelID(PANEL_ID.CarrierBattleResultsPanel);
        } 

        /// <summary>
        /// Uses the first inactive tip cell. When every cell is busy, cell 0 is reused: it is
        /// turned off and on again so its enable logic runs with the new data.
        /// </summary>
        public void ShowEnemySoulSkill(string invokerName, int invokerId, string skillName, bool isShipSkill = false)
        {

            foreach (GameObject go in basePanel.cell)
            {
                if (!go.activeSelf)
                {
                    go.GetComponent<SoulSkillTip>().invokerName = invokerName;
                    go.GetComponent<SoulSkillTip>().invokerId = invokerId;
                    go.GetComponent<SoulSkillTip>().skillName = skillName;
                    go.GetComponent<SoulSkillTip>().isShipSkill = isShipSkill;
                    go.SetActive(true);
                    return;
                }
            }
            basePanel.cell[0].SetActive(false);
            basePanel.cell[0].GetComponent<SoulSkillTip>().invokerName = invokerName;
            basePanel.cell[0].GetComponent<SoulSkillTip>().invokerId = invokerId;
            basePanel.cell[0].GetComponent<SoulSkillTip>().skillName = skillName;
            basePanel.cell[0].GetComponent<SoulSkillTip>().isShipSkill = isShipSkill;
            basePanel.cell[0].SetActive(true);
        }

        public static void HotFix_ShowSoulDeadTip(ConfigHeroVo heroVo, SideType sideType)
        {
            FightControlPanel i = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
            if (i != null && i.isVisable)
            {
                i.ShowSoulDeadTip(heroVo, sideType);
            }
            else
            {
                Debug.Log("当前场景 ： " + Singleton<SceneMgr>.Instance.current.sceneId);
            }
        }

        /// <summary>
        /// Keeps at most five death tips stacked: with five showing, the oldest is hidden and
        /// dropped from the list, the other four move up by their background height, and the new
        /// one is added below.
        /// </summary>
        public void ShowSoulDeadTip(ConfigHeroVo heroVo, SideType sideType)
        {
            // Without includeInactive, GetComponentsInChildren finds only tips on active objects.
            var soulDeadList = mRoot.transform.GetComponentsInChildren<SoulDeadTip>();
            var list = soulDeadList.ToList<SoulDeadTip>();
            if (list != null && list.Count > 0)
            {
                //判断当前消息是否过多了
                if (list.Count >= 5)
                {
                    list[0].Hide();
                    list.RemoveAt(0);
                }
                //文本向上偏移
                foreach (var item in list)
                {
                    item.transform.localPosition = new Vector3(item.transform.localPosition.x,
                        item.transform.localPosition.y + item.bg.height);
                }
            }
            GameObject go = GameTools.AddChildInitialize(mRoot.gameObject, "UI/DragItem/Battle/Iskilled_info");
            go.GetComponent<SoulDeadTip>().Create(heroVo, sideType);
        }

        /// <summary>
        /// Runs the state hook first, then the countdown, so the timer label updates in every
        /// state.
        /// </summary>
        public override void OnUpdate()
        {
            switch (curState)
            {
                case SubState.normal:
                    {
                        on_normal();
                        break;
                    }
                case SubState.pause:
                    {
                        on_pause();
                        break;
                    }
                case SubState.end:
                    {
                        on_end();
                        break;
                    }
            }
            timerShow();
        }

        #region normal

        public virtual void on_before_normal()
        {

        }
        public virtual void on_normal()
        {

        }
        public virtual void on_leave_normal()
        {

        }

        #endregion
        #region pause

        /// <summary>
        /// Pauses the level, opens the option pop-up and subscribes its buttons. on_leave_pause
        /// removes them, so entering pause again does not add duplicate handlers.
        /// </summary>
        public virtual void on_before_pause()
        {
            CurLevelManager.current.GlobalStop();
            _optionPopWindow.gameObject.SetActive(true);
            _optionPopWindow.useBtnSignal += OnUseBtnClick;
            _optionPopWindow.cancelBtnSignal += OnCancelBtnClick;
        }

        public virtual void on_pause()
        {

        }

        /// <summary>
        /// Resumes the level and closes the pop-up. Two-speed re-applies its time scale; any other
        /// rate is stored as one without setting the time scale here.
        /// </summary>
        public virtual void on_leave_pause()
        {
            CurLevelManager.current.GlobalResume();
            _optionPopWindow.useBtnSignal -= OnUseBtnClick;
            _optionPopWindow.cancelBtnSignal -= OnCancelBtnClick;
            _optionPopWindow.gameObject.SetActive(false);
            if (GameDataManager.Instance.gameData.bSpeedRate == GameDataManager.SpeedRate.two)
            {
                Time.timeScale = FixSystemDataContant.gameTwoSpeed;
            }
            else
            {
                GameDataManager.Instance.gameData.bSpeedRate = GameDataManager.SpeedRate.one;
            }
            string str = "X" + (int)GameDataManager.Instance.gameData.bSpeedRate;
            add_speed_btn.GetComponent<UILabel>().text = str;
        }

        public void OnUseBtnClick(GameObject btn)
        {
            // Confirming in the pop-up goes from pause to end, so on_leave_pause resumes the level
            // before on_before_end ends it.
            SwitchState(SubState.end);
        }

        public void OnCancelBtnClick(GameObject btn)
        {
            SwitchState(SubState.normal);
        }

        #endregion
        #region end

        /// <summary>
        /// Quitting by hand moves the level to fightEnd with argument 2; the timer in ShowPlayFight
        /// passes 0.
        /// </summary>
        public virtual void on_before_end()
        {
            CurLevelManager.current.SwitchState(CurLevelState.fightEnd, 2);
        }

        public virtual void on_end()
        {

        }

        public virtual void on_leave_end()
        {

        }
        #endregion
    }
}
