/*
 * Battle guide step that freezes time, lifts one mother-ship skill button onto a guide panel,
 * points the guide at a hero from the config, and waits for the player to use the skill. EnterTask
 * stops time, turns on the background collider, and runs ShineMotherShipSkillBtn and then
 * ShowArrow. ShowArrow writes into tip and curSkillGrid, so ShineMotherShipSkillBtn must run
 * first. The hero position that ShowArrow returns becomes the position BgControl checks.
 * OnUseSkill, registered for motherShipStartUseSkill, undoes all of this, unregisters itself and
 * schedules FinishTask.
 */
using UnityEngine;

using DG.Tweening;
using com.lorlatra.battlemodule;
/// <summary>
/// 母舰技能引导
/// 收集母舰子弹
/// </summary>
public class DragMotherShipSkill : GuideTaskBase
{

    /// <summary>
    /// Parent the skill grid had before it was moved under the guide panel; OnUseSkill puts the
    /// grid back here.
    /// </summary>
    public Transform cacheParent;
    public FightScene_MotherShipSkillGrid curSkillGrid;


    public BatteleGuideMotherShipSkillGuidePanel tip;

    public override void EnterTask()
    {


        // Pauses the battle while the player is guided; OnUseSkill sets the scale back to 1.
        Time.timeScale = 0f;
       

        BgControl.current.GetComponent<Collider>().enabled = true;
        
        ShineMotherShipSkillBtn();
        Vector2 usePos = ShowArrow();

        // BgControl accepts the drag only near rightPos, which is the guided hero's position from
        // ShowArrow.
        BgControl.current.needCheckPos = true;
        BgControl.current.rightPos = usePos;
        
        Messenger.AddListener<Vector2, SkillDataV2>(FixNotiConst.motherShipStartUseSkill, OnUseSkill);
    }

    public override void ExcuseTask()
    {


    }

    public override void ClearTask()
    {

    }



    //选中母舰技能
    public void ShineMotherShipSkillBtn()
    {
        var arr = FixTool.GetArrStringToString(UI.systemPanelPath + "/" + UI.BatteleGuideMotherShipSkillPanel);
        GameObject goSkillPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, arr);
        tip = goSkillPanel.GetComponent<BatteleGuideMotherShipSkillGuidePanel>();
        
        MotherShipPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MotherShipPanel] as MotherShipPanel;
        // Index 3 is the fourth skill button of the mother-ship panel, and its collider is enabled
        // so it can be dragged during the pause.
        curSkillGrid = panel.curSkillButtons[3];
        curSkillGrid.GetComponent<Collider>().enabled = true;
        cacheParent = curSkillGrid.transform.parent;
        // Reparenting lifts the button onto the guide panel, and MarkParentAsChanged makes NGUI
        // pick up the new parent.
        curSkillGrid.transform.parent = tip.transform;
        curSkillGrid.gameObject.MarkParentAsChanged();

       

    }

    /// <summary>
    /// 指引目标
    /// </summary>
    public Vector2 ShowArrow()
    {

        UnityEngine.Debug.Log(" ShowArrow ");

        // para1 holds the hero id as text; int.Parse throws if it is not an integer.
        int heroId = int.Parse(vo.para1);

        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(heroId);
        // Side 0 is the left army list and side 1 is the right, as chosen by the guide model for
        // this hero.
        int sideIndex = isLeft ? 0 : 1;


        // The hero with this id must be present on that side, since the result is used without a
        // check.
        ArmyControlV2 army = ArmyManager.Current.sides[sideIndex].allArmyList.Find(t =>
        {
            UnityEngine.Debug.Log(" heroId " + heroId + " t.heroControl.heroData.heroId  " + t.heroControl.heroData.heroId);
            return t.heroControl.heroData.heroId == heroId;
        });

        UnityEngine.Debug.Log(" army.heroControl " +( army.heroControl).name);
        var maturalHero = army.heroControl;

        tip.skillGrid = curSkillGrid.gameObject;
        tip.enemy = maturalHero.transform;

        // This position is the target BgControl checks in EnterTask.
        return tip.enemy.position;



    }

    public void OnUseSkill(Vector2 usePos, SkillDataV2 useSkill)
    {
        Time.timeScale = 1f;
        curSkillGrid.GetComponent<Collider>().enabled = false;
        curSkillGrid.transform.parent = cacheParent;
        curSkillGrid.gameObject.MarkParentAsChanged();

        NGUITools.Destroy(tip.gameObject);
        Messenger.RemoveListener<Vector2, SkillDataV2>(FixNotiConst.motherShipStartUseSkill, OnUseSkill);
        //延时后关闭
        var delayTime = int.Parse(vo.para3) > 0 ? int.Parse(vo.para3) : 1;
        RealTimeEventManager.Instance.AddTimeEvent(delayTime, FinishTask);
    }
}
