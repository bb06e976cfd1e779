/*
 * Handles mail and bonus-related server replies, storing decoded lists in DataPool models and
 * refreshing panels that are visible. The mail list reply replaces the stored list, sorts it
 * newest first with CompareByMailTime, and derives the sublist of rewarded mails before the mail
 * panel is initialised. Replies to reading, claiming or removing a mail touch the mail panel only
 * when the result is MAIL_SUCCESS and the panel is visible. Online gift, welfare state and level
 * reward replies follow the same decode-then-refresh pattern for their own panels.
 */
using System;
using ProtoBuf;
using System.IO;
using com.torlebex.xxjn.proto;
using UnityEngine;

namespace Core
{
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        ///获取邮件返回列表
        /// </summary>
        /// <param name="param"></param>
        public void OnResponseGetMailList(object param)
        {
            Byte[] data = (Byte[])param;
            Stream ms = new MemoryStream(data);
            GetMailListResponse response = Serializer.Deserialize<GetMailListResponse>(ms);
            // Both lists are cleared first, so an empty reply leaves no stale mails behind.
            Singleton<DataPool>.Instance.mailModel.mailProto.Clear();
            Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Clear();
            // A null or empty list closes the mail panel if it is visible and shows the text for
            // error code 1011.
            if (response.unit == null || response.unit.Count <= 0)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)

                    GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MailPanel);

                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1011));
            }
            else
            {

                // The stored list becomes the reply's own list object, which is then sorted in
                // place.
                Singleton<DataPool>.Instance.mailModel.mailProto = response.unit;

                // The sort must come before InitListMailHasRewardData, so that the reward sublist
                // keeps the same newest-first order.
                Singleton<DataPool>.Instance.mailModel.mailProto.Sort(CompareByMailTime);

                InitListMailHasRewardData();

                if (!Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
                    GameTools.OpenPanelIDManage(PANEL_ID.MainScene_MailPanel);

                // InitView runs whether the panel was just opened or was already visible, so an
                // open panel is redrawn with the new list.
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().InitView(false);

            }
        }


        /// <summary>
        /// 对邮件进行排序
        /// </summary>
        private int CompareByMailTime(Mail mailLeft, Mail mailRight)
        {
            // Orders mails by descending tm, so a later mail sorts first. For example, comparing
            // tm 200 with tm 100 returns -1, which places the 200 mail ahead.
            if (mailLeft.tm < mailRight.tm)
                return 1;
            else if (mailLeft.tm == mailRight.tm)
                return 0;
            else
                return -1;
        }
        /// <summary>
        /// 初始化带有奖励的邮件
        /// </summary>
        private void InitListMailHasRewardData() {
            // Appends each mail that GameTools.IsHasReward accepts to mailHasRewardProto. The
            // caller clears that list beforehand; a second call without clearing would add
            // duplicates.
            for (int i = 0; i < Singleton<DataPool>.Instance.mailModel.mailProto.Count; i++)
            {
                if (GameTools.IsHasReward(Singleton<DataPool>.Instance.mailModel.mailProto[i]))
                    Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Add(Singleton<DataPool>.Instance.mailModel.mailProto[i]);
            }
        
        
        }

        /// <summary>
        ///已读邮件返回
        /// </summary>
        /// <param name="param"></param>
        public void OnResponseReadMail(object param)
        {
            Byte[] data = (Byte[])param;
            Stream ms = new MemoryStream(data);
            ReadMailResponse response = Serializer.Deserialize<ReadMailResponse>(ms);
            // Non-success results are dropped without feedback, and so are successes while the
            // mail panel is hidden.
            if (response.result == MailResult.MAIL_SUCCESS)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)

                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().ChangeMailItemState();
            }
        }

        /// <summary>
        /// 领取奖励
        /// </summary>
        /// <param name="param"></param>
        public void OnResponseRecMailReward(object param)
        {
            Byte[] data = (Byte[])param;
            Stream ms = new MemoryStream(data);
            RecMailRewardResponse response = Serializer.Deserialize<RecMailRewardResponse>(ms);
            // The reward display is switched on only after a successful result and only on a
            // visible panel.
            if (response.result == MailResult.MAIL_SUCCESS)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().ShowReward(true);
                }
            }
        }
        /// <summary>
        /// 删除无奖励邮件
        /// </summary>
        /// <param name="param"></param>
        public void OnResponseRemoveNoRewardMail(object param)
        {
            Byte[] data = (Byte[])param;
            Stream ms = new MemoryStream(data);
            RemoveNoRewardMailResponse response = Serializer.Deserialize<RemoveNoRewardMailResponse>(ms);
            if (response.result == MailResult.MAIL_SUCCESS)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().RemoveOneMail();
                }
            }
        }
        /// <summary>
        /// 领取在线大礼包返回
        /// </summary>
        /// <param name="param"></param>
        private void OnResponseOnlineGift(object param)
        {
            Byte[] data = (Byte[])param;
            Stream ms = new MemoryStream(data);
            RecOnlineGiftResponse response = Serializer.Deserialize<RecOnlineGiftResponse>(ms);
            // Nothing happens unless the result is ACTIVITY_SUCCESS and the online gift panel is
            // visible.
            if (response.result == ActivityResult.ACTIVITY_SUCCESS)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_OnlineGiftPanel].isVisable)
                {
                    // A non-zero onlineId makes the current gift item show its reward; zero shows
                    // the final reward instead. In both cases the flag is then set and initView
                    // redraws the panel.
                    if (Singleton<RoleModel>.Instance.onlineId != 0)
                    {
                        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_OnlineGiftPanel].mRoot.GetComponent<OnlineGiftPanel>().currOnlineGiftItem.showReward(true);
                    }
                    else
                    {
                        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_OnlineGiftPanel].mRoot.GetComponent<OnlineGiftPanel>().showFinalReward();
                    }
                    Singleton<OnlineGiftModel>.Instance.isReserLastCDStartTime = true;
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_OnlineGiftPanel].mRoot.GetComponent<OnlineGiftPanel>().initView();
                }
            }
        }

        /// <summary>
        /// 获取活动 内容 返回
        /// </summary>
        /// <param name="param"></param>
        private void onResponseGetFuLiActState(object param)
        {
            Byte[] data = (Byte[])param;
            Stream ms = new MemoryStream(data);
            GetFuLiActStateResponse response = Serializer.Deserialize<GetFuLiActStateResponse>(ms);
            //这边处理活动消息
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel].isVisable)
            {
                (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel] as BonusPanel).SetActivityPanelViewBtn(response);
            }

        }

        /// <summary>
        /// Orders level rewards by ascending entry_id. For example, 3 against 7 returns -1, which
        /// puts entry 3 first.
        /// </summary>
        private int compareId(RoleBuy roleLeft, RoleBuy roleRight) {
            if (roleLeft.entry_id < roleRight.entry_id)
                return -1;
            else if (roleLeft.entry_id == roleRight.entry_id)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// 领取开服聚宝积分 返回
        /// </summary>
        /// <param name="param"></param>
        private void onResponseGetLevelReward(object param)
        {
            Byte[] data = (Byte[])param;
            Stream ms = new MemoryStream(data);
            GetLevelRewardResponse response = Serializer.Deserialize<GetLevelRewardResponse>(ms);
            // The old list is cleared and then replaced by the reply's role_buy list, which
            // compareId sorts in place before a visible level-up panel is redrawn.
            Singleton<DataPool>.Instance.levelRewardModel.listLevelReward.Clear();
            Singleton<DataPool>.Instance.levelRewardModel.listLevelReward = response.role_buy;
            Singleton<DataPool>.Instance.levelRewardModel.listLevelReward.Sort(compareId);
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_LevelUpPanel].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_LevelUpPanel].mRoot.GetComponent<LevelUpPanel>().initView();
            }

        }
    }

}
