/*
 * Shows the private chat tab and the name of the current chat partner. On enable it builds rows
 * for the private chat units straight away, with no delay, and subscribes to new-message and
 * partner-changed signals; each table reposition scrolls the view to its end. A new private
 * message adds a ChatBar row only when its toRoleOnline is 0; otherwise a tip is shown. On disable
 * it detaches the reposition hook, closes every row and unsubscribes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using ProtoBuf;

public class SubPrivateChatShowPanel : MonoBehaviour , ISubChatShowPanel
{
    public UILabel roleName;

    public UITable table;
    public UIScrollView scorView;

    private void OnEnable()
    {
        table.onReposition += SetPosition;
        SetPrivateRole();
        spawnUnits = null;
        //这儿移步 不要加等待 瞬时打开就行了
        LoadChatUnits();

        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
        // Refreshes the partner name whenever ChatModel signals that privateVo changed.
        Messenger.AddListener(NotiConst.gameModel_chatModle_setPrivateRole_Signal.ToString(), SetPrivateRole);

    }


    private void OnDisable()
    {

        if (table.onReposition != null) table.onReposition -= SetPosition;

        if (spawnUnits != null && spawnUnits.Running)
        {
            spawnUnits.Stop();
        }

        foreach (Transform item in table.transform)
        {
            item.GetComponent<DragItemPanel>().Close();
        }

        Messenger.RemoveListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_setPrivateRole_Signal.ToString(), SetPrivateRole);
    }

    public void SetPrivateRole()
    {
        // Shows an empty name when no partner is set.
        roleName.text = Singleton<ChatModel>.Instance.privateVo != null ? Singleton<ChatModel>.Instance.privateVo.name : string.Empty;
    }


    public void LoadChatUnits()
    {

        List<ChatUnit> originUnits = Singleton<ChatModel>.Instance.getPrivateChatUnitsWithLimit();

        System.Collections.ArrayList spawnList = new System.Collections.ArrayList();
        for (int i = 0; i < originUnits.Count; i++)
        {
            // Each unit is wrapped in an object[] because DragItemPanel.InitModel takes a single
            // object argument.
            spawnList.Add(new object[] { originUnits[i] });
        }

        string dragItemPath = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.chatItem);
        for (int i = 0; table != null && spawnList != null && i < spawnList.Count; i++)
        {
            GameObject go = GameTools.AddChild(table.gameObject, dragItemPath);
            // Appending the index keeps the row names distinct.
            go.transform.name = go.transform.name + i;
            go.transform.localScale *= 1;           //将缩放数值设置为 本为1
            go.GetComponent<DragItemPanel>().InitModel(spawnList[i]);
            go.GetComponent<DragItemPanel>().TriggeriInitModelSignal();

        }

        if (table != null)
        {
            // Reposition triggers onReposition, which scrolls to the newest row through
            // SetPosition.
            table.Reposition();
        }

    }

    ChatType chatType = ChatType.CHAT_PRIVATE;

    Task spawnUnits = null;

    public void OnAddMail(ChatType chatType)
    {
        if (chatType == this.chatType)
        {
            // One private unit is popped from the model for every signal received with the private
            // chat type.
            ChatUnit unit = Singleton<ChatModel>.Instance.PopOnePrivate();
            // A row is added only when toRoleOnline equals 0; any other value shows tip 8147
            // instead.
            if (unit.toRoleOnline == 0)      //不在线的私聊 不弹了
            {
                string dragItemPath = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.chatItem);
                GameObject go = GameTools.AddChildInitialize(table.gameObject, dragItemPath);
                go.GetComponent<ChatBar>().InitModel(new object[] { unit });
                table.Reposition();
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8147), 0, false);//玩家不在线!
            }

        }
    }

    public void SetPosition()
    {
        // A drag amount of (1, 1) keeps the newest message in view.
        scorView.SetDragAmount(1f, 1f, false);
    }
}
