using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// Shows the world chat tab. On enable it builds one DragItemPanel row per world chat unit straight
/// away and repositions the table; each reposition scrolls the view to its end. World messages
/// signalled through Messenger add a ChatBar row taken from PopOneWorld. On disable it closes every
/// row, detaches the reposition hook and unsubscribes.
/// </summary>
public class SubWorldChatShowPanel : MonoBehaviour , ISubChatShowPanel
{
    public UITable table;
    public UIScrollView scorView;

    private void OnEnable()
    {
        // Hooked before LoadChatUnits, so the reposition at the end of the load already scrolls to
        // the newest row.
        table.onReposition += SetPosition;
        LoadChatUnits();
        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
    }

    private void OnDisable()
    {

        // Closes each row on disable; rows are expected to carry a DragItemPanel.
        foreach (Transform item in table.transform)
        {
            item.GetComponent<DragItemPanel>().Close();
        }
        if (table.onReposition != null) table.onReposition -= SetPosition;
        Messenger.RemoveListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);

    }

    public void LoadChatUnits()
    {
        List<ChatUnit> originUnits = Singleton<ChatModel>.Instance.getWorldChatUnitsWithLimit();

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
            // The index suffix gives the rows distinct names.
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

    ChatType chatType = ChatType.CHAT_WORLD;

    public void OnAddMail(ChatType chatType)
    {
        // Only world messages are handled; every other chat type is ignored.
        if (chatType == this.chatType)
        {
            string dragItemPath = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.chatItem);
            GameObject go =  GameTools.AddChildInitialize(table.gameObject, dragItemPath);
            go.GetComponent<ChatBar>().InitModel(new object[] { Singleton<ChatModel>.Instance.PopOneWorld() });
            table.Reposition(); 
        }

    }
    public void SetPosition()
    {
        // A drag amount of (1, 1) scrolls to the end, where new rows are added.
        scorView.SetDragAmount(1f, 1f, false);
    }
}
