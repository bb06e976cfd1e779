/*
 * Small static helpers: one returns the chapter id from whichever of two chapter models is in use,
 * one casts a value to T through its int value, and one switches scenes after hiding the current
 * scene and clearing the timeline and timers, optionally going through a preload scene first.
 */
using HotFix;
using System;
using UnityEngine;

public class PnaelVo
{
    public PANEL_ID panelId;
    public int page = 0;
}

public class HotTool
{
    public static int UICenterOnSwitch_Switch()
    {
        int id;
        // The expedition chapter is used only while its panel is visible; otherwise the
        // ectypeModel chapter is used.
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel].isVisable)
            id = Singleton<DataPool>.Instance.expeditionModel.curSelectChapter.chapterId;
        else
            id = DataPool.ectypeModel.curSelectChapter.chapterId;
        return id;
    }
}

public static class HotFixTool
{
    public static T RenewEnum<T>(T e)
    {
        // The int is boxed, so the cast to T unboxes it, which only works when T is int or an
        // int-backed enum.
        object r = (object)Convert.ToInt32(e);
        return (T)r;
    }
}

public class LoadManager
{
    public static string CurReadyLoadLevelName = "";
    public static void LoadSceen(string scName, bool needThroughPreLoad = true)
    {
        Singleton<SceneMgr>.Instance.HideCurrentScene();

        if (TimeLine.GetInstance() != null)
            TimeLine.GetInstance().Clear();

        vp_Timer.DestroyAll();

        CurReadyLoadLevelName = scName;
        GameMain.IsCurLoadScene = true;

        // With preload, IsCurLoadScene stays true and the target waits in CurReadyLoadLevelName.
        if (needThroughPreLoad)
        {
            HotSceneManager.LoadScene("PreLoadScene");
        }
        else
        {
            HotSceneManager.LoadScene(scName);
            GameMain.IsCurLoadScene = false;
        }
    }
}
