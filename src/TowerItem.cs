/*
 * Shows one tower floor: the opponent's avatar and frame, lock and pass tinting, chest effects and
 * the event button. InitView derives all of this from towerNodeModel.curState and places the node
 * using a loaded TowerIconConfig. Clicking the event button opens a TowerGetEventItem, which
 * reports the chosen event back through requestGetEventSignal.
 */
using UnityEngine;
using elmelin.thanos;
using System.Linq;

public class TowerItem : DragItemPanel
{
    public TowerNodeModel towerNodeModel;
    public GameObject eventState;

    public System.Action<int> requestGetEventSignal;

    public GameObject goCanGetFx;
    public GameObject goGetFx;
    public GameObject unGetFx;

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        towerNodeModel = args[0] as TowerNodeModel;

        InitView();
    }

    void Start()
    {
        // 设置宝箱label的事件状态
        UIEventListener.Get(eventState).onClick = null;
        UIEventListener.Get(eventState).onClick += GetEvent;
    }

	public void GetEvent(GameObject btn)
    {
        // The event button is hidden at once so it cannot be clicked again while the choice panel
        // is open.
        eventState.gameObject.SetActive(false);

        string prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.BattleScene_TOWER_GetEventPanel;
        GameObject go = GameTools.AddChild(Singleton<SceneMgr>.Instance.current.transform.gameObject, prefabPath);

        TowerGetEventItem getEventItem = go.GetComponent<TowerGetEventItem>();

        // The owner comes first and a new list of the node's event ids second, matching the order
        // that TowerGetEventItem.InitModel reads.
        getEventItem.InitModel(new object[] { this, towerNodeModel.eventId.ToList() });
    }

    public void InitView()
    {
        // The three chest effects are looked up again and hidden on every refresh, and then at
        // most one is shown below.
        unGetFx = transform.Find("BoxState/FX/weiwancheng").gameObject;
        goCanGetFx = transform.Find("BoxState/FX/kelingqu").gameObject;
        goGetFx = transform.Find("BoxState/FX/lingqu").gameObject;

        unGetFx.SetActive(false);
        goCanGetFx.SetActive(false);
        goGetFx.SetActive(false);

        string iconConfig = UI.systemPanelPath + "/DragItem/BattleScene/tower";
        TowerIconConfig config = GameTools.LoadAsset<TowerIconConfig>(iconConfig);
        // The config entry for this tower id gives the node's position; with no matching entry,
        // cur is null and the position line fails.
        TowerIconConfig.LevelIconConfig cur = config.towers.Find(t => t.towerId == towerNodeModel.id);

        GameTools.ShowSoulQIcon(transform.Find("TowerState/iconbg/icon").GetComponent<UI2DSprite>(), towerNodeModel.arenaUnit.avatarId);
        // 头像框
        GameTools.ShowHeadFrame(transform.Find("TowerState/kuang").GetComponent<UI2DSprite>(), towerNodeModel.arenaUnit.headframe);


        Transform t_curState = transform.Find("TowerState");

        t_curState.Find("passSign").gameObject.SetActive(false);
        t_curState.Find("unpassSign").gameObject.SetActive(false);

        t_curState.Find("bg/normal").gameObject.SetActive(Singleton<TowerModel>.Instance.cur_Difficulty == TowerModel.Cur_Difficulty.simple);
        t_curState.Find("bg/hero").gameObject.SetActive(Singleton<TowerModel>.Instance.cur_Difficulty == TowerModel.Cur_Difficulty.nightmare);

        // These checks compare CurState values by their enum order: states up to isNotOpen are
        // tinted black, and states below isUnlock_Pass show the unpassed sign.
        if (towerNodeModel.curState <= TowerNodeModel.CurState.isNotOpen)
        {
            t_curState.GetComponentsInChildren<UIWidget>().ToList().ForEach(t => t.color = Color.black);
        }
        else
        {
            t_curState.GetComponentsInChildren<UIWidget>().ToList().ForEach(t => t.color = Color.white);
        }

        if (towerNodeModel.curState < TowerNodeModel.CurState.isUnlock_Pass)
        {
            t_curState.Find("unpassSign").gameObject.SetActive(true);
        }
        else
        {
            t_curState.Find("passSign").gameObject.SetActive(true);
        }

        // Always prefixes "0", e.g. id 3 gives "Stage 03".
        t_curState.Find("name").GetComponent<UILabel>().text = "Stage 0" + towerNodeModel.id;
        t_curState.Find("name").GetComponent<UILabel>().color = Color.black;

        // Only a floor that is unlocked but not yet passed accepts clicks.
        transform.Find("TowerState").GetComponent<Collider>().enabled = (towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_NoPass);
        transform.localPosition = cur.iconPos;

        #region 宝箱状态
        if (towerNodeModel.curState < TowerNodeModel.CurState.isUnlock_Pass)
        {
        }
        else if (towerNodeModel.curState >= TowerNodeModel.CurState.isUnlock_Pass && towerNodeModel.curState <= TowerNodeModel.CurState.isUnlock_Pass_Box)
        {
            goCanGetFx.SetActive(true);
        }
        else if (towerNodeModel.curState >= TowerNodeModel.CurState.isUnlock_Pass_OpenBox_NoEvent)
        {
            goGetFx.SetActive(true);
        }
        #endregion
        // The event button appears only when the chest is opened and an event is waiting.
        eventState.gameObject.SetActive(towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_Pass_OpenBox_HasEvent);
    }
}
