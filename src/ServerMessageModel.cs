/*
 * Turns server notice packets into chat messages and replays them on a timer. A notice is shown at
 * once if its start has passed, then stored with its interval turned from minutes to seconds, and
 * a RealTimeEventManager callback is armed. Each callback shows at most one message sitting on an
 * interval boundary, re-arms itself and drops messages past their count. Two other server events
 * set NetworkManager.isAllopatric and show a box that restarts or quits the game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ServerMessageModel : Singleton<ServerMessageModel>
{
    public enum MessagePos
    {
        MessagePos_NoShow = 0,
        MessagePos_Notice = 1,
        MessagePos_Chat = 2,

    }
    public List<Message> listMessageProto = new List<Message>();

    public void Init()
    {
        listMessageProto.Clear();
        if (DataPool.Instance.mListServerMessage != null && DataPool.Instance.mListServerMessage.Count > 0)
        {
            // After this assignment both names refer to the same list, so removals here also
            // change DataPool.mListServerMessage.
            listMessageProto = DataPool.Instance.mListServerMessage;
            countTimeAllServerMessage();
        }
    }

    public ServerMessageModel()
    {
        GameMain.Instance.evt.AddListener(2202, OnResponseServerNotice);
        GameMain.Instance.evt.AddListener(2209, OnAllopatric);
        GameMain.Instance.evt.AddListener(2207, OnServerSafeguard);
    }
    private void OnAllopatric(object param)
    {
        NetworkManager.Instance.isAllopatric = true;

        // The box callback restarts the game, while OnServerSafeguard quits the application
        // instead.
        HotShowBox.Show(LanguageMgr.Get("allopatric"), GameMain.Instance.GameReStart);
    }
    private void OnServerSafeguard(object param)
    {
        NetworkManager.Instance.isAllopatric = true;
        HotShowBox.Show(LanguageMgr.Get("serverSafeguard"), Application.Quit);
    }
    private void OnResponseServerNotice(object param)
    {
        byte[] buffer = (byte[])param;
        Stream stream = new MemoryStream(buffer);
        // The parameter must be a byte[] holding a protobuf Message; the cast fails on anything
        // else.
        Message mee = Serializer.Deserialize<Message>(stream);

        // An id of -1 marks an error-code notice. The content code's text is passed to
        // GetReplaceStriing with the first _split_ part and the text of the second part's code.
        // Such notices are shown once and are never stored or scheduled; fewer than two parts only
        // logs.
        if (mee.id == -1)
        {
            string[] arg_sp = mee.args.Split(new string[] { "_split_" }, StringSplitOptions.RemoveEmptyEntries);
            if (arg_sp.Length < 2)
            {
                UnityEngine.Debug.LogError("推送异常," + mee.args);
            }
            else
            {
                mee.content = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(int.Parse(mee.content)), new string[] { arg_sp[0], GameTools.GetErrCodeText(int.Parse(arg_sp[1])) });
                showSeverMessageToPlayer(mee.content, mee);
            }
            return;
        }

        // A notice whose start is still ahead is not shown now, but it is still stored and
        // scheduled below.
        if (GameTools.GetServerTimeToCliend() >= mee.start)
        {
            showSeverMessageToPlayer(mee.content, mee);
        }
        else
        {
            Debug.Log("-- silent -- the Message Proto is not start time");
        }
        // Minutes to seconds; an interval of 0 is not scheduled.
        mee.interval = mee.interval * 60;
        // Stored before the interval check, so a notice with a zero interval stays in the list
        // with no timer armed for it.
        listMessageProto.Add(mee);
        if (mee.interval <= 0) { Debug.LogError("-- silent -- error !!! ServerMessageModel.OnResponseServerNotice() ---->>>> mee.interval == 0"); return; }


        // Before the start, timeTolLong is negative; a start 90 s away with a 600 s interval
        // gives timeTolLong -90, so the second branch waits 90 s until the start.
        int timeTolLong = GameTools.GetServerTimeToCliend() - mee.start;
        var timeCount = timeTolLong / (mee.interval);
        var timeInterval = timeTolLong % (mee.interval);
        // After the start and with rounds left, the wait runs to the next boundary: 700 s after
        // the start with a 600 s interval gives timeCount 1 and remainder 100, so the timer fires
        // in 500 s.
        if ((timeTolLong >= 0) && (timeCount < mee.count))
        {
            int timeEnd = mee.interval - timeInterval;
            RealTimeEventManager.Instance.AddTimeEvent(timeEnd, showOneServerMessageWithTimeEnd);
        }
        else
        {
            int timeEnd = mee.start - GameTools.GetServerTimeToCliend();
            RealTimeEventManager.Instance.AddTimeEvent(timeEnd, showOneServerMessageWithTimeEnd);
        }

    }

    private void countTimeAllServerMessage()
    {
        Debug.Log("-- silent -- -- listMessageProto.count == " + listMessageProto.Count);
        // Walks backwards because countTimeOneServerMessage may remove the current entry.
        for (int i = listMessageProto.Count - 1; i >= 0; --i)
        {
            listMessageProto[i].interval = listMessageProto[i].interval * 60;
            countTimeOneServerMessage(listMessageProto[i]);
        }
    }
    public void countTimeOneServerMessage(Message serverMessage)
    {

        int timerInterval = serverMessage.interval;
        int startTime = serverMessage.start;
        int endtime = serverMessage.end;
        int timesCount = serverMessage.count;

        int timesRound = 0;
        int timerIntervalHave = 0;
        int curServerTime = GameTools.GetServerTimeToCliend();//unity客户端粗略的服务器时间
        if (curServerTime < startTime)
        {
            Debug.Log("-- silent -- the Message Proto is not start time");
            return;
        }
        else
        {
            // Both counters are still zero here, so these checks drop the message once the server
            // time is past its end.
            if (timesRound > timesCount || curServerTime > endtime)
            {
                listMessageProto.Remove(serverMessage);
                return;
            }
            else if (timesRound == timesCount && timerIntervalHave > 0)
            {
                listMessageProto.Remove(serverMessage);
                return;
            }
            if (timerInterval <= 0) { Debug.LogError("-- silent -- error !!! ServerMessageModel.countTimeOneServerMessage() -->> line:111 ---->>>> timeInterval == 0"); return; }
            // Started at 1000 with a 600 s interval and now 2300, the remainder is 100, so the
            // delay to the next boundary is 500.
            timesRound = (int)((curServerTime - startTime) / timerInterval);
            timerIntervalHave = (curServerTime - startTime) % timerInterval;

            int delayTime = timerInterval - timerIntervalHave;

            RealTimeEventManager.Instance.AddTimeEvent(delayTime, showOneServerMessageWithTimeEnd);
        }

    }

    private void showOneServerMessageWithTimeEnd()
    {
        // Walks backwards so removals do not skip entries. A message is shown only when the
        // elapsed time is an exact multiple of its interval, so the timer must fire on that
        // second; the first such message ends the scan.
        for (int i = listMessageProto.Count - 1; i >= 0; --i)
        {
            Message messageTemp = listMessageProto[i];
            // A non-positive interval stops the whole scan, not just this entry.
            if (messageTemp.interval <= 0) { Debug.LogError("-- silent -- error !!! ServerMessageModel.showOneServerMessageWithTimeEnd() -->> line:139 ---->>>> messageTemp.interval == 0"); return; }

            var timesRound = (int)((GameTools.GetServerTimeToCliend() - messageTemp.start) / messageTemp.interval);
            var timerIntervalHave = (GameTools.GetServerTimeToCliend() - messageTemp.start) % messageTemp.interval;
            if (timesRound > messageTemp.count)
            {
                Debug.Log("-- silent -- delete one List Message Proto");
                listMessageProto.Remove(messageTemp);
            }
            if (timesRound >= 0 && timesRound <= messageTemp.count && timerIntervalHave == 0)
            {
                Debug.Log("-- silent -- time pass  -- " + i + " ----------- " + timerIntervalHave);
                showSeverMessageToPlayer(messageTemp.content, listMessageProto[i]);
                // Re-armed only when a message is shown; if none lands on a boundary, this
                // callback sets no further timer.
                RealTimeEventManager.Instance.AddTimeEvent(messageTemp.interval, showOneServerMessageWithTimeEnd);
                return;
            }
        }
    }

    private void showSeverMessageToPlayer(string str, Message mee, ChatType chatType = ChatType.CHAT_WORLD)
    {
        ChatUnit cu = new ChatUnit();
        cu.message = str;
        cu.type = chatType;
        // Goes to ChatModel.TopMsg with chatType, world chat by default; the notification entry
        // below uses mee.content rather than str.
        Singleton<ChatModel>.Instance.TopMsg.Enqueue(cu);
        ToNotificationMsg(mee, ChatType.CHAT_NOTIFICATION);
    }

    public void ToNotificationMsg(Message message, ChatType chatType = ChatType.CHAT_NOTIFICATION)
    {
        ChatUnit cuNotification = new ChatUnit();
        cuNotification.message = message.content;
        cuNotification.tm = message.start;
        cuNotification.type = ChatType.CHAT_NOTIFICATION;
        Singleton<ChatModel>.Instance.notificationMsg.Add(cuNotification);
        // While the notification tab is open, it is switched to the private tab and then selected
        // again.
        if (Singleton<ChatModel>.Instance.curChat == ChatType.CHAT_NOTIFICATION)
        {
            ChatCtrl.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
            ChatCtrl.Instance.SwitchToChatType(ChatType.CHAT_NOTIFICATION);
        }
    }

}
