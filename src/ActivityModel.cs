/*
 * Tracks the world-boss activity phase and its remaining seconds, and reacts to other activity
 * notices from the server. The constructor registers four handlers on the GameMain event bus under
 * numeric message ids. Each handler takes the payload as a byte array, deserializes a protobuf
 * message with ProtoBuf's Serializer, and then updates fields, broadcasts through Messenger, sends
 * a notice or requests fresh data. Init seeds the boss state from DataPool's cached activity list,
 * and the handlers then keep it current. Disable removes the same four handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using com.torlebex.xxjn.proto;

public class ActivityModel : Singleton<ActivityModel>
{
    /// <summary>
    /// Handlers cast the server's integer state straight to this enum, so these numbers must match
    /// the server's values.
    /// </summary>
    public enum BossActivityType
    {
        BossClose = 0,
        BossPrepare = 1,
        BossBattle = 2,
        BossRetention = 3,
        BossNone = 4
    }
    public string mMessage;
    public ActivityModel.BossActivityType curType = ActivityModel.BossActivityType.BossClose;
    /// <summary>
    /// Copied from leftSecs of the latest world-boss message and not counted down here.
    /// </summary>
    public int nLeftSecs = 0;//剩余秒数
    /// <summary>
    /// Subscribing here makes the handlers live as soon as the instance exists, before Init runs.
    /// </summary>
    public ActivityModel()
    {
        GameMain.Instance.evt.AddListener(2201, new Action<object>(this.OnResposeNotifyInfoActivity));
        GameMain.Instance.evt.AddListener(2200, new Action<object>(this.OnResposeNotifyActivity));
        GameMain.Instance.evt.AddListener(2203, new Action<object>(this.OnResponseNotifyOperationActivity));
        GameMain.Instance.evt.AddListener(2208, new Action<object>(OnResponseNotifySyncActivityChange));
    }
    public void Init()
    {
        List<NotifyActivity> test = Singleton<DataPool>.Instance.getAllActivity();
        if (test.Count > 0)
        {
            // Only the first world-boss entry is used; the break skips any later ones. Unlike the
            // push handler, this path always copies attackNum into the kill point.
            for (int i = 0; i < test.Count; i++)
            {
                if (test[i].type == NotifyType.NOTIFY_WORLDBOSS)
                {
                    curType = (BossActivityType)test[i].state;
                    nLeftSecs = test[i].leftSecs;
					 Singleton<DataPool>.Instance.armyMgr.nKillPoint = test[i].attackNum;
					 Messenger.Broadcast<ActivityModel.BossActivityType>(NotiConst.ServerBossActivityType,curType);
                    UnityEngine.Debug.Log(FixTool.GetArrStringToString("人物状态中boss战的状态为：", curType.ToString()));
                    break;
                }
            }
			test.Clear();
        }
    }
    void OnResposeNotifyInfoActivity(object arg)
    {
        // The event argument must be a byte array, or the cast throws InvalidCastException.
        byte[] bytes = (byte[])arg;
        Stream stream = new MemoryStream(bytes);
        NotifyActivity test = Serializer.Deserialize<NotifyActivity>(stream);
        if (test.type == NotifyType.NOTIFY_WORLDBOSS)
        {
            curType = (BossActivityType)test.state;
            nLeftSecs = test.leftSecs;
            // The kill point is zeroed in the close, none and prepare phases and kept in battle
            // and retention.
            if (curType == BossActivityType.BossClose || curType == BossActivityType.BossNone || curType==BossActivityType.BossPrepare )
            {
             

                Singleton<DataPool>.Instance.armyMgr.nKillPoint = 0;


            }

			Messenger.Broadcast<ActivityModel.BossActivityType>(NotiConst.ServerBossActivityType,curType);
            UnityEngine.Debug.Log(FixTool.GetArrStringToString("协议状态中boss战的状态为：", curType.ToString()));
			// A boss notice goes out only once gameData is loaded and the phase is prepare or
			// battle; the player's enable flag is passed along with the fixed id.
			if(GameDataManager.Instance.gameData != null && (curType == BossActivityType.BossPrepare || curType==BossActivityType.BossBattle))
			{
				SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeBossEnable,51585);
			}
        }
        else if (test.type == NotifyType.NOTIFY_STORE)
        {
			if(GameDataManager.Instance.gameData != null)
			{
				SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeStoreRefreshEnable,51590);
			}
        }
    }
    void OnResposeNotifyActivity(object arg)
    {
        byte[] bytes = (byte[])arg;
        Stream stream = new MemoryStream(bytes);
        NotifyMessage test = Serializer.Deserialize<NotifyMessage>(stream);
        // Only the latest message text is kept; PushActivity listeners read it from mMessage.
        this.mMessage = test.message;
			Messenger.Broadcast(NotiConst.PushActivity);
    }
    void OnResponseNotifyOperationActivity(object arg)
    {
        byte[] bytes = (byte[])arg;
        Stream stream = new MemoryStream(bytes);
        NotifyOperationActivity test = Serializer.Deserialize<NotifyOperationActivity>(stream);
        DataPool.Instance.acountInfo.is_open_operation_activity.is_open = test.is_open;
        // The operation-activity button is refreshed only when the MainUI2 panel is visible;
        // otherwise only the stored flag changes.
        PanelUnit unit = SceneMgr.Instance.current.panels[PANEL_ID.MainUI2];
        if (unit.isVisable)
        {
            (unit as MainUI).initOperationActBtn();
        }
    }

    /// <summary>
    /// 收到活动开关的通知
    /// </summary>
    /// <param name="arg"></param>
    void OnResponseNotifySyncActivityChange(object arg)
    {
        byte[] bytes = (byte[])arg;
        Stream stream = new MemoryStream(bytes);
        NotifyOperationActivity test = Serializer.Deserialize<NotifyOperationActivity>(stream);
        // It decodes the same message type as the 2203 handler, but instead of touching the UI it
        // asks the server for three activity lists again.
        DataPool.Instance.acountInfo.is_open_operation_activity.is_open = test.is_open;
        //开服活动状态改变
        Core.GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        //开服活动状态改变
        Core.GGameMsgProcess.GetInstance().SendGetAllActivityPack();
        //付费排行榜
        Core.GGameMsgProcess.GetInstance().SendGetAllChargeActivityPacket();

    }
    /// <summary>
    /// Fresh delegates still match the ones added in the constructor, because delegate equality
    /// compares target and method.
    /// </summary>
    void Disable()
    {
        GameMain.Instance.evt.RemoveListener(2201, new Action<object>(this.OnResposeNotifyInfoActivity));
        GameMain.Instance.evt.RemoveListener(2200, new Action<object>(this.OnResposeNotifyActivity));
        GameMain.Instance.evt.RemoveListener(2203, new Action<object>(this.OnResponseNotifyOperationActivity));
        GameMain.Instance.evt.RemoveListener(2208, new Action<object>(this.OnResponseNotifySyncActivityChange));
    }
}
