/*
 * Guide step that shows a tip dialog and a set-name panel together and finishes once the server
 * confirms a name change. EnterTask creates both panels under the current scene and listens for
 * CHGNAME responses. resp_changeName parses each response, reports a Rename event to the SDK, and
 * calls FinishTask only on ROLE_SUCCESS, so any other result keeps the step open. ClearTask
 * destroys both panels and removes the listener.
 */
using Net.Nest;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// 没有弹出框需要进行点击进行下一步引导处理①弹框是否逻辑处理完成②创建引导操作界面③等待的外部条件触发
/// 需要修改名字的引导
/// </summary>
public class SystemGuide_None_Tip_WithChangeName : SystemGuideBaseTask
{
    public GameObject tip;
    public GameObject setNamePanel;
    public SystemGuide_None_Tip_WithChangeName(int taskId) : base(taskId)
    {

    }


    public override void EnterTask()
    {


        //对象名对引导对象UI界面
        var path = FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.GuideTipPanel);
        tip = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path);
        tip.GetComponent<GuideTipPanel>().Show(vo.Desc, vo.guideHeroId);//根据传过来的string赋值给弹框


        path = FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.SetNamePanel);
        setNamePanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path);
        setNamePanel.GetComponent<SetNamePanel>().SetOpenTypePanel(true);
        // The listener is removed in ClearTask, so responses after the step ends are ignored.
        GameMain.Instance.evt.AddListener((int)RequestCode.CHGNAME, resp_changeName); //引导相关

    }



    public override void ClearTask()
    {
        base.ClearTask();


        NGUITools.Destroy(tip);
        NGUITools.Destroy(setNamePanel);
        GameMain.Instance.evt.RemoveListener((int)RequestCode.CHGNAME, resp_changeName); //引导相关

    }

    private void resp_changeName(object obj)
    {
        ChangeNameResponse resp = NetworkManager.Instance.Parse<ChangeNameResponse>(obj);
        Debug.Log(" 命名返回 " + resp.result);
        //数据中心
        SDKManager.SendData(SubmitExtendDataType.Rename);

        // Any result other than ROLE_SUCCESS keeps both panels open for another attempt.
        if (resp.result == RoleResult.ROLE_SUCCESS)
            FinishTask();
    }
}
