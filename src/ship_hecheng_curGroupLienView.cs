/*
 * Shows the combine view for the equipment currently chosen in ShipModel. InitView runs in Start
 * and again on each index-change signal, which is subscribed in OnEnable and removed in OnDisable.
 * It switches between the combine button and an event shortcut by the config's comb1. It also sets
 * the gold cost and stars, spawns one item per component, and sets the combine button's state.
 */
using System.Collections;
using UnityEngine;

public class ship_hecheng_curGroupLienView : MonoBehaviour
{
    public ShipEquipItemGrid curShipEquip;
    public UIGrid shipEquipList;
    public UILabel equipName;
    public UILabel gold;
    public SetButtonAtate hechengBtn;
    public GameObject btnGoToEvent;

    public GameObject goTips;
    public GameObject tips1;
    public GameObject tips2;
    public GameObject goldtxt;

    public GameObject tranpos;
    private void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameModel_ship_zhizao_curHeChengIndexChange_signal.ToString(), InitView);
    }
    private void Start()
    {
        UIEventListener.Get(hechengBtn.gameObject).onClick += OnBtnClick;
        UIEventListener.Get(btnGoToEvent).onClick += BtnCallBackByGoToEvent;
        InitView();
    }

    private void BtnCallBackByGoToEvent(GameObject go)
    {
        GameTools.OpenPanelID(PANEL_ID.EventChallengPanel1, null);
        // Opens the event panel and hides the equipment-making panel found in the current scene.
        mMotherShipSingleEquipZhiZaoPanel ui = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipSingleEquipZhiZaoPanel] as mMotherShipSingleEquipZhiZaoPanel;
        ui.Hide();
    }

    public void OnBtnClick(GameObject btn)
    {
        Singleton<ShipCtrl>.Instance.AskZhuangBeiHeCheng();
    }
    private void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curHeChengIndexChange_signal.ToString(), InitView);
    }
    private void InitView()
    {
        int fIndex = Singleton<ShipModel>.Instance.curChoseHeChengEquipId;
        CfgShipEquipVo vo = StaticDataPool.configShipEquipPool._datapool[fIndex];

        // A comb1 of 0 means no combining here: only the event button and goTips show, and tranpos
        // sits at x 0 instead of 151.
        btnGoToEvent.SetActive(vo.comb1 == 0);
        hechengBtn.gameObject.SetActive(vo.comb1 != 0);

        goTips.SetActive(vo.comb1 == 0);
        tips1.SetActive(vo.comb1 != 0);
        tips2.SetActive(vo.comb1 != 0);
        goldtxt.SetActive(vo.comb1 != 0);

        Vector3 vector3 = new Vector3(0, -37,0);
        if (vo.comb1 != 0)
        {
            vector3 = new Vector3(151, -37, 0);
        }

        tranpos.transform.localPosition = vector3;

        curShipEquip.InitModel(new object[] { fIndex });
        // Level-1 equipment costs nothing and shows no stars. Otherwise the star count equals the
        // component count minus one; for example, 3 components give 2 stars.
        if (Singleton<ShipModel>.Instance.isLevl1Equip(fIndex))
        {
            gold.text = "0";
            selectMgr.Reset();
        }
        else
        {
            gold.text = vo.gold.ToString();
            selectMgr.SetStar(vo.comEquips.Count - 1);
        }
        ArrayList param = new ArrayList();
        
        if (vo.comEquips.Count > 0)
        {
            for (int i = 0; i < vo.comEquips.Count; i++)
            {

                param.Add(new object[] { vo.comEquips[i] });
            }
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipItem_Num;
        // The coroutine runs on GameMain rather than on this view, so disabling the view does not
        // stop the spawning.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(shipEquipList, param, path, 1.0f, OnShipEquipSpwan));

        equipName.text = vo.name;
        hechengBtn.SetState(Singleton<ShipModel>.Instance.CanHeCheng(Singleton<ShipModel>.Instance.curChoseHeChengEquipId));
    }
    public void OnShipEquipSpwan(DragItemPanel dragItem)
    {

    }
    public selectManager selectMgr;
}
