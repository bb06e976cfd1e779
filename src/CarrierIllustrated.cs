/*
 * Drives the carrier catalogue screen. On enable it spawns one ShipGrid per level-1 ship config
 * into a centring carousel. Each time the carousel settles on a child, it fills the attribute
 * labels for that ship and slides goSelectFrame over the matching catalogue button. Catalogue
 * buttons and the scroll bar move the carousel or the frame from the other side. The onFinished
 * subscription, made in OnEnable and dropped in OnDisable, keeps these in step.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.torlebex.xxjn.utils;
using LanguageHeXValue;

public class CarrierIllustrated : MonoBehaviour
{
    public UIGrid gridShip;
    public GameObject goShipInfoView;
    public UICenterOnChild shipCenterOnChild;

    public UILabel labCarrierAttInfo;

    public UILabel labShipName;
    public UILabel labShipDesc;
    public UILabel labShipAtkShipPower;
    public UILabel labShipAtkPower;
    public UILabel labShipEcm;
    public UILabel labShipResistEcm;
    public UILabel labShipRecover;
    public GameObject goSelectFrame;
    public UIGrid gridHbShip;
    public UIScrollBar scrollBarShip;
    public GameObject goHBShipMaxPos;

    /// <summary>
    /// Cleared and refilled in spawn order by InitShips on each enable.
    /// </summary>
    private List<ShipGrid> listShipGrid = new List<ShipGrid>();

    //初始化
    private void OnEnable()
    {
        shipCenterOnChild.onFinished += OnDragCenterStart;
        InitView();
    }

    private void OnDisable()
    {
        shipCenterOnChild.onFinished -= OnDragCenterStart;
    }


    //总界面
    private void InitView()
    {
        InitShips();
    }

    //舰船
    private void InitShips()
    {
        //飞船初始化
        List<CfgShipVo> cfgShipVos = StaticDataPool.configShipPool._datapool.Where(t => t.level == 1).ToList();

        // One row per ship, each an object[] holding only the config id.
        var arrayLists = new ArrayList();
        for (int i = 0; i < cfgShipVos.Count; i++)
        {
            arrayLists.Add(new object[] { cfgShipVos[i].id });
        }

        int index = 0;
        listShipGrid.Clear();
        var prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.ShipGrid;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(gridShip, arrayLists, prefabPath, 1.0f, delegate (DragItemPanel dragItemPanel)
        {
            var shipGrid = dragItemPanel as ShipGrid;
            listShipGrid.Add(shipGrid);
            // Children are named 0, 1, 2 and so on in spawn order, which is the order of the
            // filtered configs.
            shipGrid.transform.name = index + "";
            index++;
        }, delegate ()
        {
            // Runs only after every item is spawned, so Recenter sees the full child list.
            shipCenterOnChild.Recenter();
        }, true));
    }

    //点击飞船
    void ShowShipAttributeInfo(int shipId)
    {
        CfgShipVo shipVo = StaticDataPool.configShipPool.GetConfigShipVo(shipId);
        labShipName.text = shipVo.name;
        labShipDesc.text = shipVo.desc;
        labShipAtkShipPower.text = "" + shipVo.ship_skill;
        labShipAtkPower.text = "" + shipVo.lan_skill;
        labShipEcm.text = "" + shipVo.ecm_skill;
        labShipResistEcm.text = "" + shipVo.combat_ecm_skill;
        labShipRecover.text = "" + shipVo.charge_skill;
        labCarrierAttInfo.text = shipVo.ship_info;
    }

    // 拖动飞船调用
    private void OnDragCenterStart()
    {
        // Null when nothing is centred yet; the labels then keep their previous text.
        if (shipCenterOnChild.mCenteredObject == null)
        {
            Debug.Log(" this  shipCenterOnChild.mCenteredObject == null ??? ");
            return;
        }
        
        var shipGrid = shipCenterOnChild.mCenteredObject.GetComponent<ShipGrid>();
        ShowShipAttributeInfo(shipGrid.shipId);

        // Only the x of goSelectFrame changes. If no button has this shipId, the frame stays where
        // it was.
        for (int i = 0; i < gridHbShip.transform.childCount; i++)
        {
            Transform transform = gridHbShip.transform.GetChild(i);
            CarrierBookBtn carrierBookBtn = transform.GetComponent<CarrierBookBtn>();
            if (carrierBookBtn && carrierBookBtn.shipId == shipGrid.shipId)
            {
                goSelectFrame.transform.localPosition = new Vector3(transform.localPosition.x,
                   goSelectFrame.transform.localPosition.y,
                   goSelectFrame.transform.localPosition.z);
            }
        }
    }

    //滚动条滑动类型
    public void OnScrollBarChangeValue()
    {
        // Maps the bar value (0 to 1) linearly onto 0 to the x of goHBShipMaxPos. For example, 0.5
        // with a max x of 800 puts the frame at 400.
        float posX = scrollBarShip.value * goHBShipMaxPos.transform.localPosition.x;
        goSelectFrame.transform.localPosition = new Vector3(posX, goSelectFrame.transform.localPosition.y, goSelectFrame.transform.localPosition.z);
    }

    //点击图鉴飞机
    public void CarrierBookBtnOnClickCallBack(int indexShip)
    {
        // indexShip is the button's index field and is used directly as a child position under the
        // carousel transform.
        shipCenterOnChild.CenterOn(shipCenterOnChild.transform.GetChild(indexShip));
    }
}
