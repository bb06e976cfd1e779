/*
 * Handles decoded server responses. Most handlers cast the incoming object to a byte array,
 * deserialize a protobuf message from a MemoryStream with ProtoBuf's Serializer, copy its fields
 * into singleton models such as DataPool, EventModel, ActivityGameModel or ChatModel, and then
 * refresh the matching panel from the current scene only when that panel is visible. The model is
 * written before the panel refresh, so the panel reads the new data. The fight-enemy handlers all
 * share DataPool.shareFightData.enemyBattleUnits: they clear it and then replace it with the new
 * units. Several activity handlers also pass the raw bytes to the main UI before decoding them
 * again for their own panel.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;
using GCGame.Table;
using System;
using UnityEngine.Assertions;
using System.IO;
using ProtoBuf;
using GCGame;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace Core
{
    /**
	 * @brief gcgame协议处理类
	 */
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        /// Static, so every GGameMsgProcess shares this one value; it starts as null.
        /// </summary>
        private static GGameMsgProcess _instance = null;

        //还原等级礼包
        void onResponseLevelReward(object param)
        {
            // The cast throws InvalidCastException if the dispatcher passes anything other than a
            // byte array; every handler that decodes a payload relies on this.
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);
            LevelRewardResponse response = Serializer.Deserialize<LevelRewardResponse>(stream);
            // Only a successful claim changes the model and the view; any other result is ignored
            // with no feedback here.
            if (response.result == ActivityResult.ACTIVITY_SUCCESS)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_LevelUpPanel];
                if (panel.isVisable)
                {
                    panel.mRoot.GetComponent<LevelUpPanel>().currLevelUpItem.showReward(true);
                    // The config id is 1-based and the reward list is 0-based, so id 3 marks
                    // element 2; this only works while the list is ordered by id with no gaps.
                    int index = panel.mRoot.GetComponent<LevelUpPanel>().currLevelUpItem.cfgLevelUp.id;
                    Singleton<DataPool>.Instance.levelRewardModel.listLevelReward[index - 1].buy = 1;
                    // The view is rebuilt after buy is set to 1, so the item just claimed shows as
                    // claimed.
                    panel.mRoot.GetComponent<LevelUpPanel>().initView();
                }
            }
        }
        //获取七日登陆数据
        void onResponseGetSevenLandReward(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);
            GetSevenLandRewardResponse response = Serializer.Deserialize<GetSevenLandRewardResponse>(stream);
            // Clear empties the old list object before the reference is swapped, so any other
            // holder of the old list also sees it empty.
            Singleton<DataPool>.Instance.sevenLandRewardModel.listSevenLandReward.Clear();
            Singleton<DataPool>.Instance.sevenLandRewardModel.listSevenLandReward = response.role_buy;
            // Sorted in place with compareId, and onResponseSevenLandReward later indexes this
            // list by config id minus one, so that lookup depends on this order.
            Singleton<DataPool>.Instance.sevenLandRewardModel.listSevenLandReward.Sort(compareId);
            Singleton<DataPool>.Instance.sevenLandRewardModel.landDays = response.land_days;
            // The stored data is always updated, but the panel is redrawn only if it is showing; a
            // hidden panel picks up the data when it is next initialised.
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_SevenDaysPanel].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_SevenDaysPanel].mRoot.GetComponent<SevenDaysPanel>().initView();
            }
        }
        //七日登陆
        void onResponseSevenLandReward(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);
            SevenLandRewardResponse response = Serializer.Deserialize<SevenLandRewardResponse>(stream);
            if (response.result == ActivityResult.ACTIVITY_SUCCESS)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_SevenDaysPanel];
                if (panel.isVisable)
                {
                    // Marks the item the player clicked as rewarded, then writes buy = 1 at
                    // position id - 1 of the sorted list, for example id 7 becomes element 6.
                    panel.mRoot.GetComponent<SevenDaysPanel>().currSevenDaysItem.showReward(true);
                    int index = panel.mRoot.GetComponent<SevenDaysPanel>().currSevenDaysItem.cfgSevenDays.id;
                    Singleton<DataPool>.Instance.sevenLandRewardModel.listSevenLandReward[index - 1].buy = 1;
                    panel.mRoot.GetComponent<SevenDaysPanel>().initView();
                }
            }
        }

        void OnResponseOneKeyEquip(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            // The whole decoded response is handed to the hero detail panel, and only when
            // GameTools reports that panel as open.
            OneKeyEquipResponse response = Serializer.Deserialize<OneKeyEquipResponse>(stream);

            if(GameTools.IsOpenPanel(PANEL_ID.MainScene_HeroDetailPanel))
            {
                (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel).resp_dress(response);
            }
        }

        void OnResponseOneKeyStrength(object param)
        {
            // The payload is not decoded here; the panel refreshes from its own state. The as-cast
            // yields null if the entry is not a MainScene_HeroDetailPanel.
            MainScene_HeroDetailPanel mainSceneHeroDetailPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;

            if (mainSceneHeroDetailPanel.isVisable)
            {
                // Equipment levels are refreshed before the first sub-view shows the one-key
                // strengthen result.
                mainSceneHeroDetailPanel.resp_upEquipLv();

                // Assumes the first entry of sub_view_mgr.starts carries an EquipInfoView
                // component.
                mainSceneHeroDetailPanel.sub_view_mgr.starts[0].GetComponent<EquipInfoView>().showOneKeyStrenthenResult();
            }
        }

        void OnResponseOneKeyRemoveEquip(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            // The uninstall response goes to the same resp_dress name used by
            // OnResponseOneKeyEquip.
            OneKeyUninstallResponse response = Serializer.Deserialize<OneKeyUninstallResponse>(stream);

            if(GameTools.IsOpenPanel(PANEL_ID.MainScene_HeroDetailPanel))
            {
                (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel).resp_dress(response);
            } 

        }

        void OnResponseUpSoulLV(object obj)
        {
            // No visibility check is made, and the payload is not read; the panel refreshes from
            // its own data.
            MainScene_HeroDetailPanel mainSceneHeroDetailPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;

            mainSceneHeroDetailPanel.addFightingCapacityTipPanel();

            mainSceneHeroDetailPanel.FreshHeroInfo();
            mainSceneHeroDetailPanel.UpdateExp();
            // bSendOk is set to true only after the capacity tip, hero info and exp refresh have
            // run.
            mainSceneHeroDetailPanel.bSendOk = true;
        }

        void OnResponseRefactor(object obj)
        {
            MainScene_HeroDetailPanel mainSceneHeroDetailPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;

            mainSceneHeroDetailPanel.FreshHeroInfo();
        }

        public void OnResponseChatCaChe(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            // Offline chat cache: messages newer than the last offline time go into an unread
            // queue, and older ones go straight into the history lists.
            GetChatCacheResponse gcr = Serializer.Deserialize<GetChatCacheResponse>(stream);

            ChatResult result = gcr.result;
            if (result == ChatResult.CHAT_SUCCESS)
            {
                List<ChatUnit> list = gcr.unit;

                // Messages are split by a strict comparison: with last_offline_time 1000, a
                // private message at tm 1200 is queued as unread, while one at exactly 1000 is
                // added to privateMsg.
                int lastOfflineTime = gcr.last_offline_time;

                for (int i = 0; i < list.Count; i++)
                {
                    switch (list[i].type)
                    {
                        case ChatType.CHAT_PRIVATE:     //私聊
                            if (list[i].tm > lastOfflineTime)
                                Singleton<ChatModel>.Instance.EqueueNotReadyReadMsg(list[i]);
                            else
                                Singleton<ChatModel>.Instance.privateMsg.Add(list[i]);
                            break;
                        case ChatType.CHAT_GUILD:      //公会
                            if(list[i].tm>lastOfflineTime)
                                Singleton<ChatModel>.Instance.EqueueNotReadyReadGuildMsg(list[i]);
                            else
                                Singleton<ChatModel>.Instance.guildMsg.Add(list[i]);
                            break;
                        // Chat types other than private and guild are not stored; they are only
                        // logged.
                        default:
                            Debug.Log("在服务器拿到了非私聊和公会的离线缓存聊天");
                            break;
                    }
                }
            }
        }


        /**
     * @brief 返回副本敌人信息
     */
        public void OnResponseGetEctypeEnemy(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetEctypeEnemyResponse gxer = Serializer.Deserialize<GetEctypeEnemyResponse>(stream);

            // The enemy list is cleared before the result is checked, so a failed response leaves
            // no enemies from an earlier fight.
            DataPool.shareFightData.enemyBattleUnits.Clear();
            if (gxer.result == EctypeResult.ECTYPE_SUCCESS)
            {
                // A fresh List<object> lets the enemy units of every fight mode share one field;
                // the units are copied one by one out of defer.unit.
                List<object> units = new List<object>();

                for (int i = 0; i < gxer.defer.unit.Count; i++)
                    units.Add(gxer.defer.unit[i]);

                DataPool.shareFightData.enemyBattleUnits = units;
            }
        }

        /**
         * @brief 返回竞技场敌人信息
         */
        public void OnResponseGetArenaEnemy(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetArenaEnemyResponse gxer = Serializer.Deserialize<GetArenaEnemyResponse>(stream);

            // Same clear-then-replace flow as OnResponseGetEctypeEnemy, for arena enemies.
            DataPool.shareFightData.enemyBattleUnits.Clear();
            if (gxer.result == ArenaResult.ARENA_SUCCESS)
            {
                List<object> units = new List<object>();

                for (int i = 0; i < gxer.defer.unit.Count; i++)
                    units.Add(gxer.defer.unit[i]);

                DataPool.shareFightData.enemyBattleUnits = units;
            }
        }
        /**
         * @brief 返回活动战敌人信息
         */
        public void OnResponseGetEventEnemy(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetEventEnemyResponse gxer = Serializer.Deserialize<GetEventEnemyResponse>(stream);

            // Same clear-then-replace flow, for event-battle enemies.
            DataPool.shareFightData.enemyBattleUnits.Clear();
            if (gxer.result == EventResult.EVENT_SUCCESS)
            {
                List<object> units = new List<object>();

                for (int i = 0; i < gxer.defer.unit.Count; i++)
                    units.Add(gxer.defer.unit[i]);

                DataPool.shareFightData.enemyBattleUnits = units;
            }
        }
        /**
         * @brief 返回通天塔敌人信息
         */
        public void OnResponseGetTowerEnemy(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetTowerEnemyResponse gxer = Serializer.Deserialize<GetTowerEnemyResponse>(stream);

            // Same clear-then-replace flow, for tower enemies.
            DataPool.shareFightData.enemyBattleUnits.Clear();
            if (gxer.result == TowerResult.TOWER_SUCCESS)
            {
                List<object> units = new List<object>();

                for (int i = 0; i < gxer.defer.unit.Count; i++)
                    units.Add(gxer.defer.unit[i]);

                DataPool.shareFightData.enemyBattleUnits = units;
            }
        }

        /**
         * @brief 返回军团战敌人信息
         */
        public void OnResponseGetMilitaryEnemy(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetMilitaryEnemyResponse gxer = Serializer.Deserialize<GetMilitaryEnemyResponse>(stream);

            // Same clear-then-replace flow, for military enemies; the success value here is
            // MilitaryResult.SUCCESS.
            DataPool.shareFightData.enemyBattleUnits.Clear();
            if (gxer.result == MilitaryResult.SUCCESS)
            {
                List<object> units = new List<object>();

                for (int i = 0; i < gxer.defer.unit.Count; i++)
                    units.Add(gxer.defer.unit[i]);

                DataPool.shareFightData.enemyBattleUnits = units;
            }
        }
        /// <summary>
        /// 返回活动主内容
        /// </summary>
        /// <param name="param"></param>
        public void OnResponseGetEventMain(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetEventMainResponse gemr = Serializer.Deserialize<GetEventMainResponse>(stream);
            // Units are sorted by ascending difficulty before they are stored, so EventModel.units
            // keeps that order.
            gemr.unit.Sort(CompareDifficult);
            Singleton<EventModel>.Instance.units = gemr.unit;
            Singleton<EventModel>.Instance.atkNum = gemr.atk_num;

            Singleton<EventModel>.Instance.nextSupplyAtkNum = gemr.next_supply_atk_num;
            string supplyTime = gemr.supply_time;
            // The supply time text is split on brackets, commas and spaces, dropping empty pieces,
            // so "[12, 18, 21]" becomes 12, 18 and 21. int.Parse throws FormatException on any
            // other token, and a null string throws before the split.
            string[] times = supplyTime.Split(new char[] { '[', ']', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<int> lSupplyTime = new List<int>();
            for (int i = 0; i < times.Length; i++)
            {
                int num = int.Parse(times[i]);
                lSupplyTime.Add(num);
            }

            Singleton<EventModel>.Instance.supplyTime = lSupplyTime;

            Singleton<EventModel>.Instance.point = gemr.point;

            // open_box uses the same bracket-and-comma format, parsed by GetListOpenBoxs.
            Singleton<EventModel>.Instance.openBoxs = GetListOpenBoxs(gemr.open_box);

            Singleton<EventModel>.Instance.arenaFame = gemr.arenaFame;

            Singleton<EventModel>.Instance.arenaScore = gemr.arenaScore;
            Singleton<EventModel>.Instance.title = gemr.title;
            // Only the value 1 counts as true; 0 or any other number gives false.
            Singleton<EventModel>.Instance.title_reward = gemr.title_reward == 1;

            // The panel is refreshed last, after every EventModel field above has been set.
            PanelUnit eventChallengPanel = GetEventChallengPanel();
            if (eventChallengPanel != null && eventChallengPanel.isVisable)
            {
                ((EventChallengPanel)eventChallengPanel).InitView();
            }
        }

        /// <summary>
        /// Turns a list-like string into ints by splitting on '[', ']', ',' and ' ' and dropping
        /// empty pieces: "[1, 3]" gives {1, 3}, while "" or "[]" gives an empty list. A null
        /// argument throws NullReferenceException at Split.
        /// </summary>
        public List<int> GetListOpenBoxs(string strResOpenBox)
        {
            string temp = strResOpenBox;
            string[] times = temp.Split(new char[] { '[', ']', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<int> openBoxs = new List<int>();
            for (int i = 0; i < times.Length; i++)
                openBoxs.Add(int.Parse(times[i]));

            return openBoxs;
        }

        /// <summary>
        /// Comparison for List.Sort that orders by ascending difficult: it returns 1, 0 or -1.
        /// List.Sort is not stable, so units with equal difficulty may change their relative order.
        /// </summary>
        public int CompareDifficult(EventUnit eL, EventUnit eR)
        {
            if (eL.difficult > eR.difficult)
                return 1;
            else if (eL.difficult == eR.difficult)
                return 0;
            else
                return -1;
        }

        //活动战挑战主界面
        PanelUnit GetEventChallengPanel()
        {
            // Looks up the EventChallengPanel1 entry that the event handlers refresh; the callers
            // check the result for null and visibility.
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel1];
            return panel;
        }

        void OnResponseOpenBox(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            OpenBoxResponse gemr = Serializer.Deserialize<OpenBoxResponse>(stream);
            // The opened-box list is replaced with the server's full list, not merged with the old
            // one.
            Singleton<EventModel>.Instance.openBoxs = GetListOpenBoxs(gemr.open_box);
            PanelUnit eventChallengPanel = GetEventChallengPanel();
            if (eventChallengPanel != null && eventChallengPanel.isVisable)
            {
                ((EventChallengPanel)eventChallengPanel).ShowOpenReward(gemr.reward);
                ((EventChallengPanel)eventChallengPanel).InitBoxInfo();
            }
        }

        void OnResponseBuyEventAtkNum(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            BuyEventDoubleDropNumResponse gemr = Serializer.Deserialize<BuyEventDoubleDropNumResponse>(stream);

            PanelUnit eventChallengPanel = GetEventChallengPanel();
            if (eventChallengPanel != null && eventChallengPanel.isVisable)
            {
                ((EventChallengPanel)eventChallengPanel).ResetView();
                ((EventChallengPanel)eventChallengPanel).ShowBuyEventAtkNum();
            }
        }
        /// <summary>
        /// 章节星级奖励
        /// </summary>
        /// <param name="param"></param>
        void OnResponseRecChapterStarReward(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);
            RecChapterStarRewardResponse ecter = Serializer.Deserialize<RecChapterStarRewardResponse>(stream);
            // Both refreshes below run only for a successful claim.
            if (ecter.result == EctypeResult.ECTYPE_SUCCESS)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FuBenInitShowPanel];
                if (panel != null && panel.isVisable)
                {
                    //客户端显示奖励界面
                    ((FuBenInitShowPanel)panel).ShowOpenReward(ecter.reward);
                    ((FuBenInitShowPanel)panel).RefreshBoxState();
                }
                //刷新大关
                FightDoorPanel fightDoor = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
                if (fightDoor != null && fightDoor.isVisable)
                {
                    // The chapter overview is updated separately when FightDoorPanel is visible,
                    // whether or not FuBenInitShowPanel is.
                    fightDoor.UpdataEctypeChapterRuby();
                }
            }
        }

        //获取在线时长奖励数据返回
        void OnResponseGetLoginRewardInfo(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetLoginRewardInfoResponse response = Serializer.Deserialize<GetLoginRewardInfoResponse>(stream);

            //初始化数据
            Singleton<ActivityGameModel>.Instance.InitDataLoginReward();

            //获取已领取奖励
            Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward = GameTools.GetListByStringToInt(response.received_ids);
            //是否可以领取
            Singleton<ActivityGameModel>.Instance.stateLoginReward = response.state;
            //已登陆天数
            Singleton<ActivityGameModel>.Instance.loginDaysLoginReward = response.login_day;

            //刷新界面
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Act_Login_Reward_Panel];
            if (panel != null && panel.isVisable)
            {
                panel.mRoot.GetComponent<ActLoginRewardPanel>().ShowRewardView();
                panel.mRoot.GetComponent<ActLoginRewardPanel>().BtnStateAndLabel();
            }
        }

        //在线时长领取返回
        void OnResponseReceiveLoginReward(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            ReceiveLoginRewardResponse response = Serializer.Deserialize<ReceiveLoginRewardResponse>(stream);

            //设置已领取
            Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward.Add(response.reward_id);

            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Act_Login_Reward_Panel];
            if (panel != null && panel.isVisable)
            {
                panel.mRoot.GetComponent<ActLoginRewardPanel>().BtnStateAndLabel();
                // The button state is refreshed before the reward display is updated with false.
                panel.mRoot.GetComponent<ActLoginRewardPanel>().ShowOrCreateReward(false);
            }
        }

        void OnResponseIOSRechar(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            IosRechargeResponse response = Serializer.Deserialize<IosRechargeResponse>(stream);
            // Whatever the result, this asks the server for all activity packs again so the
            // client's activity data is refreshed.
            GetInstance().SendGetAllActivityPack();
       
           Debug.Log("fanhuile------->" + response.result);
        }
        void OnResponseComment_Gift(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetCommentResponse response = Serializer.Deserialize<GetCommentResponse>(stream);

            // The comment-reward panel opens only when the server reports it open (is_open == 1)
            // and the role has not commented yet; the response is stored first so the panel can
            // read it.
            if (response.is_open == 1 && !Singleton<RoleModel>.Instance.is_comment)
            {
                Singleton<DataPool>.Instance.focusOnGooglePlayModel.commentRewradResponse = response;
                GameTools.OpenPanelID(PANEL_ID.FocusOnGooglePlayPanel, null);
            }
        }
        void OnResponseGetComment_Gift(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetCommentGiftResponse response = Serializer.Deserialize<GetCommentGiftResponse>(stream);
            // Only is_get_reward == 1 triggers the gift display, and only when the panel is
            // visible.
            if (response.is_get_reward == 1)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FocusOnGooglePlayPanel];
                if (panel != null && panel.isVisable)
                    panel.mRoot.GetComponent<FocusOnGooglePlayPanel>().GetCommentGift();
            }
        }
        //特惠礼包
        void OnResponseGetActSingleRecharge(object param)
        {

            // The raw, undecoded payload is passed to the main UI together with the activity type;
            // this handler then decodes its own copy from the same bytes for the recharge panel.
            PanelUnit panel2 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel2.isVisable)
            {
                (panel2 as MainUI).ShowAllAcitivty(MainUIModel.ActType.actSingleRecharge, param);
            }

            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);
            GetActSingleRechargeResponse response = Serializer.Deserialize<GetActSingleRechargeResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SingelRechargePanel];
            if (panel != null && panel.isVisable)
                panel.mRoot.GetComponent<SingelRechargePanel>().InitView(response);
        }
        /// <summary>
        /// Decodes the same GetActSingleRechargeResponse type as OnResponseGetActSingleRecharge,
        /// but feeds singelRechargeDiamondPanel, and does not notify the main UI.
        /// </summary>
        void OnResponseGetActSingleRechargeDiamond(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);
            GetActSingleRechargeResponse response = Serializer.Deserialize<GetActSingleRechargeResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel];
            if (panel != null && panel.isVisable)
                panel.mRoot.GetComponent<SingelRechargeDiamondPanel>().InitView(response);
        }
        /// <summary>
        /// Reward claim for the single-recharge panel, shown only on ACTIVITY_SUCCESS.
        /// </summary>
        void OnResponseGetActSingleRechargeReward(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetActSingleRechargeRewardResponse response = Serializer.Deserialize<GetActSingleRechargeRewardResponse>(stream);
            if (response.result == ActivityResult.ACTIVITY_SUCCESS)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SingelRechargePanel];
                if (panel != null && panel.isVisable)
                    panel.mRoot.GetComponent<SingelRechargePanel>().ShowReward();
            }

        }
        /// <summary>
        /// The diamond counterpart of OnResponseGetActSingleRechargeReward, targeting
        /// singelRechargeDiamondPanel.
        /// </summary>
        void OnResponseGetActSingleRechargeRewardDiamond(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetActSingleRechargeRewardResponse response = Serializer.Deserialize<GetActSingleRechargeRewardResponse>(stream);
            if (response.result == ActivityResult.ACTIVITY_SUCCESS)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel];
                if (panel != null && panel.isVisable)
                    panel.mRoot.GetComponent<SingelRechargeDiamondPanel>().ShowReward();
            }

        }
        //连续充值
        void OnResponseGetActContinuousRecharge(object param)
        {
            // Same pattern as the single-recharge handler: the main UI gets the raw bytes, and the
            // continuous-recharge panel gets the decoded response.
            PanelUnit panel2 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel2.isVisable)
            {
                (panel2 as MainUI).ShowAllAcitivty(MainUIModel.ActType.actContinuousRecharge, param);
            }

            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);
            GetActContinuousRechargeResponse response = Serializer.Deserialize<GetActContinuousRechargeResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ContinuousRechargePanel];
            if (panel != null && panel.isVisable)
                panel.mRoot.GetComponent<ContinuousRechargePanel>().InitView(response);
        }
        void OnResponseGetActContinuousRechargeReward(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetActContinuousRechargeRwdResponse response = Serializer.Deserialize<GetActContinuousRechargeRwdResponse>(stream);
            if (response.result == ActivityResult.ACTIVITY_SUCCESS)
            {
                // After a successful claim, the panel shows the reward and redraws itself in one
                // call.
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ContinuousRechargePanel];
                if (panel != null && panel.isVisable)
                    panel.mRoot.GetComponent<ContinuousRechargePanel>().ShowRewardAndRefreshView();
            }
        }
        void OnResponseGetActArena(object param)
        {
            // Main UI gets the raw bytes for the arena activity, and the limit-arena panel gets
            // the decoded response.
            PanelUnit panel2 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel2.isVisable)
            {
                (panel2 as MainUI).ShowAllAcitivty(MainUIModel.ActType.actArena, param);
            }
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetActArenaResponse response = Serializer.Deserialize<GetActArenaResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Limit_Arena];
            if (panel != null && panel.isVisable)
                panel.mRoot.GetComponent<LimitCompetitionPanel>().InitView(response);
        }

        void OnResponseGetExclusiveExchange(object param)
        {
            // Same flow for the exclusive-exchange activity.
            PanelUnit panel2 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel2.isVisable)
            {
                (panel2 as MainUI).ShowAllAcitivty(MainUIModel.ActType.actExclusiveExchange, param);
            }
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetExclusiveExchangeResponse response = Serializer.Deserialize<GetExclusiveExchangeResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Exclusive_Exchange];
            if (panel != null && panel.isVisable)
                panel.mRoot.GetComponent<ExclusiveExchangePanel>().InitView(response);
        }

        void OnResponseGetDiamondDial(object param)
        {
            Debug.Log("钻石转盘 --- 返回");
            // Same flow for the diamond dial; the log lines trace when this handler runs and when
            // the dial panel receives the data.
            PanelUnit panel2 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];

            if (panel2.isVisable)
            {
                (panel2 as MainUI).ShowAllAcitivty(MainUIModel.ActType.actDiamondDial, param);
            }

            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            SC_DiamondDialInfo response = Serializer.Deserialize<SC_DiamondDialInfo>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.DiamondDialPanel];
            if (panel != null && panel.isVisable)
            {
                Debug.Log("DiamondDialPanel --- OnSC_Get");
                panel.mRoot.GetComponent<DiamondDialPanel>().OnSC_Get(response);
            }

        }

        void OnResponseExclusiveExchangeItem(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            ExclusiveExchangeItemResponse response = Serializer.Deserialize<ExclusiveExchangeItemResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Exclusive_Exchange];
            if (panel != null && panel.isVisable)
                panel.mRoot.GetComponent<ExclusiveExchangePanel>().selectExclusiveExchangeItem.OnResponseExclusiveExchangeItem(response);
        }
        void OnResponseGetActRechargeCumulativeServer(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            // This handler and the next two decode their response and forward it to the same-named
            // MainUI method, only while MainUI2 is visible.
            GetActRechargeCumulativeServerResponse response = Serializer.Deserialize<GetActRechargeCumulativeServerResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel != null && panel.isVisable)
                (panel as MainUI).OnResponseGetActRechargeCumulativeServer(response);

        }

        void OnResponseGetActRechargeGiveGaoDa(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetActRechargeGiveGaoDaResponse response = Serializer.Deserialize<GetActRechargeGiveGaoDaResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel != null && panel.isVisable)
                (panel as MainUI).OnResponseGetActRechargeGiveGaoDa(response);

        }
        void OnResponseGetActRechargeRank(object param)
        {
            byte[] byes = (byte[])param;
            Stream stream = new MemoryStream(byes);

            GetActRechargeRankResponse response = Serializer.Deserialize<GetActRechargeRankResponse>(stream);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel != null && panel.isVisable)
                (panel as MainUI).OnResponseGetActRechargeRank(response);
        }
        void OnResponseGetTwoDiaoLuo(object obj)
        {
            byte[] byes = (byte[])obj;
            Stream stream = new MemoryStream(byes);

            SC_DoubleRewardChapter response = Serializer.Deserialize<SC_DoubleRewardChapter>(stream);
            // The chapter dictionary is rebuilt from scratch on every response. When chapter
            // numbers repeat, the first entry wins: chapters [3, 5, 3] store keys 3 (first entry)
            // and 5.
            var actDoubleChapterDic = Singleton<DataPool>.Instance.mActiveManager.actDoubleChapterDic;
            actDoubleChapterDic.Clear();
            for (int i = 0; i < response.ChapterList.Count; i++)
            {
                int chapterNum = response.ChapterList[i].Chapter;
                if (!actDoubleChapterDic.ContainsKey(chapterNum))
                {
                    actDoubleChapterDic.Add(chapterNum, response.ChapterList[i]);
                }
            }

            // Unlike most handlers here, this one checks that the panel key exists before
            // indexing.
            if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.FuBenInitShowPanel))
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FuBenInitShowPanel];
                if (panel != null && panel.isVisable)
                {
                    (panel as FuBenInitShowPanel).UpdateRewardDataForTheCurrentChapter();
                }
            }
        }
    }
}
