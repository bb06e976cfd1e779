/*
 * Drives the boss hero-selection screen, which shows boss health, boss name, morale, diamonds and
 * the player's soul count, and lets the player start a peek or a real fight against the boss.
 * Awake wires the buttons by child path. OnEnable subscribes to the persistent-data signals and
 * the Messenger boss events, and OnDisable removes the same handlers. UpdatePanel and
 * UpdateWorldbossUnitView push health into both the slider and armyMgr. ApkStart checks the
 * formation, then hands control to CurBossManager's fight state and sets the armyMgr flags that
 * the fight and CurBossManager.Update read.
 */
using Core;
using UnityEngine;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
    public class BossSelectHeroPanelV2 : MonoBehaviour
    {
        public UISlider bossHp;
        public UILabel labBossName;
        public UILabel labMySoulNum;
        public UILabel labMorale;
        public UILabel diamondLab;

        public UIButton btnTestFight;
        public UIButton btnFight;

        public GameObject[] goStarHeroIcon;

        public GameObject goFreePeek;
        public UILabel labFreePeekNum;
        /// <summary>
        /// Reads DataPool.shareFightData.persistentData on every access rather than caching it, and
        /// CurBossManager replaces that instance when it enters the ready or fight state.
        /// </summary>
        public PersistentModel persistentModel
        {
            get
            {
                return DataPool.shareFightData.persistentData;
            }
        }
        private void Awake()
        {
            // Once the selection panel exists, a pending EnterScence request type on armyMgr is
            // moved to UpdateScence; any other value is left alone.
            if (Singleton<DataPool>.Instance.armyMgr.mBossMainType == BossMainType.EnterScence)
            {
                Singleton<DataPool>.Instance.armyMgr.mBossMainType = BossMainType.UpdateScence;
            }
            // Both attack buttons start hidden, and SetShowAtkButton (called from OnEnable)
            // reveals the one that matches the current activity phase.
            btnTestFight.gameObject.SetActive(false);
            btnFight.gameObject.SetActive(false);
            TransformHelper.FindChild<UIButton>(transform, "bottomleft/labMorale/BtnMorale").onClick.Add(new EventDelegate(OnBtnMorale));
            TransformHelper.FindChild<UIButton>(transform, "bottomRight/spyOnBtn").onClick.Add(new EventDelegate(OnBtnSpyOn));
            TransformHelper.FindChild<UIButton>(transform, "bottomRight/startFightBtn").onClick.Add(new EventDelegate(OnStartFight));
            TransformHelper.FindChild<UIButton>(transform, "back_btn").onClick.Add(new EventDelegate(OnBtnExit));
            TransformHelper.FindChild<UIButton>(transform, "rule_btn").onClick.Add(new EventDelegate(OnBtnOpenBossRulePanel));
        }

        private void OnEnable()
        {
            if (persistentModel != null)
            {
                persistentModel.setMatrixUnitSignal += OnPersistSoulSet;
                persistentModel.reSetMatrixUnitSignal += OnPersitSoulReset;
            }
            Messenger.AddListener(NotiConst.BossUpdateFightPanel, UpdatePanel);
            Messenger.AddListener(NotiConst.BossFightStart, UpdatePanel);
            // Each enable also asks the server for boss state and time, and the BossWorldUnit
            // reply arrives through this handler.
            Messenger.AddListener<com.torlebex.xxjn.proto.WorldbossUnit>(NotiConst.BossWorldUnit, UpdateWorldbossUnitView);
            Core.GGameMsgProcess.GetInstance().SendBossStateAndTime();
            SetShowAtkButton();
        }

        void UpdateWorldbossUnitView(com.torlebex.xxjn.proto.WorldbossUnit wbn)
        {
            // A zero boss HP from the server leaves the slider and armyMgr untouched.
            if (wbn.bossHp == 0)
            {
                return;
            }
            else
            {
                // The slider fraction is current HP over armyMgr.fBossMaxHp, so 2500 of 10000
                // gives 0.25.
                bossHp.value = (float)(wbn.bossHp / Singleton<DataPool>.Instance.armyMgr.fBossMaxHp); 
                Debug.Log("boss剩余血量" + wbn.bossHp + "boss最大血量" + Singleton<DataPool>.Instance.armyMgr.fBossMaxHp + "bosshp.value = "+ bossHp.value);
            }
            // armyMgr receives the fraction scaled by 1000, so 0.25 becomes 250.
            Singleton<DataPool>.Instance.armyMgr.UpdateBossHpState(bossHp.value * 1000);
        }

        /// <summary>
        /// Only the BossPrepare and BossBattle phases change the buttons; in any other phase they
        /// keep their previous visibility. CurBossManager.UpdateState also calls this method when
        /// the server switches to BossBattle.
        /// </summary>
        public void SetShowAtkButton()
        {
            if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossPrepare )
            {
                btnTestFight.gameObject.SetActive(true);
                btnFight.gameObject.SetActive(false);
                goFreePeek.SetActive(true);
                // In the prepare phase the free-peek counter is shown with the remaining count
                // from bossTestPanelData.
                labFreePeekNum.text = Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.freePeekNum.ToString();
            }
            if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle)
            {
                btnTestFight.gameObject.SetActive(false);
                btnFight.gameObject.SetActive(true);
                goFreePeek.SetActive(false);
            }
        }

        void Start()
        {
            SetShowDiamondLab();
        }


        private void OnDisable()
        {
            if (persistentModel != null)
            {
                persistentModel.setMatrixUnitSignal -= OnPersistSoulSet;
                persistentModel.reSetMatrixUnitSignal -= OnPersitSoulReset;
            }
            Messenger.RemoveListener(NotiConst.BossFightStart, UpdatePanel);
            Messenger.RemoveListener(NotiConst.BossUpdateFightPanel, UpdatePanel);
            Messenger.RemoveListener<com.torlebex.xxjn.proto.WorldbossUnit>(NotiConst.BossWorldUnit, UpdateWorldbossUnitView);

        }

        /// <summary>
        /// The real attack goes through the same checks and state switch as a peek, and differs
        /// only in the PeekType stored on armyMgr.
        /// </summary>
        public void OnStartFight()
        {
                ApkStart(PeekType.PkBoss);
        }

        public void OnBtnSpyOn()
        {
            // Peeks need a positive free-peek count; this method does not decrement it.
            if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.freePeekNum > 0)
            {
                ApkStart(PeekType.PeekBoss);
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1067), 0, false);
            }
        }

        public void OnBtnOpenBossRulePanel()
        {
             GameTools.OpenPanelID(PANEL_ID.BossRulePanel, null);
        }

        public void OnBtnExit()
        {
            GGameMsgProcess.GetInstance().SendBossExitMessage();
        }

        public void OnBtnMorale()
        {
            GameTools.OpenPanelID(PANEL_ID.BossBuyMoralePanel, null);
        }

        /// <summary>
        /// Two guards run before the state switch: an empty formation gives one tip, and a
        /// formation at its limit gives another. Only when both pass does it switch
        /// CurBossManager.current into fight, which closes this panel and opens BossFightPanelV2.
        /// BStartBossRetention set here is what lets CurBossManager.Update open the lottery panel
        /// once the retention condition holds.
        /// </summary>
        void ApkStart(PeekType type)
        {
            if (persistentModel.isMatrixZero())
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1053), 0, false);
                return;
            }
            if (persistentModel.isReachLimit())
            {
                // The limit tip refers to the next soul count: with 3 souls standing, tn is 4 and
                // the message gets the limit for 4 souls and the number 4. Past 6, a different
                // fixed tip is used instead.
                int tn = DataPool.shareFightData.persistentData.curStandSoulNum + 1;
                if (tn > 6)
                   GameTools.CreateTip(1080);
                else
                Singleton<SceneMgr>.Instance.CreateTip(
                    GameTools.GetReplaceStriing(
                        GameTools.GetErrCodeText(1054), new string[] { Formula.GetCurSoulNumLimit(tn, Formula.CurSoulNumLimitType.SoulNum).ToString(), tn.ToString() }
                        ), 0, false);
                return;
            }
            CurBossManager.current.SwitchState(BossCurLevelState.fight);
                Singleton<DataPool>.Instance.armyMgr.myPeekType = type;
                Singleton<DataPool>.Instance.armyMgr.BHeroPkBoss = true;
                Singleton<DataPool>.Instance.armyMgr.BStartBossRetention = true;
        }

        /// <summary>
        /// Runs on both BossUpdateFightPanel and BossFightStart, and refreshes health, morale, boss
        /// name, soul count and the featured hero icons.
        /// </summary>
        void UpdatePanel()
        {
            bossHp.value = (float)(Singleton<DataPool>.Instance.armyMgr.fBossCurHp / Singleton<DataPool>.Instance.armyMgr.fBossMaxHp);
            Singleton<DataPool>.Instance.armyMgr.UpdateBossHpState(bossHp.value * 1000);
            SetShowMoraleLab();
            InitView();
            // goStarHeroIcon must hold at least as many entries as specialSoulId, because the icon
            // index follows the list index; icons past the list length are not hidden here.
            for (int i = 0; i < Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId.Count; i++)
            {
                ConfigHeroVo tHero = StaticDataPool.configHeroPool.GetConfigHeroVo(Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId[i]);
                goStarHeroIcon[i].GetComponent<UIDragScrollView>().gameObject.SetActive(true);
                HeroFramePanel pHeroFrame = goStarHeroIcon[i].GetComponent<HeroFramePanel>();
                pHeroFrame.SetViewType(HeroFramePanel.ViewType.Type1);
                pHeroFrame.SetViewDate(tHero.id);
            }
        }

        public void SetShowDiamondLab()
        {
            diamondLab.text = Singleton<DataPool>.Instance.roleInfo.diamond.ToString();
        }

        public void SetShowMoraleLab()
        {
            labMorale.text = Singleton<DataPool>.Instance.armyMgr.nMorale.ToString();
        }

        public void InitView()
        {
            WorldBossDetailVo vo = StaticDataPool.staticWorldBossDetailVoPool.GetVoData(Singleton<DataPool>.Instance.armyMgr.idBossDay);
            labBossName.text = vo.boss_name;
            // The handler ignores its arguments, so zeros are passed just to refresh the soul
            // count label.
            OnPersistSoulSet(0, 0, 0);
        }


        /// <summary>
        /// The label shows standing souls over the level-based limit, for example "3/5"; the signal
        /// arguments are unused.
        /// </summary>
        public void OnPersistSoulSet(int a, int b, long c)
        {
            labMySoulNum.text = FixTool.GetArrStringToString(
                            new string[] { DataPool.shareFightData.persistentData.curStandSoulNum.ToString(), "/", Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.Level).ToString() });
        }
        /// <summary>
        /// Same text as OnPersistSoulSet; this overload matches the reset signal's two-argument
        /// shape.
        /// </summary>
        public void OnPersitSoulReset(int a, int b)
        {
            labMySoulNum.text = FixTool.GetArrStringToString(
                new string[] { DataPool.shareFightData.persistentData.curStandSoulNum.ToString(), "/", Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.Level).ToString() });
        }
    }
}
