/*
 * Handles login-channel packets. An error clears NetworkManager.isWaiting, and the ban error shows
 * a confirm panel while other errors go to event 5000. A successful packet clears isWaiting when
 * its type equals login_channel_unit.preCode + 2000. It then handles cache data (2015), server
 * notices (2200) and guild grouping notices (2205), the last two by queuing ChatUnits on
 * ChatModel.TopMsg. It finally forwards the packet to the event system under its own type. A 2015
 * packet returns early while cachePackerVec still holds entries, so no event is raised for it.
 */
using System;
using UnityEngine;
using CtlAudio;
using com.torlebex.xxjn.proto;

public class LoginNetLogicHandler : UnitySingleton<LoginNetLogicHandler>
{
    /// <summary>
    /// Runs for both buttons of the ban panel. It restarts the game and re-arms the flag so a later
    /// ban error can show the panel again.
    /// </summary>
    void ErrorBanGameCallBack(object param)
    {
        Debug.Log("-- silent -- you banned to play game, please reset login or call the customer service");
        GameMain.Instance.GameReStart();
        flagErrorBanGame = true;
    }
    /// <summary>
    /// Starts true so the first ban error shows a panel. It stays false until the callback runs, so
    /// repeated ban errors do not stack panels.
    /// </summary>
    bool flagErrorBanGame = true;

    public void HandleLogic(int ptkType, int error, byte[] al)
    {
        if (error != 0)
        {
            //判断封号error
            Debug.Log(" ....................................... error " + error);
            if (error == SystemDataContant.errorBanGame)
            {
                if (flagErrorBanGame)
                {
                    string str = GameTools.GetErrCodeText(SystemDataContant.errorBanGame);
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(str, ErrorBanGameCallBack, null, ErrorBanGameCallBack, null);
                    flagErrorBanGame = false;
                }
                
            }
            else
                GameMain.Instance.evt.CallEvent(5000, error);
            UnitySingleton<NetworkManager>.Instance.isWaiting = false;

        }
        else
        {
            // For example, a preCode of 15 matches packet 2015 and ends the wait.
            if (UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode + 2000 == ptkType)
                UnitySingleton<NetworkManager>.Instance.isWaiting = false;

            switch (ptkType)
            {

                case 2015:
                    CacheResponse ack2 = UnitySingleton<NetworkManager>.Instance.Parse<CacheResponse>(al);

                    DataPool.Instance.handleCache(ack2);

                    // Returning here skips the CallEvent below while cachePackerVec still holds
                    // entries.
                    if (DataPool.Instance.cachePackerVec.Count > 0)
                        return;

                    break;
                case 2200:
                    EnQueueChatModel(al);
                    break;
                case 2205:
                    NotifyGuildResMakeGroup notifyGuildResMakeGroup = UnitySingleton<NetworkManager>.Instance.Parse<NotifyGuildResMakeGroup>(al);
                    string notifyStr = GameTools.GetErrCodeText(2170, notifyGuildResMakeGroup.leader_name, notifyGuildResMakeGroup.target_guild_name);
                    ChatUnit chatUnit = new ChatUnit();
                    chatUnit.type = ChatType.CHAT_WORLD;
                    chatUnit.message = notifyStr;
                    Singleton<ChatModel>.Instance.TopMsg.Enqueue(chatUnit);
                    break;
                default:
                    break;
            }

            // Raised under the packet's own type number, with the raw bytes, for every successful
            // packet that did not return early.
            GameMain.Instance.evt.CallEvent(ptkType, al);
        }
    }

    void EnQueueChatModel(byte[] al)
    {
        NotifyMessage ack = UnitySingleton<NetworkManager>.Instance.Parse<NotifyMessage>(al);
        string message = ack.message;
        ChatUnit notifyTips = new ChatUnit();
        notifyTips.type = ChatType.CHAT_WORLD;

        string notifyStr = null;
        // NOTIFY_COMMON carries a numeric text code in message. NOTIFY_WORLDBOSS carries
        // comma-separated fields whose first field is a language id. Any other type leaves
        // notifyStr null, and the unit is still queued with a null message.
        switch (ack.type)
        {
       
            case NotifyType.NOTIFY_COMMON:
                notifyStr = GameTools.GetErrCodeText(int.Parse(ack.message));

                break;
            case NotifyType.NOTIFY_WORLDBOSS:
                string[] notifyValue = message.Split(',');
                StaticLanguageVo staticLanguageVo = StaticDataPool.staticLanguagePool.GetStaticDataVo(int.Parse(notifyValue[0]));
                notifyStr = FixTool.GetArrStringToString(new string[] { staticLanguageVo.desc, ":", staticLanguageVo.content });
                // For "12" the fields are [1] a nickname, [2] a text code and [3] an hp value. The
                // raw hp value selects the HP detail row, then it is divided by 10 for display:
                // 455 gives 45. The drop percentage is (1 - vo.id / 1000) * 100, so an id of 250
                // gives 75.
                if (notifyValue[0] == "12")
                {
                    
                    int hp = int.Parse(notifyValue[3]);
                    // Only when the named player is the local role does the army manager flag a
                    // dialog, with the divided hp.
                    if (notifyValue[1] == DataPool.Instance.roleInfo.nickname)
                    {
                        DataPool.Instance.armyMgr.dataShowDialog.bShowDialog = true;
                        DataPool.Instance.armyMgr.dataShowDialog.hp = hp/10;
                    }
                    StaticWorldBossHPDetailVo vo = StaticDataPool.staticWorldBossHpPool.GetStaticDataVo(hp);
                    hp/= 10;
                    float drop_percentage = (1-vo.id / 1000f) * 100;
                    notifyStr = GameTools.GetErrCodeText(1064, notifyValue[1], GameTools.GetErrCodeText(int.Parse(notifyValue[2])), hp.ToString(), vo.reward, drop_percentage.ToString());
                }
                else if (notifyValue[0] == "11")
                {
                    StaticWorldBossHPDetailVo vo = StaticDataPool.staticWorldBossHpPool.GetStaticDataVo(0);
                    notifyStr = GameTools.GetErrCodeText(1065, notifyValue[1], GameTools.GetErrCodeText(int.Parse(notifyValue[2])), vo.reward);
                }
                break;
        }
        notifyTips.message = notifyStr;
        Singleton<ChatModel>.Instance.TopMsg.Enqueue(notifyTips);
    }
}
