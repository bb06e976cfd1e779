/*
 * Every change to an unread queue, whether adding, popping or flushing, broadcasts that queue's
 * change signal through Messenger, so listeners can re-read notReadPrivateMsgCount or
 * notReadGuildMsgCount. Private and guild reads work two ways: a Pop moves one message from the
 * queue to the end of its history, while the WithLimit getters move the whole queue in arrival
 * order and then take the newest rows through Last. World and notification reads only look at
 * their lists. Init empties every store, clears the private partner and returns to the world
 * channel.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

/// <summary>
/// 聊天数据：各频道的历史记录、顶部滚动消息、私聊和公会的未读队列、当前频道和私聊对象。
/// 私聊/公会的新消息先进未读队列，界面取出(Pop/GetWithLimit)时才算读过并进历史记录。
/// </summary>
public class ChatModel : Singleton<ChatModel>
{
    public List<ChatUnit> worldMsg = new List<ChatUnit>();
    public List<ChatUnit> guildMsg = new List<ChatUnit>();
    public List<ChatUnit> privateMsg = new List<ChatUnit>();
    public List<ChatUnit> notificationMsg = new List<ChatUnit>();
    public List<ChatUnit> allMag = new List<ChatUnit>();
    public Queue<ChatUnit> TopMsg = new Queue<ChatUnit>();

    private Queue<ChatUnit> notReadPrivateMsg = new Queue<ChatUnit>();
    private Queue<ChatUnit> notReadGuildMsg = new Queue<ChatUnit>();

    public ChatType curChat = ChatType.CHAT_WORLD;
    public ChatRole privateVo;

    public int notReadPrivateMsgCount { get { return notReadPrivateMsg.Count; } }
    public int notReadGuildMsgCount { get { return notReadGuildMsg.Count; } }

    public void Init()
    {
        worldMsg.Clear();
        guildMsg.Clear();
        privateMsg.Clear();
        notificationMsg.Clear();
        allMag.Clear();
        TopMsg.Clear();
        notReadPrivateMsg.Clear();
        notReadGuildMsg.Clear();
        curChat = ChatType.CHAT_WORLD;
        privateVo = null;
    }

    /// <summary>
    /// Only the unread count changes here; privateMsg gains the message later, when it is popped or
    /// flushed.
    /// </summary>
    public void EqueueNotReadyReadMsg(ChatUnit unit)
    {
        notReadPrivateMsg.Enqueue(unit);
        Messenger.Broadcast(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString());
    }

    public void EqueueNotReadyReadGuildMsg(ChatUnit unit)
    {
        notReadGuildMsg.Enqueue(unit);
        Messenger.Broadcast(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString());
    }

    public ChatUnit PopOnePrivate()
    {
        // Dequeue throws when the queue is empty; notReadPrivateMsgCount tells whether a message
        // is waiting.
        ChatUnit unit = notReadPrivateMsg.Dequeue();
        privateMsg.Add(unit);
        Messenger.Broadcast(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString());
        return unit;
    }

    public ChatUnit PopOneGuild()
    {
        ChatUnit unit = notReadGuildMsg.Dequeue();
        guildMsg.Add(unit);
        Messenger.Broadcast(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString());
        return unit;
    }

    /// <summary>世界消息和公告在收到时已进历史记录，取最新的一条。</summary>
    public ChatUnit PopOneWorld()
    {
        // Index Count - 1 throws on an empty list, and nothing is removed, so repeated calls
        // return the same message.
        return worldMsg[worldMsg.Count - 1];
    }

    public ChatUnit PopOneNotification()
    {
        return notificationMsg[notificationMsg.Count - 1];
    }

    public List<ChatUnit> getWorldChatUnitsWithLimit()
    {
        return Last(worldMsg);
    }

    public List<ChatUnit> GetSystemChatUnitsWithLimit()
    {
        return Last(notificationMsg);
    }

    /// <summary>打开私聊页：未读的都算读过。</summary>
    public List<ChatUnit> getPrivateChatUnitsWithLimit()
    {
        if (notReadPrivateMsg.Count > 0)
        {
            // AddRange keeps queue order, so the oldest unread message lands first and the newest
            // stays at the end, where Last takes from.
            privateMsg.AddRange(notReadPrivateMsg);
            notReadPrivateMsg.Clear();
            Messenger.Broadcast(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString());
        }
        return Last(privateMsg);
    }

    public List<ChatUnit> GetGuildChatUnitsWithLimit()
    {
        if (notReadGuildMsg.Count > 0)
        {
            guildMsg.AddRange(notReadGuildMsg);
            notReadGuildMsg.Clear();
            Messenger.Broadcast(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString());
        }
        return Last(guildMsg);
    }

    // 最新的 curChatUnitMaxLimit 条
    private List<ChatUnit> Last(List<ChatUnit> list)
    {
        // With 30 messages and a limit of 20, count is 20 and GetRange(10, 20) returns items 10 to
        // 29, oldest first, as a new list; an empty list gives an empty result.
        int count = System.Math.Min(list.Count, SystemDataContant.curChatUnitMaxLimit);
        return list.GetRange(list.Count - count, count);
    }
}
