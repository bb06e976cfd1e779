/*
 * Shows the system notification tab. On enable it waits delay seconds and then starts a Task that
 * runs GameTools.SpawnDragItems over the notification units; when the Task completes, it clears
 * spawnUnits and scrolls to the end. New notifications signalled through Messenger add a ChatBar
 * row, reposition the table and scroll to the end. On disable it cancels a pending timer, stops a
 * running spawn Task and unsubscribes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using ProtoBuf;

public class SubNotificationChatShowPanel : MonoBehaviour , ISubChatShowPanel
{
    public UITable table;
    public UIScrollView scorView;
    private void OnEnable()
    {

        // The Task reference is reset so that OnDisable only stops a Task started during this
        // activation.
        spawnUnits = null;
        vp = new vp_Timer.Handle();
        vp_Timer.In(delay, () => { vp = null; LoadChatUnits(); }, vp);
        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
    }

    private void OnDisable()
    {
        // Cancelling here keeps a delayed load from firing after the panel is hidden.
        if (vp != null && vp.Active) vp.Cancel();
        if (spawnUnits != null && spawnUnits.Running)
        {
            spawnUnits.Stop(); Debug.Log("关闭协程");
        }
        Messenger.RemoveListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
    }
    public void LoadChatUnits()
    {
        List<ChatUnit> originUnits = Singleton<ChatModel>.Instance.GetSystemChatUnitsWithLimit();

        System.Collections.ArrayList spawnList = new System.Collections.ArrayList();
        for (int i = 0; i < originUnits.Count; i++)
        {
            // Each unit is wrapped in an object[] to match the item format that SpawnDragItems
            // receives.
            spawnList.Add(new object[] { originUnits[i] });
        }

        string dragItemPath = UI.DragItem.prePath + "/" + UI.DragItem.chatItem;
        // The rows are spawned by a coroutine-backed Task rather than in one frame, and the
        // completion callback is what scrolls the view to the newest row.
        spawnUnits = new Task(GameTools.SpawnDragItems(table, spawnList, dragItemPath, 1, null,()=>
        {
            Debug.Log(" 重置一下位置 ");
            spawnUnits = null;
            scorView.SetDragAmount(1f, 1f, false);
        }), true);
    }
    ChatType chatType = ChatType.CHAT_NOTIFICATION;

    Task spawnUnits = null;

    [Header("加个延迟参数用来保证tween的执行")]
    public float delay = 0.5f;
    vp_Timer.Handle vp = null;

    public void OnAddMail(ChatType chatType)
    {
        if (chatType == this.chatType)
        {
            Debug.Log( " OnAddMail " + chatType + " message " + Singleton<ChatModel>.Instance.PopOneNotification().message );
            string dragItemPath = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.chatItem);
            GameObject go = GameTools.AddChildInitialize(table.gameObject, dragItemPath);
            go.GetComponent<ChatBar>().InitModel(new object[] { Singleton<ChatModel>.Instance.PopOneNotification() });
            table.Reposition();
            // Scrolls explicitly because this panel has no onReposition hook.
            scorView.SetDragAmount(1f, 1f, false);
        }
    }
}
