/*
 * Handles the server's replies to starting, completing and cancelling an expedition. Each reply
 * refreshes the expedition manager's cached data through the DataPool singleton. Completion is the
 * only reply whose payload is read: its protobuf bytes are decoded to get the reward that is shown
 * in a command panel.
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
    /// 历练
    /// </summary>
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        /// 开始历练
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseStartExpedition(object arg)
        {
            // Both refreshes run before the money panel of the current scene is re-shown and the
            // ready panel is closed.
            Singleton<DataPool>.Instance.mExpeditionManager.updataExpeditionItemInfo();
            Singleton<DataPool>.Instance.mExpeditionManager.updataExpeditionCurChapterRuby();
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel].mRoot.SetActive(true);
            GameTools.ClosePanelID(PANEL_ID.ExpeditionReadyPanel);
        }
        /// <summary>
        /// 历练完成
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseCompleteExpedition(object arg)
        {
            Byte[] data = (Byte[])arg;
            Stream ms = new MemoryStream(data);
            // The argument must be the raw message bytes, or the cast above throws.
            CompleteExpeditionResponse response = Serializer.Deserialize<CompleteExpeditionResponse>(ms);

            Singleton<DataPool>.Instance.mExpeditionManager.updataExpeditionCurChapterRuby();
            Singleton<SceneMgr>.Instance.CreateCommandPanel(response.reward);
            Singleton<DataPool>.Instance.mExpeditionManager.updataExpeditionItemInfo();
            // Unlike start and cancel, completion also refreshes the ready info, after the reward
            // panel has been created.
            Singleton<DataPool>.Instance.mExpeditionManager.UpdateExpeditionItemReadyInfo();
        }
        /// <summary>
        /// 取消历练
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseCancleExpedition(object arg)
        {
            // The text for error code 2038 is shown as a tip before the data is refreshed. The
            // cancel payload itself is not read.
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2038),0,false);
            Singleton<DataPool>.Instance.mExpeditionManager.updataExpeditionCurChapterRuby();
            Singleton<DataPool>.Instance.mExpeditionManager.updataExpeditionItemInfo();
        }
    }
}
