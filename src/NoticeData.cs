/*
 * Holds the announcement list parsed from a JSON text and decides whether it should pop up. A date
 * saved in PlayerPrefs limits the pop-up to at most once per calendar day.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class noticeInfo
{
    public int id;
    public string title;
    public string text;
}

public class NoticeData : Singleton<NoticeData>
{
    public List<noticeInfo> notices;

    public void Init()
    {
        notices = null;
    }

    public void Init(string noticeContent)
    {
        SimpleJSON.JSONNode ss = SimpleJSON.JSONNode.Parse(noticeContent);
        SimpleJSON.JSONArray eventNotice = ss["notice"].AsArray;
        notices = new List<noticeInfo>();
        // Walks the JSON array from its last element to its first, so notices ends up in reverse
        // array order: elements A, B, C become the list C, B, A.
        for (int i = eventNotice.Count - 1; i >= 0; --i)
        {

            noticeInfo info = new noticeInfo()
            {
                id = int.Parse(eventNotice[i]["id"]),
                title = eventNotice[i]["title"],
                text = eventNotice[i]["content"]
            };

            notices.Add(info);
        }
    }

    public bool hasNotice()
    {
        string lastString = PlayerPrefs.GetString("POP_NOTICE_MARK");
        if (lastString == "")
        {
            return notices != null && notices.Count > 0;
        }
        else
        {
            DateTime now = DateTime.Now;
            DateTime last = DateTime.Parse(lastString);
            // A saved mark with the same year, month and day as now means today's pop-up was
            // already shown, whatever the list holds.
            if (now.Year == last.Year && now.Month == last.Month && now.Day == last.Day)
            {
                return false;
            }
            else
                return notices != null && notices.Count > 0;
        }
    }
}
