/*
 * Opens the chat panel and switches the current channel in ChatModel. It broadcasts the old and
 * new channel, and chatSuccess ignores its argument and broadcasts the input-refresh signal.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;


public class ChatCtrl : UnitySingleton<ChatCtrl>
{
    //显示聊天界面
    public void ShowChatPanel()
    {
        GameTools.OpenPanelID(PANEL_ID.ChatPanel, null);
    }

    //切换频道
    public void SwitchToChatType(com.torlebex.xxjn.proto.ChatType newType)
    {
        com.torlebex.xxjn.proto.ChatType oldType = Singleton<ChatModel>.Instance.curChat;
        // Choosing the current channel again changes nothing and broadcasts nothing.
        if (oldType != newType)
        {
            Singleton<ChatModel>.Instance.curChat = newType;
            Messenger.Broadcast_2<com.torlebex.xxjn.proto.ChatType, com.torlebex.xxjn.proto.ChatType>(NotiConst.gameModel_chatModle_switchtab_Signal.ToString(), oldType, Singleton<ChatModel>.Instance.curChat);
        }
    }

    public void chatSuccess(object obj)
    {
        Messenger.Broadcast(NotiConst.uiLogic_chatModle_freshinput_Signal.ToString());
    }

}
