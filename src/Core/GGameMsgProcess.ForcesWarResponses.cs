/*
 * Handles replies for the forces-war mode. They copy server state into the military manager's main
 * data, open result or selection panels, and broadcast energy purchases. An add-orders reply
 * triggers a fresh main-page request. That request's reply rebuilds both team ship lists and the
 * scrolling notice queue, then decides whether the main panel may be refreshed. Most handlers
 * decode the byte payload with protobuf and pass the decoded object or one of its fields on to a
 * panel or manager.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using System;
using System.IO;
using UnityEngine;

namespace Core
{
    /// <summary>
    /// 势力战
    /// </summary>
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        /// 势力战添加军令返回回
        /// </summary>
        public void OnAddMilitaryNumResponse(object arg)
        {
            // The reply is not read. The main page is requested again, so the updated order count
            // arrives through OnGetForcesWarMainResponse.
            SendGetForcesWarMainMessage();
        }
        /// <summary>
        /// 势力战首页返回
        /// </summary>
        public void OnGetForcesWarMainResponse(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            GetForcesWarMainResponse result = Serializer.Deserialize<GetForcesWarMainResponse>(ms);
            // Fields are copied one by one into the shared main data, overwriting whatever the
            // previous main-page reply left there.
            DataPool.mMilitaryManager.mainData.start_time = result.start_time;
            DataPool.mMilitaryManager.mainData.end_time = result.end_time;
            DataPool.mMilitaryManager.mainData.military_num = result.military_num;
            DataPool.mMilitaryManager.mainData.last_military_time = result.last_military_time;
            DataPool.mMilitaryManager.mainData.combo_win = result.combo_win;
            DataPool.mMilitaryManager.mainData.score = result.score;
            DataPool.mMilitaryManager.mainData.score_rank = result.score_rank;

            DataPool.mMilitaryManager.mainData.next_rank_score = result.next_rank_score;
            DataPool.mMilitaryManager.mainData.double_second = result.double_second;
            DataPool.mMilitaryManager.mainData.group_rank = result.group_rank;
            DataPool.mMilitaryManager.mainData.group_num = result.group_num;
            // The team arrives as an integer and is cast straight to EnumMilitaryGroup.
            DataPool.mMilitaryManager.mainData.team = (MilitaryManager.EnumMilitaryGroup)result.team;

            DataPool.mMilitaryManager.mainData.team_1_score = result.team_1_score;
            DataPool.mMilitaryManager.mainData.team_2_score = result.team_2_score;
            // Both lists are emptied before refilling, so each ship list holds only this reply's
            // ships. The Count check merely skips clearing a list that is already empty.
            if (DataPool.mMilitaryManager.mainData.team_1_ships.Count != 0) DataPool.mMilitaryManager.mainData.team_1_ships.Clear();
            if (DataPool.mMilitaryManager.mainData.team_2_ships.Count != 0) DataPool.mMilitaryManager.mainData.team_2_ships.Clear();

            for (int i = 0; i < result.team_1_ships.Count; i++)
            {
                // A new ShipDat is built per entry, copying id, count, ship id, team and last hit
                // time. The same copy is repeated for team 2 below.
                MilitaryManager.ShipDat ship = new MilitaryManager.ShipDat();
                ship.id = result.team_1_ships[i].id;
                ship.count = result.team_1_ships[i].count;
                ship.ship_id = result.team_1_ships[i].ship_id;
                ship.team_id = (MilitaryManager.EnumMilitaryGroup)result.team_1_ships[i].team_id;
                ship.last_hit_time = result.team_1_ships[i].last_hit_time;
                DataPool.mMilitaryManager.mainData.team_1_ships.Add(ship);
            }
            for (int i = 0; i < result.team_2_ships.Count; i++)
            {
                MilitaryManager.ShipDat ship = new MilitaryManager.ShipDat();
                ship.id = result.team_2_ships[i].id;
                ship.count = result.team_2_ships[i].count;
                ship.ship_id = result.team_2_ships[i].ship_id;
                ship.team_id = (MilitaryManager.EnumMilitaryGroup)result.team_2_ships[i].team_id;
                ship.last_hit_time = result.team_2_ships[i].last_hit_time;
                DataPool.mMilitaryManager.mainData.team_2_ships.Add(ship);
            }
            #region 滚动公告信息
            // The notice queue is rebuilt from this reply's messages, in the order the server sent
            // them.
            if (DataPool.mMilitaryManager.mainData.militaryMessage.Count != 0)
                DataPool.mMilitaryManager.mainData.militaryMessage.Clear();
            for (int i = 0; i < result.msg.Count; i++)
            {
                MilitaryManager.MilitaryMessage message = new MilitaryManager.MilitaryMessage();
                message.id = result.msg[i].id;
                message.time = result.msg[i].time;
                message.content = result.msg[i].content;
                Debug.Log("收到势力战公告信息：id = " + message.id + "公告时间+" + message.time + "公告内容:" + message.content);
                // A message is queued only if its time is later than the PlayerPrefs value stored
                // under the fixed key string joined with the role id. The default of 0 lets every
                // positive time through for a role with nothing stored. For example, with 1000
                // stored, a time of 1000 is skipped and 1001 is queued.
                if (PlayerPrefs.GetInt(FixTool.GetArrStringToString(DataPool.mMilitaryManager.mainData.strPlayerPrefsKeylastTimeMilitaryPlayMsg, Singleton<DataPool>.Instance.acountInfo.rolerId.ToString()), 0) < message.time)
                {
                    DataPool.mMilitaryManager.mainData.militaryMessage.Enqueue(message);
                }
            }
            #endregion
            // With fewer than five ships on either side, a tip is shown and the main panel is not
            // refreshed. For example, 5 and 4 ships gives the tip, while 5 and 5 refreshes the
            // panel.
            if (DataPool.mMilitaryManager.mainData.team_1_ships.Count < 5 || DataPool.mMilitaryManager.mainData.team_2_ships.Count < 5)
            {
                Singleton<SceneMgr>.Instance.CreateTip("获取不到敌方数据，军事暂不开放", 0, false);
            }
            else
            {
                DataPool.mMilitaryManager.UpDateMilitaryMainPanel();
            }
        }
        /// <summary>
        ///选中目标进攻 回调方法
        /// </summary>
        public void OnForcesWarAttackTargetResponse(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            GetForcesWarAttackTargetResponse result = Serializer.Deserialize<GetForcesWarAttackTargetResponse>(ms);
            // Only the target role from the reply is passed on, to open the hero-selection panel.
            DataPool.mMilitaryManager.OpenSelectPKHeroPanel(result.target_role);
        }
        /// <summary>
        ///点击开始进攻 回调方法
        /// </summary>
        public void OnForcesWarAttackResponse(object arg)
        {
         
        }
        /// <summary>
        ///战斗结束后 回调方法
        /// </summary>
        public void OnForcesWarBattleFinishResponse(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            ForcesWarBattleFinishResponse result = Serializer.Deserialize<ForcesWarBattleFinishResponse>(ms);
            // Only a win value of exactly 1 opens the win panel with the full result. Any other
            // value opens the lose panel.
            if (result.win == 1)
            {
                PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.MilitaryWinPanel);
                // If OpenPanelID returns null, the result is not passed to the panel.
                if (panelUnit != null)
                    panelUnit.mRoot.GetComponent<MilitaryWinPanel>().InitModel(result);
            }
            else
            {
                GameTools.OpenPanelID(PANEL_ID.LosePanel);
            }
        }
        /// <summary>
        /// 获取军衔排行榜成功
        /// </summary>
        public void OnForcesWarScoreRankMessage(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            ForcesWarScoreRankResponse result = Serializer.Deserialize<ForcesWarScoreRankResponse>(ms);
            // An empty rank list leaves the previous rank data and the ranking panel untouched.
            // Otherwise the stored list is cleared and rebuilt from role ids and scores before the
            // ranking view opens.
            if (result.rank_lst.Count > 0)
            {
                DataPool.mMilitaryManager.mainData.rank_lst.Clear();
                foreach (var rank in result.rank_lst)
                {
                    MilitaryManager.RankRole rankRole = new MilitaryManager.RankRole();
                    rankRole.role_id = rank.role_id;
                    rankRole.score = rank.score;
                    DataPool.mMilitaryManager.mainData.rank_lst.Add(rankRole);
                }
                DataPool.mMilitaryManager.OpenRankingListDate();
            }
        }
        /// <summary>
        /// 购买军令成功回调
        /// </summary>
        public void OnBuyMilitaryResponse(object arg)
        {
            // The purchase reply is not read. The hero-selection panel is opened and its order
            // display refreshed.
            PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.MilitarySelectPkHeroPanel);
            if (panelUnit != null)
            {
                panelUnit.mRoot.GetComponent<MilitarySelectPkHeroPanel>().ShowJunLingDate();
            }
        }

        /// <summary>
        /// 购买体力返回的信息
        /// </summary>
        /// <param name="arg"></param>
        public void buyEnergyResult(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            BuyEnergyResponse response = Serializer.Deserialize<BuyEnergyResponse>(ms);

            // The purchased amount is broadcast under the buy-energy name, followed by a
            // parameterless change signal.
            Messenger.Broadcast<int>(NotiConst.gameModel_BuyEnergy.ToString(), response.num);
            Messenger.Broadcast(NotiConst.gameModel_energy_change_ruby_signal.ToString());
        }
    }
}
