/*
 * Runs the post-battle result flow. Init registers the result panels, and InitScene waits 2
 * seconds before sending a request. For forces-war battles that is the forces-war message;
 * otherwise it is the battle-finish request built from the live armies. InitScene also listens for
 * event 2062. The response callback stores vo and isWin, then opens the arena panel or the lose
 * panel; for a win it may first run story dialogs, a plot animation and a chapter-unlock animation
 * before ShowWinPanel. The fields vo, listDialogVo, dialIndex, isChapterCompleted and isAotuPlay
 * carry state across these steps, and vo must be set before ShowWinPanel runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using com.torlebex.xxjn.proto;
using Core;

namespace com.lorlatra.battlemodule
{
    public class EndScene : BaseScene
    {
        public const float fShowSoulBaoYiTime = 3.0f;
        public const float fShowChapterPanelTime = 5.0f;

        public BattleFinishResponse vo;
        public bool isWin;

        public PanelUnit curPanel;
        GameObject battleDialogPanel = null;
        List<CfgStoryDialogVo> listDialogVo;
        int dialIndex = 0;
        bool isChapterCompleted = false;   // 当前章节是否通关
        bool isAotuPlay = true;            // 是否自动播放 章节胜利 弹框
        /// <summary>
        /// Registers each result screen as a non-resident panel bound to this scene and keyed by
        /// PANEL_ID, so GameTools.OpenPanelID and ClosePanelID can find it later.
        /// </summary>
        public override void Init(SceneId sceneId, params object[] sceneArgs)
        {
            base.Init(sceneId, sceneArgs);
            Debug.Log("-- dev --  2  战斗切换界面 报错 问题 ， 此位置是战斗结束 切换到结算场景 位置 --");
            PanelUnit win = new WinPanel()
            {
                panelId = PANEL_ID.WinPanel,
                mResPath = UI.WinPanel,
                mResident = false,
                mRoot = null,
                sceneId = this.sceneId,
                sceneObj = this
            };
            panels.Add(PANEL_ID.WinPanel, win);

            PanelUnit lose = new LosePanel()
            {
                panelId = PANEL_ID.LosePanel,
                mResPath = UI.LosePanel,
                mResident = false,
                mRoot = null,
                sceneId = this.sceneId,
                sceneObj = this
            };
            panels.Add(PANEL_ID.LosePanel, lose);

            PanelUnit WinLiHui = new WinLihuiPanel()
            {
                panelId = PANEL_ID.WinLihuiPanel,
                mResPath = UI.WinLihuiPanel,
                mResident = false,
                mRoot = null,
                sceneId = this.sceneId,
                sceneObj = this
            };
            panels.Add(PANEL_ID.WinLihuiPanel, WinLiHui);


            PanelUnit MilitaryWinPanel = new PanelUnit()
            {
                panelId = PANEL_ID.MilitaryWinPanel,
                mResPath = UI.MilitaryWinPanel,
                mResident = false,
                mRoot = null,
                sceneId = this.sceneId,
                sceneObj = this
            };
            panels.Add(PANEL_ID.MilitaryWinPanel, MilitaryWinPanel);

            PanelUnit TowerWinPanel = new PanelUnit()
            {
                panelId = PANEL_ID.TowerWinPanel,
                mResPath = UI.TowerWinPanel,
                mResident = false,
                mRoot = null,
                sceneId = this.sceneId,
                sceneObj = this
            };
            panels.Add(PANEL_ID.TowerWinPanel, TowerWinPanel);

            PanelUnit ArenaWinPanel = new JingjiWinPanel()
            {
                panelId = PANEL_ID.ArenaWinPanel,
                mResPath = UI.ArenaWinPanel,
                mResident = false,
                mRoot = null,
                sceneId = this.sceneId,
                sceneObj = this
            };
            panels.Add(PANEL_ID.ArenaWinPanel, ArenaWinPanel);


        }
        public override void InitScene()
        {
            var dataFightModel = DataPool.shareFightData.readyFightModel;
            // A locally driven battle stops here, so no request is sent, no listener is added and
            // this scene opens no result panel.
            if (dataFightModel.isDriverByLocal)
                return;

            // Records the energy before the result arrives; JingjiWinPanel later passes this value
            // and the current energy to the role level-up tip.
            DataPool.shareFightData.readyFightModel.initEnergy = Singleton<RoleModel>.Instance.energy;

            //战斗前能量
            GameMain.Instance.evt.AddListener(2062, Response_BattleFinish_CallBack);

            //请求战斗结果
            bool isForcesWar = (DataPool.shareFightData.readyFightModel.battleType == (int)BattleType.BATTLE_FORCES_WAR);
            // Invoke finds the method by its string name, so renaming BattleFinish or
            // SendForcesWarBattleFinish silently stops the request.
            if (isForcesWar)
                Invoke("SendForcesWarBattleFinish", 2f);
            else
            {
                Invoke("BattleFinish", 2f);
            }
        }

        public void Response_BattleFinish_CallBack(object arg)
        {
            // Removing the listener first makes the result flow run once per InitScene.
            GameMain.Instance.evt.RemoveListener(2062, Response_BattleFinish_CallBack);

            vo = (BattleFinishResponse)NetworkManager.Instance.Parse<BattleFinishResponse>(arg);

            // Only a win value of 1 counts as a win; any other value takes the loss branch.
            isWin = vo.win == 1;

            //显示胜利失败面板
            if (vo.type == BattleType.BATTLE_ARENA)       // 竞技场胜利、失败 统一弹出 界面
            {
                // Arena wins and losses share one panel; the callback hands it isWin and the
                // reward.
                curPanel = GameTools.OpenPanelID(PANEL_ID.ArenaWinPanel, (panel) =>
                    {
                        ((panel as JingjiWinPanel)).isWin = isWin;
                        ((panel as JingjiWinPanel)).reward = vo.reward;

                    });
            }
            else                                          // 非竞技场
            {
                if (isWin)
                {
                    // 战斗结束
                    List<CfgStoryDialogVo> list1 = StaticDataPool.configStoryDialogPool.GetListVoBySceneIdAndResponseType(DataPool.shareFightData.readyFightModel.ectype_ectypeId, DialResponseType.dialResponseBattleEnd);
                    var list2 = StaticDataPool.configStoryDialogPool.GetListVoBySceneIdAndResponseType(DataPool.shareFightData.readyFightModel.ectype_ectypeId, DialResponseType.dialResponseBattleBoss);
                    // Chapter completion is inferred from the dialog config: it is true only when
                    // the copy has no battle-end dialogs but does have boss dialogs. Example: 0
                    // battle-end and 3 boss entries gives true and plays the boss list; 2
                    // battle-end entries gives false and plays those; both empty gives false and
                    // an empty list.
                    isChapterCompleted = (list1 == null || list1.Count <= 0) && (list2 != null && list2.Count > 0);
                    listDialogVo = (!isChapterCompleted) ? list1 : list2;
                    // Dialogs play only when there is at least one entry and nStar is 0. Otherwise
                    // the win panel opens at once, which also skips the chapter-unlock animation
                    // even when isChapterCompleted is true.
                    if (listDialogVo != null && listDialogVo.Count > 0 && CurLevelManager.current.nStar == 0)
                    {
                        listDialogVo.Sort(SortDialogById);

                        AddBattleTipPanel();
                    }
                    else
                        ShowWinPanel();

                }
                else
                {
                    curPanel = GameTools.OpenPanelID(PANEL_ID.LosePanel, null);
                }


            }


        }
        public void BattleFinish()
        {
            BattleFinishRequestPacket battleFinish = new BattleFinishRequestPacket();
            battleFinish.data = getFinishRequest();
            GameMain.Instance.Send(battleFinish);


        }
        // 联盟战 战斗 结束 发送协议到 server
        public void SendForcesWarBattleFinish()
        {
            GGameMsgProcess.GetInstance().SendForcesWarBattleFinishMessage();
        }

        public int SortDialogById(CfgStoryDialogVo vL, CfgStoryDialogVo vR)
        {
            if (vL.id > vR.id) return 1;
            if (vL.id == vR.id) return 0;
            return -1;
        }
        /// <summary>
        /// Shows one dialog entry per call by instantiating the dialog prefab under the current
        /// scene object, showing listDialogVo[dialIndex] and advancing dialIndex. While entries
        /// remain, a click stores its bool into isAotuPlay, which the next entry receives, and
        /// calls this method again. The last entry's click, or skip on any entry, goes to
        /// PlayPlotOver with that entry's scence_id. Example: with 3 entries, clicks show indexes
        /// 0, 1 and 2, and the third click ends the chain.
        /// </summary>
        public void AddBattleTipPanel()
        {
            string resPath = FixTool.GetArrStringToString(new string[] { UI.systemPanelPath, "/" + UI.BatteleDialogPanel });
            battleDialogPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, resPath);
            var panelBattleDialog = battleDialogPanel.GetComponent<BattleBossDiaglo>();

            var dialVo = listDialogVo[dialIndex++];
            var list = StaticDataPool.configHeroPool.GetList();
            panelBattleDialog.SetContent(dialVo, isAotuPlay);
            if (dialIndex < listDialogVo.Count)
                panelBattleDialog.clickSignal += b =>
                {
                    isAotuPlay = b;
                    AddBattleTipPanel();
                };
            else
                panelBattleDialog.clickSignal += b =>
                {
                    PlayPlotOver(dialVo.scence_id);
                };
            panelBattleDialog.skipDialog = () =>
            {
                PlayPlotOver(dialVo.scence_id);
            };
        }

        /// <summary>
        /// 播放剧情动画
        /// </summary>
        /// <param name="pointId"></param>
        private void PlayPlotOver(int pointId)
        {
            // A missing config row or a prewarPlot of 0 means no plot, so the flow goes straight
            // to ShowSoulBaoYi.
            ConfigEctypePlotVo currData = StaticDataPool.configEctypePlotPool.GetConfigEctypePlotVo(pointId);
            if (currData == null || currData.prewarPlot == 0)
                ShowSoulBaoYi();
            else
            {
                PlayPlotAnimation(currData.prewarPlot);
            }
        }

        private void PlayPlotAnimation(int eventId)
        {
            // 播放剧情动画
            var currData = StaticDataPool.configPlotAnimationPool.GetMedicalQuestionVo(eventId);

            // Shared by both closures. The completion callback sets it and restores the 2DUI root,
            // while the action delayed by 0.02 seconds hides that root only if the plot has not
            // already finished.
            bool isFinish = false;
            GameObject uiGo = GameObject.Find("2DUI");
            PlotNodeManager.Instance.Play(currData.heroId.ToString(), currData.plotId, () =>
            {
                isFinish = true;
                if (uiGo != null)
                    uiGo.SetActive(true);
                ShowSoulBaoYi();
            });
            //遮盖UI

            Action action = () =>
            {
                if (!isFinish)
                {
                    if (uiGo != null)
                        uiGo.SetActive(false);
                }
            };
            EnumCoroutine.Instance.DelayAction(action, 0.02f);
        }

        /// <summary>
        /// 显示 解锁章节动画
        /// </summary>
        public void ShowChapterAnim()
        {
            // The copy's static data supplies chapter_id; when the data or the UnLockChapterPanel
            // component is missing, the panel is still shown without content.
            var data = StaticDataPool.staticEctypePool.GetVoData(DataPool.shareFightData.readyFightModel.ectype_ectypeId);

            string resPath = FixTool.GetArrStringToString(new string[] { UI.systemCommonPanelPath, "/" + UI.UnLockChapterPanel });
            goUnLockChapterPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, resPath);
            var script = goUnLockChapterPanel.GetComponent<UnLockChapterPanel>();
            if (script && data != null)
                script.SetContent(data.chapter_id.ToString());

            // Invoke calls HideChapterAnim by name after fShowChapterPanelTime seconds; it
            // destroys goUnLockChapterPanel, so that field must still hold the panel created here.
            Invoke("HideChapterAnim", fShowChapterPanelTime);
        }
        /// <summary>
        /// 隐藏 解锁章节动画
        /// </summary>
        public void HideChapterAnim()
        {
            GameObject.Destroy(goUnLockChapterPanel);
            ShowWinPanel();
        }
        GameObject goUnLockChapterPanel = null;

        private void ShowSoulBaoYi()
        {
            // Completed chapters show the unlock animation first, which leads on to ShowWinPanel;
            // otherwise the win panel opens after 0.1 seconds.
            if (isChapterCompleted )
                Invoke("ShowChapterAnim", 0.1f);
            else
                Invoke("ShowWinPanel", 0.1f);
        }

        private void ShowWinPanel()
        {
            GameTools.ClosePanelID(PANEL_ID.WinLihuiPanel);
            UILiHuiManager.Instance.RemoveCurShowUnit();
            Messenger.Broadcast(NotiConst.system_task_battle_finish);

            // Reads vo, so this must only run after the response is parsed. Tower battles get
            // TowerWinPanel with no reward data; every other type gets WinPanel with the reward
            // and the type.
            if (vo.type == BattleType.BATTLE_TOWER)
            {
                curPanel = GameTools.OpenPanelID(PANEL_ID.TowerWinPanel, null);
            }
            else
            {
                curPanel = GameTools.OpenPanelID(PANEL_ID.WinPanel, (panel) =>
                {
                    (panel as WinPanel).reward = vo.reward;
                    (panel as WinPanel).type = vo.type;

                });
            }

        }

        public BattleFinishRequest getFinishRequest()
        {
            BattleFinishRequest request = new BattleFinishRequest();
            request.type = (BattleType)DataPool.shareFightData.readyFightModel.battleType;
            //返回进攻方与防守方武将信息
            SideControl side = ArmyManager.Current.sides[0];
            int pLeftAtkDogface = 0;
            // sides[0] fills the attacker fields and sides[1] the defender fields. An army with a
            // hero adds a BattleSoulLeft entry; an army without one only adds its soldier count,
            // which is sent only when the side has no hero entry. Example: hero-less armies of 3
            // and 4 soldiers give leftAtkDogface 7, while one hero army plus a 5-soldier army
            // gives one leftAtk entry and no dogface count.
            for (int i = 0; i < side.allArmyList.Count; i++)
            {
                BattleSoulLeft vo = getArmyLeftSoul(side.allArmyList[i]);
                if (vo != null)
                    request.leftAtk.Add(vo);
                else
                    pLeftAtkDogface += side.allArmyList[i].soliderControlList.Count;
            }
            if (request.leftAtk.Count <= 0)
            {
                request.leftAtkDogface = pLeftAtkDogface;
            }

            side = ArmyManager.Current.sides[1];
            // The counter is reused for the defending side and must be reset here, or the
            // attacker's soldiers would be added to leftDefDogface.
            pLeftAtkDogface = 0;
            for (int i = 0; i < side.allArmyList.Count; i++)
            {
                BattleSoulLeft vo = getArmyLeftSoul(side.allArmyList[i]);
                if (vo != null)
                    request.leftDef.Add(vo);
                else
                    pLeftAtkDogface += side.allArmyList[i].soliderControlList.Count;
            }
            if (request.leftDef.Count <= 0)
            {
                request.leftDefDogface = pLeftAtkDogface;
            }

            request.leftSeconds = (int)DataPool.shareFightData.fightTimeLimit;
            return request;
        }

        /// <summary>
        /// Returns null for an army without a hero, which getFinishRequest treats as a soldier-only
        /// army. heroControl must be a NormalControl or the cast throws, and dqxl is truncated to
        /// an int.
        /// </summary>
        public BattleSoulLeft getArmyLeftSoul(ArmyControlV2 curArmy)
        {
            BattleSoulLeft result = null;
            if (curArmy.heroControl != null)
            {
                result = new BattleSoulLeft();
                result.pos = curArmy.armyData.netPos;
                result.curHp = (int)((NormalControl)curArmy.heroControl).fightData.dqxl;
            }
            return result;
        }

    }
}
