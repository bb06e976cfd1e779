/*
 * Drives the chat window. Init trims the world, guild and private message lists to their
 * configured maximums; InitWidget wires every button and shows the world tab group according to
 * config. OnEnable syncs both tab selectors with ChatModel.curChat and refreshes the unread dots.
 * BtnClick switches channels through ChatCtrl or sends a message after checking the role level,
 * empty input and a shared cooldown. Messenger signals, added and removed in pairs, clear the
 * inputs, switch the tabs and update the unread dots.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class mChatPanel : PanelUnit
{
    /// <summary>
    /// Both selectors are looked up on view[0] and view[1] on every access.
    /// </summary>
    public selectManager selectMgr { get { return basePanel.view[0].GetComponent<selectManager>(); } }
    public selectManager tabSelectMgr { get { return basePanel.view[1].GetComponent<selectManager>(); } }

    public override void Init()
    {
        // Removes the first surplus entries and keeps the last entries up to the maximum; for
        // example, a count of 120 with a maximum of 100 removes entries 0 to 19.
        if (Singleton<ChatModel>.Instance.worldMsg.Count > SystemDataContant.chat_WORLD_Max)
            Singleton<ChatModel>.Instance.worldMsg.RemoveRange(0, Singleton<ChatModel>.Instance.worldMsg.Count - SystemDataContant.chat_WORLD_Max);

        if (Singleton<ChatModel>.Instance.guildMsg.Count > SystemDataContant.chat_Guild_Max)
            Singleton<ChatModel>.Instance.guildMsg.RemoveRange(0, Singleton<ChatModel>.Instance.guildMsg.Count - SystemDataContant.chat_Guild_Max);

        if (Singleton<ChatModel>.Instance.privateMsg.Count > SystemDataContant.chat_private_Max)
            Singleton<ChatModel>.Instance.privateMsg.RemoveRange(0, Singleton<ChatModel>.Instance.privateMsg.Count - SystemDataContant.chat_private_Max);
    }

    public override void InitWidget()
    {
        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item.gameObject).onClick += BtnClick;
        }
        // The parent of the first button, with its siblings, is shown only when isopenworld is
        // set.
        basePanel.btns[0].transform.parent.gameObject.SetActive(GameMainConfig.Instance.isopenworld); 

    }

    public override void OnEnable()
    {
        // curChat is passed as both the old and the new value, and OncurChatChanged reads only the
        // new one.
        OncurChatChanged(Singleton<ChatModel>.Instance.curChat, Singleton<ChatModel>.Instance.curChat);
        GuildChatRuby();
        PrivateChatRuby();
    }

    protected override void OnAddListener()
    {
        Messenger.AddListener(NotiConst.uiLogic_chatModle_freshinput_Signal.ToString(), FreshView);
        Messenger.AddListener<ChatType, ChatType>(NotiConst.gameModel_chatModle_switchtab_Signal.ToString(), OncurChatChanged);
        Messenger.AddListener(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString(), PrivateChatRuby);
        Messenger.AddListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), GuildChatRuby);
    }

    protected override void OnRemoveListener()
    {
        Messenger.RemoveListener(NotiConst.uiLogic_chatModle_freshinput_Signal.ToString(), FreshView);
        Messenger.RemoveListener<ChatType, ChatType>(NotiConst.gameModel_chatModle_switchtab_Signal.ToString(), OncurChatChanged);
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString(), PrivateChatRuby);
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), GuildChatRuby);

    }

    void GuildChatRuby()
    {
        // normal_sprite[1] is the guild unread dot and normal_sprite[0] is the private one; each
        // shows only while its unread count is above 0.
        basePanel.normal_sprite[1].gameObject.SetActive(Singleton<ChatModel>.Instance.notReadGuildMsgCount > 0); 

    }
    void PrivateChatRuby()
    {
        basePanel.normal_sprite[0].gameObject.SetActive(Singleton<ChatModel>.Instance.notReadPrivateMsgCount > 0);
    }
    public override void OnDisable()
    {
        // Cancelling makes the handle inactive, so reopening the panel clears any cooldown that
        // was still running.
        if (chatCd.Active)
            chatCd.Cancel();
    }

    /// <summary>
    /// All three send buttons share this one handle, so sending on any channel blocks sending on
    /// every channel until the timer ends.
    /// </summary>
    vp_Timer.Handle chatCd = new vp_Timer.Handle();

    void BtnClick(GameObject goObj)
    {
        // The value of config const 4 is the cooldown length in seconds, and it is read on every
        // click.
        CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(4);
        switch (goObj.name)
        {
            case "shijieB":  //切换到世界聊天面板
                ChatCtrl.Instance.SwitchToChatType(ChatType.CHAT_WORLD);
                break;
            case "siliaoB":  //切换到私聊聊天面板
                ChatCtrl.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
                break;
            case "gonghuiB":
                // A union_id of 0 shows tip 170 and stays on the current tab.
                if (Singleton<RoleModel>.Instance.union_id == 0)
                {
                    string tempStr = GameTools.GetErrCodeText(170);
                    Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);
                    return;
                }
                ChatCtrl.Instance.SwitchToChatType(ChatType.CHAT_GUILD);
                break;
            case "danmuB":
                ChatCtrl.Instance.SwitchToChatType(ChatType.CHAT_NOTIFICATION);
                break;
            case "BackBtn":   //关闭面板
                GameTools.ClosePanelID(panelId);
                break;
            case "World_send":   // 发送世界消息
                if (ChatStartLevel())
                {

                    // The Trim check also rejects input made only of whitespace, which shows tip
                    // 1081.
                    if (basePanel.inputs[0].value == "" || basePanel.inputs[0].value.Trim() == "")
                    {
                        string tempStr = GameTools.GetErrCodeText(1081);
                        Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);
                        return;
                    }

                    // The cooldown is checked only after the level and empty-input checks pass, so
                    // those errors show even while a cooldown is running.
                    if (chatCd.Active)
                    {
                        string tempStr = GameTools.GetErrCodeText(1082);
                        Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);
                        return;
                    }
                    // The cooldown starts before the message is sent, and its callback only logs.
                    vp_Timer.In(vo.value * 1f, () =>
                    {
                        Debug.Log("聊天CD结束");
                    }, chatCd);

                    ChatMsg chatReq = new ChatMsg();
                    chatReq.data.type = ChatType.CHAT_WORLD;
                    // Words matched by the mask-word table are replaced with "*" before sending.
                    chatReq.data.message = StaticDataPool.configMaskWordPool.GetInMaskWordStr(basePanel.inputs[0].value, "*");
                    GameMain.Instance.SendChat(chatReq);
                }
                break;
            case "GongHui_send":   //发送公会消息
                if (ChatStartLevel())
                {
                    if (basePanel.inputs[1].value == "" || basePanel.inputs[1].value.Trim() == "")
                    {
                        string tempStr = GameTools.GetErrCodeText(1081);
                        Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);
                        return;
                    }

                    if (chatCd.Active)
                    {
                        string tempStr = GameTools.GetErrCodeText(1082);
                        Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);
                        return;
                    }
                    vp_Timer.In(vo.value * 1f, () =>
                    {
                        Debug.Log("聊天CD结束");
                    }, chatCd);

                    ChatMsg chatReq = new ChatMsg();
                    chatReq.data.type = ChatType.CHAT_GUILD;
                    chatReq.data.message = StaticDataPool.configMaskWordPool.GetInMaskWordStr(basePanel.inputs[1].value, "*");
                    GameMain.Instance.SendChat(chatReq);
                }
                break;
            case "Private_send":  //发送私聊消息
                if (ChatStartLevel())
                {
                    if (basePanel.inputs[2].value == "" || basePanel.inputs[2].value.Trim() == "")
                    {
                        string tempStr = GameTools.GetErrCodeText(1081);
                        Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);
                        return;
                    }
                    // Without a selected partner (privateVo null), tip 1083 is shown and nothing
                    // is sent.
                    if (Singleton<ChatModel>.Instance.privateVo == null)
                    {
                        string tempStr = GameTools.GetErrCodeText(1083);
                        Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);
                        return;
                    }
                    if (chatCd.Active)
                    {
                        string tempStr = GameTools.GetErrCodeText(1082);
                        Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);
                        return;
                    }
                    vp_Timer.In(vo.value * 1f, () =>
                    {
                        Debug.Log("聊天CD结束");
                    }, chatCd);

                    ChatMsg chatReq = new ChatMsg();
                    chatReq.data.type = ChatType.CHAT_PRIVATE;
                    chatReq.data.message = StaticDataPool.configMaskWordPool.GetInMaskWordStr(basePanel.inputs[2].value, "*");
                    chatReq.data.toRole = new ChatRole();
                    // The recipient is addressed by both its rid and its region, taken from
                    // privateVo.
                    chatReq.data.toRole.rid = Singleton<ChatModel>.Instance.privateVo.rid;
                    chatReq.data.toRole.region = Singleton<ChatModel>.Instance.privateVo.region;
                    GameMain.Instance.SendChat(chatReq);
                }
                break;
            case "TanMu_send":   //发送弹幕消息
                // This button always shows tip 5000 and sends nothing.
                string tempStr5000 = GameTools.GetErrCodeText(5000);    //模块未开尚未提供此功能
                Singleton<SceneMgr>.Instance.CreateTip(tempStr5000, 0, false);
                break;
        }
    }

    bool ChatStartLevel()
    {
        // A role below chatStartLevel sees tip 3038 filled with the required level, and every send
        // path stops there.
        if (Singleton<DataPool>.Instance.roleInfo.level < GameMainConfig.Instance.chatStartLevel)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3038, GameMainConfig.Instance.chatStartLevel.ToString()), 0, false);
            return false;
        }
        else return true;
    }

    #region MVC

    //切换到私聊 刷新标题
    public void OncurChatChanged(ChatType oldValue, ChatType newValue)
    {
        Debug.Log( " OncurChatChanged " + newValue);
        // The ChatType value, cast to int, is used as the index in both selectors, so the enum
        // order has to match the tab order.
        tabSelectMgr.SetStar((int)newValue);
        selectMgr.SetStar((int)newValue);
    }

    //刷新输入
    void FreshView()
    {
        // Clears every input field, not only the one for the current channel.
        foreach (var item in basePanel.inputs)
        {
            item.value = string.Empty;
        }
    }
    #endregion
}
