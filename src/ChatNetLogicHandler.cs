/*
 * Routes chat-channel packets by type. A nonzero error is logged and raised as event 5000. Packet
 * 2042 is parsed into a ChatUnit and filed into ChatModel collections according to its chat type,
 * and packet 2041 goes to ChatCtrl.
 */
using UnityEngine;
using CtlAudio;
using com.torlebex.xxjn.proto;

public class ChatNetLogicHandler : UnitySingleton<ChatNetLogicHandler>
{

    public void HandleLogic(int ptkType, int error, byte[] al)
    {
        if (error != 0)
        {
            Debug.Log(" HandleLogic   error " + error);
            GameMain.Instance.evt.CallEvent(5000, error);
        }
        else
        {
            switch (ptkType)
            {

                case 2042:
                    ON_NOTIFY_CHAT(al);
                    break;
                case 2041:
                    UnitySingleton<ChatCtrl>.Instance.chatSuccess(al);
                    break;


            }
        }
    }
    /// <summary>
    /// 公告
    /// </summary>
    public void ON_NOTIFY_CHAT(object arg)
    {
        ChatUnit ack = UnitySingleton<NetworkManager>.Instance.Parse<ChatUnit>(arg);
        Debug.Log(" ON_NOTIFY_CHAT " + ack.type);
        if (ack.type == ChatType.CHAT_WORLD)
        {
            // World messages go both to the world history and to the TopMsg queue.
            Singleton<ChatModel>.Instance.worldMsg.Add(ack);
            Singleton<ChatModel>.Instance.TopMsg.Enqueue(ack);
        }
        else if (ack.type == ChatType.CHAT_PRIVATE)
        {
            Singleton<ChatModel>.Instance.EqueueNotReadyReadMsg(ack);
        }
        else if (ack.type == ChatType.CHAT_GUILD)
        {
            // Guild messages are queued only when their union_id equals the player's own union_id;
            // other guilds' messages skip this step.
            if (ack.union_id ==Singleton<RoleModel>.Instance.union_id)
            {
                Singleton<ChatModel>.Instance.EqueueNotReadyReadGuildMsg(ack);
            }
        }
            // This check is separate from the chain above, so a notification is matched here on
            // its own.
            if(ack.type==ChatType.CHAT_NOTIFICATION)
                Singleton<ChatModel>.Instance.notificationMsg.Add(ack);
        // Every unit parsed here, whatever its type, is added to allMag and announced with a
        // broadcast that carries its type.
        Singleton<ChatModel>.Instance.allMag.Add(ack);
        Messenger.Broadcast<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), ack.type);
    }
}
