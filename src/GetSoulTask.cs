/*
 * Guide step that shows the get-soul story animation, then a reward panel with three souls, and
 * finishes when the confirm button is clicked. EnterTask finds the "juqing" child under "2DUI",
 * activates it, starts the animation and subscribes JuQingFinish to its finishSignal. JuQingFinish
 * unsubscribes, then runs AddWinPanel before SetWinPanel, because SetWinPanel looks up children of
 * getSoulPanel. OnSureClick detaches its handler and calls FinishTask, which destroys the panel
 * before the base finish runs.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
/// <summary>
/// 获得战魂
/// </summary>
public class GetSoulTask : GuideTaskBase
{
    public GameObject getSoulPanel;

    public override void EnterTask()
    {

        GameObject twoDui = GameObject.Find("2DUI").gameObject;
        var juqingPanel = twoDui.transform.Find("juqing").gameObject.GetComponent<JuQingPanel>();
        juqingPanel.gameObject.SetActive(true);
        juqingPanel.showGetSoulAnimation();
        juqingPanel.finishSignal += JuQingFinish;
    }

    public override void ExcuseTask()
    {
        
    }

    public override void FinishTask()
    {
        // The reward panel is destroyed before base.FinishTask runs.
        NGUITools.Destroy(getSoulPanel);
        base.FinishTask();
    }

    public void JuQingFinish(JuQingPanel panel)
    {
        panel.finishSignal -= JuQingFinish;
        AddWinPanel();
        SetWinPanel();
    }

    public void AddWinPanel()
    {
        var arr = FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.BattleGetSoulPanel);
        getSoulPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, arr);

    }

    public void SetWinPanel()
    {

        var dropItemGrid = getSoulPanel.transform.Find("Sprite/left/DropItemGridTiny").GetComponent<BoxItemGrid>();
        // para1, para2 and para3 each give one soul item id, shown with count 1 and frag 0 in the
        // left, middle and right slots in that order.
        dropItemGrid.InitModel(new object[] { BoxRewardType.soul, new ItemDrop() { type = (int)RewardType.SOUL, itemId = int.Parse(vo.para1), num = 1, frag =  0 } });

        var dropItemGrid2 = getSoulPanel.transform.Find("Sprite/middle/DropItemGridTiny").GetComponent<BoxItemGrid>();
        dropItemGrid2.InitModel(new object[] { BoxRewardType.soul, new ItemDrop() { type = (int)RewardType.SOUL, itemId = int.Parse(vo.para2), num = 1, frag = 0 } });


        var dropItemGrid3 = getSoulPanel.transform.Find("Sprite/right/DropItemGridTiny").GetComponent<BoxItemGrid>();
        dropItemGrid3.InitModel(new object[] { BoxRewardType.soul, new ItemDrop() { type = (int)RewardType.SOUL, itemId = int.Parse(vo.para3), num = 1, frag = 0 } });


        var btnGo = getSoulPanel.transform.Find("Sprite/querenB").gameObject;
        UIEventListener.Get(btnGo.gameObject).onClick += OnSureClick;


    }

    public void OnSureClick(GameObject btn)
    {
        // The button is found again by the same path so the handler added in SetWinPanel can be
        // removed and a second click does nothing.
        var btnGo = getSoulPanel.transform.Find("Sprite/querenB").gameObject;
        UIEventListener.Get(btnGo.gameObject).onClick -= OnSureClick;
        FinishTask();

    }
}
