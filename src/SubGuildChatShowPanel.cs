/*
 * Shows the guild chat tab. On enable it waits delay seconds, then builds one DragItemPanel row
 * per guild chat unit under the table and repositions it; each reposition scrolls the view to its
 * end. New guild messages signalled through Messenger add a single ChatBar row taken from
 * PopOneGuild. On disable it closes every row and drops both subscriptions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class SubGuildChatShowPanel : MonoBehaviour , ISubChatShowPanel
{
    public UITable table;
    public UIScrollView scorView;
    private void OnEnable()
    {
        table.onReposition += SetPosition;
        //延迟加载
        vp = new vp_Timer.Handle();
        // The callback clears the handle before loading, so a non-null vp means the delayed load
        // is still pending.
        vp_Timer.In(delay, () => { vp = null; LoadChatUnits(); }, vp);

        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail); 
    }

    private void OnDisable()
    {
        foreach (Transform item in table.transform)
        {
            // Every child of the table is expected to carry a DragItemPanel.
            item.GetComponent<DragItemPanel>().Close();
        }
        Messenger.RemoveListener<ChatType>( NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
        if(table.onReposition != null) table.onReposition -= SetPosition; 
    }

    [Header("加个延迟参数用来保证tween的执行")]
    public float delay = 0.3f;

    vp_Timer.Handle vp = null;
    public void LoadChatUnits()
    {
        List<ChatUnit> originUnits = Singleton<ChatModel>.Instance.GetGuildChatUnitsWithLimit();

        // Each unit is wrapped in an object[] because DragItemPanel.InitModel receives it as a
        // single object argument.
        System.Collections.ArrayList spawnList = new System.Collections.ArrayList();
        for (int i = 0; i < originUnits.Count; i++)
        {
            spawnList.Add(new object[] { originUnits[i] });
        }

        string dragItemPath = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.chatItem);
        for (int i = 0; table != null && spawnList != null && i < spawnList.Count; i++)
        {
            GameObject go = GameTools.AddChild(table.gameObject, dragItemPath);
            // Appending the index gives each row a distinct name.
            go.transform.name = go.transform.name + i;
            go.transform.localScale *= 1;           //将缩放数值设置为 本为1
            go.GetComponent<DragItemPanel>().InitModel(spawnList[i]);
            go.GetComponent<DragItemPanel>().TriggeriInitModelSignal();

        }
        if (table != null)
        {
            table.Reposition();
        }
    }

    ChatType chatType = ChatType.CHAT_GUILD;

    public void SetPosition()
    {
        // A drag amount of (1, 1) moves the scroll view to its far end, where the newest rows are.
        scorView.SetDragAmount(1f, 1f, false);
    }

    public void OnAddMail(ChatType chatType)
    {
        // Every chat panel receives the same signal, so types other than guild are ignored here.
        if (chatType == this.chatType)
        {
            string dragItemPath = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.chatItem);
            GameObject go = GameTools.AddChildInitialize(table.gameObject, dragItemPath);
            go.GetComponent<ChatBar>().InitModel(new object[] { Singleton<ChatModel>.Instance.PopOneGuild() });
            table.Reposition();
        }
    }
}
