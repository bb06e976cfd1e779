/*
 * Handles resource-war replies and pushes, from registering and withdrawing defending heroes
 * through forming teams to the live battle. Defence replies store the defence list in the guild
 * model and refresh the defence panel. Ready and join replies rebuild readyBattleInfo and show the
 * attacker panel, while join, leave and formation pushes update the team through the guild
 * manager. OnResponseReadyStartWar builds the shared fight model and switches the game state.
 * Later load, start, action, crystal, position, bullet and finish messages drive hero models that
 * are looked up by soul id in GuildFightHeroModelPool, so every id the server sends must already
 * be in that pool.
 */
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.IO;
using UnityEngine;

namespace Core {

    /// <summary>
    /// 响应 defence_soul.proto
    /// </summary>
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        /// 注册防守英雄
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseAddResDef(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            AddDefenceSoulResponse response = Serializer.Deserialize<AddDefenceSoulResponse>(ms);
           
            // The whole defence list is replaced. Only the entry whose pid equals curAddSoulDbId
            // is then placed into the hero list at resDefIndex, so both values must refer to the
            // hero being added when this reply arrives.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.resDefInfo = response.defence_soul;
            foreach (var info in response.defence_soul)
            {
                if (info.pid == Singleton<GuildModel>.Instance.curAddSoulDbId)
                    Singleton<GuildModel>.Instance.setResDefHeroList(Singleton<GuildModel>.Instance.resDefIndex, info);
            }
            Singleton<DataPool>.Instance.mGuildManager.RefreshGuildResDefPanel();
        }
        /// <summary>
        /// 撤离防守英雄
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseRemoveResDef(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            CancelDefenceSoulResponse response = Serializer.Deserialize<CancelDefenceSoulResponse>(ms);
            // A reward panel appears only for positive gold. A withdrawal with nothing earned just
            // updates the list.
            if (response.reward_gold > 0)
            {
                CommonReward rewardData = new CommonReward();
                rewardData.gold = response.reward_gold;
                Singleton<SceneMgr>.Instance.CreateCommandPanel(rewardData);
            }
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.resDefInfo = response.defence_soul;
            // The hero at resDefIndex is removed locally after the list is replaced, and then the
            // panel is refreshed.
            Singleton<GuildModel>.Instance.removeResDefHero(Singleton<GuildModel>.Instance.resDefIndex);          
            Singleton<DataPool>.Instance.mGuildManager.RefreshGuildResDefPanel();
        }
        /// <summary>
        /// 领取防守收益
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseGetResDefReward(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            GetRewardDefenceSoulResponse response = Serializer.Deserialize<GetRewardDefenceSoulResponse>(ms);
            // Unlike withdrawal, this opens the gold panel even when the amount is zero. It does
            // not replace the defence list, but it does remove the hero at resDefIndex.
            CommonReward rewardData = new CommonReward();
            rewardData.gold = response.reward_gold;
            Singleton<SceneMgr>.Instance.CreateCommandPanel(rewardData);
            Singleton<GuildModel>.Instance.removeResDefHero(Singleton<GuildModel>.Instance.resDefIndex);
            Singleton<DataPool>.Instance.mGuildManager.RefreshGuildResDefPanel();
        }

        /// <summary>
        /// 获取资源战首页数据
        /// </summary>
        /// <param name="arg"></param>
        /// 
        public void OnResponseGetResWarMain(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            GetMainResponse response = Serializer.Deserialize<GetMainResponse>(ms);
            // The whole reply object is kept as mainResWarInfo before the panel is shown.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mainResWarInfo = response;
            Singleton<DataPool>.Instance.mGuildManager.showGuildResWarPanel();
        }
        /// <summary>
        /// 对战布阵
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseReadyBattle(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            ReadyWarResponse response = Serializer.Deserialize<ReadyWarResponse>(ms);
            // Ready and join use the same reply type and the same handling: readyBattleInfo is
            // rebuilt from the reply before the attacker panel opens.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.readyBattleInfo = null;
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.readyBattleInfo = new ResWarInfo(response);
            Singleton<DataPool>.Instance.mGuildManager.showGuildResWarAttakerPanel();
        }
        /// <summary>
        /// 加入队伍
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseJoinBattle(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            ReadyWarResponse response = Serializer.Deserialize<ReadyWarResponse>(ms);
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.readyBattleInfo = null;
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.readyBattleInfo = new ResWarInfo(response);
            Singleton<DataPool>.Instance.mGuildManager.showGuildResWarAttakerPanel();
        }
        /// <summary>
        /// 推送加入队伍
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseHasRoleJoin(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushAttackRoleJoin response = Serializer.Deserialize<PushAttackRoleJoin>(ms);
            // A joined role goes through insertTeam. The formation-change push below uses the same
            // call with its role.
            Singleton<DataPool>.Instance.mGuildManager.insertTeam(response.role);
        }
        /// <summary>
        /// 推送离开队伍
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseHasRoleLeave(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushAttackRoleLeave response = Serializer.Deserialize<PushAttackRoleLeave>(ms);
            // A departing role is handed to LeaveTeam as pushed.
            Singleton<DataPool>.Instance.mGuildManager.LeaveTeam(response.role);
        }
        /// <summary>
        /// 队员布阵变化
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseSetAttackSouls(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushSetAttackSouls response = Serializer.Deserialize<PushSetAttackSouls>(ms);
            Singleton<DataPool>.Instance.mGuildManager.insertTeam(response.role);
        }

        /// <summary>
        /// 进入战斗
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseReadyStartWar(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushWarReady response = Serializer.Deserialize<PushWarReady>(ms);
            // The guild model takes the push before defWarSouls is indexed below by each
            // defender's soul pid.
            Singleton<GuildModel>.Instance.initReadyModelData(response);
            //构建己方武将信息
            DataPool.shareFightData.readyFightModel = new ReadyFightModel();
            // For the player's own side, a fresh ReadyFightModel gets the full soul type list from
            // FixUtil.getAllSoulType as its selection.
            DataPool.shareFightData.readyFightModel.SetSelectHeroList(FixUtil.getAllSoulType());
            #region 敌方武将信息
            DataPool.shareFightData.readyFightModel.enemyMatrix = new List<ReadyFightModel.MatrixUnit>();
            foreach (var warPos in response.def_pos)
            {
                // Positions with a soul_pid of 0 or less are skipped, so only occupied slots
                // become enemy units, each placed at its slot idx.
                if (warPos.soul_pid > 0)
                {
                    ReadyFightModel.MatrixUnit unit = new ReadyFightModel.MatrixUnit()
                    {
                        soulId = Singleton<GuildModel>.Instance.defWarSouls[warPos.soul_pid].sid,
                        pos = warPos.idx
                    };
                    DataPool.shareFightData.readyFightModel.enemyMatrix.Add(unit);
                }
            }
            #endregion
            // Matrix saving is turned off and map 17 is set before SwitchState, so the shared
            // model is complete when the state changes to GuildResWar.
            DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
            //进入战斗
            DataPool.shareFightData.readyFightModel.mapIndex = 17;  //只可能是17 战斗地图  资源站专用
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.GuildResWar);
        }
        /// <summary>
        /// 请求战斗
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseWarReady(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            ClientLoadedResponse response = Serializer.Deserialize<ClientLoadedResponse>(ms);          
            // ContainsKey covers scenes without the fight panel. The ready and maximum role counts
            // are shown only while the panel is visible.
            if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.GuildResWarFightPanel))
            {
                GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
                if (panel.isVisable)
                {
                    panel.showAlreadyLoad(response.cur_ready_role_num, response.max_role_num);
                }
            }
        }
        /// <summary>
        /// 全部准备
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseWarStart(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushAllClientLoaded response = Serializer.Deserialize<PushAllClientLoaded>(ms);
            if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.GuildResWarFightPanel))
            {
                GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
                if (panel.isVisable)
                {
                    // The end time from the all-loaded push starts the panel's timer.
                    panel.startTime(response.end_time);
                }
            }
        }
        /// <summary>
        /// 武将行为
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseSoulActivity(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushSoulAction response = Serializer.Deserialize<PushSoulAction>(ms);
            HeroState state = HeroState.none;
            // Action codes 0 to 3 map to move, attack, dead and win. Any other code leaves the
            // state as none.
            switch (response.action)
            {
                case 0:
                    state = HeroState.move;
                    break;
                case 1:
                    state = HeroState.attack;
                    break;
                case 2:
                    state = HeroState.dead;
                    break;
                case 3:
                    state = HeroState.win;
                    break;
            }
            // The hero found by soul_pid receives both the mapped state and the raw push.
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.soul_pid].swichHeroState(state,response);
        }
        /// <summary>
        ///晶体改变
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseCrystalNum(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushWarCrystal response = Serializer.Deserialize<PushWarCrystal>(ms);
            // Side 1 only overwrites the attacker crystal count. For any other side, the drop from
            // the previous defender count is first credited to the pushed hero's role, but only
            // when that hero is not flagged isEnemy. For example, a previous count of 50 and
            // cur_num of 42 adds 8 to totleDestroy, and then the new count is stored.
            if (response.side == 1)//己方
            {
                Singleton<GuildModel>.Instance.atkCrystalNum = response.cur_num;
            }
            else
            {
                GuildFightHeroModel heroModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.soul_pid];
                if (!heroModel.isEnemy)//己方的敌方方
                    Singleton<GuildModel>.Instance.attakeRoles[heroModel.roleId].totleDestroy += Singleton<GuildModel>.Instance.defCrystalNum - response.cur_num;
                Singleton<GuildModel>.Instance.defCrystalNum = response.cur_num;
            }
        }
        /// <summary>
        /// 推送资源战英雄状态
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponsePushWarPos(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushWarPos response = Serializer.Deserialize<PushWarPos>(ms);
            // A war_side of 2 goes through setDefWarPos. Any other side writes straight into
            // atkWarpos at the slot idx. The same side test tells CreatSoulModel which side to
            // build.
            if (response.war_side == 2)
            {
                Singleton<GuildModel>.Instance.setDefWarPos(response.pos.idx, response.pos);
            }
            else
            {
                Singleton<GuildModel>.Instance.atkWarpos[response.pos.idx] = response.pos; 
            }
            UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.CreatSoulModel(response.war_side == 2, response);
        }

        /// <summary>
        /// 推送资源战结束
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponsePushWarFinish(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushWarEnd res = Serializer.Deserialize<PushWarEnd>(ms);
            //停掉战斗场景的Update
            CurGuildFightManager.current.SwitchState(GuildFightCurLevelState.end);
            //停止英雄所有行为
            foreach (List<GuildFightHeroModel> modelList in Singleton<GuildModel>.Instance.inBattleHeroModels.Values)
            {
                // Every hero in every list of inBattleHeroModels is set to stand, after the fight
                // state has already been switched to end.
                foreach (GuildFightHeroModel model in modelList)
                {
                    model.swichHeroState(HeroState.stand);
                }
            }
            // The finish push is handed to the result panel through the open callback.
            GameTools.OpenPanelID(PANEL_ID.GuildResWarResultPanel, (panel)=> {
                (panel as GuildFightResultPanel).data = res;
            });
        }
        /// <summary>
        /// 推送补子弹创建
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponsePushBulletCreate(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushWarRangeObjCreate response = Serializer.Deserialize<PushWarRangeObjCreate>(ms);
            // The shooter, found by soul_pid, creates the bullet from the push.
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.soul_pid].CreateNormalBullet(response);
        }
        /// <summary>
        /// 推送子弹击中
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponsePushBulletHit(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            PushWarRangeObjHit response = Serializer.Deserialize<PushWarRangeObjHit>(ms);
            // The bullet at obj_pid in the shooter's arrowList gets the target hero as its enemy,
            // and the shooter gets it as its current target. The target then pops the damage,
            // marked critical when the flag is 1. The bullet's OnAttackedFinished runs last, after
            // its enemy has been set.
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.soul_pid].arrowList[response.obj_pid].enemy =
                UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.target_soul_id];
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.soul_pid].curAttakeTarget =
                UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.target_soul_id];
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.target_soul_id].PopEntry(response.dmg, response.critical == 1);
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[response.soul_pid].arrowList[response.obj_pid].OnAttackedFinished();
        }
        /// <summary>
        /// 更改战斗英雄出战状态
        /// </summary>
        /// <param name="arg"></param>
        public void OnChangeSoulBattleState(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            ChangeSoulBattleStateResponse response = Serializer.Deserialize<ChangeSoulBattleStateResponse>(ms);
            //响应的消息
            if (response.result == ExpeditionResult.EXPEDITION_SUCCESS)
            {
            }
        }
    }
}
