/*
 * Lists the equipment candidates for one slot of one ship, both chosen through ShipModel's
 * zhuangPei_shipId and zhaungPei_xuanzePos, and lets the player equip, swap or remove. Start first
 * activates the second-level tabs the slot type allows. Then InitView builds the filtered, sorted
 * candidate list, picks the selected item by writing zhuangPei_shipEquipDbid, spawns the list and
 * fills the detail labels. ShowShipEquipInfo renames the action button to dress, delete or
 * replace, and OnChangeOrUnload reads that name to choose the ShipCtrl request. Event 2107
 * rebuilds the list, and a slot-position change signal hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.protobuf;
using com.torlebex.xxjn.proto;
using com.torlebex.xxjn.utils;

/// <summary>
/// 舰船装备易主使用面板
/// </summary>
public class ShipEquipChangeUsePanel : MonoBehaviour
{
    /// <summary>
    /// Current second-level tab. Its int value is compared with the equipment config type, and Tab0
    /// applies no type filter.
    /// </summary>
    private ShipEquipTwoTitleType shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab0;

    public UILabel labName;
    public UILabel labNum;
    public UILabel labProp1;
    public UILabel labProp2;
    public UILabel labKongjian;
    public UILabel labContent;

    public UI2DSprite UISpriteIcon;
    public UI2DSprite UISpriteQaulity;
    public GameObject BtnUse;
    public GameObject BtnClose;
    public UIGrid shipEquipGrids;
    //舰船装备车间头衔 详细信息

    [Header("二级标题添加需要按顺序添加")]
    public List<GameObject> btnTwoTitle;
    public selectManager selectManagerTwoTitle;//二级标签菜单栏最后一个必须添加goAll物体名

    public UILabel labTitleC;
    /// <summary>
    /// Indexed by tab value; InitView paints the active tab's label white and the rest black.
    /// </summary>
    public UILabel[] labelcolor;

    void Hide()
    {
        // Hooked to the slot-position change signal while enabled, so moving to another slot hides
        // this panel rather than leaving the old slot's candidates on screen.
        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipEquipUsePanel].Hide();
    }

    private void Response_DressShipEquip(object obj)
    {
        // Called on event 2107; rebuilds the list and reselects from the slot's new state.
        InitView();
    }

    void Awake()
    {
        // The serialized button fields are overwritten by lookups under Bg, so those child paths
        // must exist.
        BtnUse = transform.Find("Bg/installBtn").gameObject;
        BtnClose = transform.Find("Bg/closeBtn").gameObject;
        UIEventListener.Get(BtnUse).onClick += OnChangeOrUnload;
        UIEventListener.Get(BtnClose).onClick += OnClose;
    }

    // Use this for initialization
    void Start()
    {
        // Order matters: tab handlers first, then InitBtnAndLabel activates only the tabs the slot
        // type allows, then SetStar marks the current tab before InitView builds the list.
        btnTwoTitle.ForEach(t => UIEventListener.Get(t).onClick += OnBtnClickTwoTitle);
        InitBtnAndLabel();
        selectManagerTwoTitle.SetStar((int)shipEquipTwoTitleType);

        InitView();
    }

    void OnEnable()
    {
        // Event 2107 and the slot-change signal are subscribed on each enable, as OnDisable removes them.
        GameMain.Instance.evt.AddListener(2107, Response_DressShipEquip);
        Singleton<ShipModel>.Instance.zhaungBeiPosChangeSignal += Hide;
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2107, Response_DressShipEquip);
        Singleton<ShipModel>.Instance.zhaungBeiPosChangeSignal -= Hide;
    }

    //二级标题初始化
    private void InitView()
    {
        selectManagerTwoTitle.SetStar((int)shipEquipTwoTitleType);
        for (int i = 0; i < labelcolor.Length; i++)
        {
            if (i == (int)shipEquipTwoTitleType)
            {
                labelcolor[i].color = Color.white;
            }
            else
            {
                labelcolor[i].color = Color.black;
            }

        }
        // Requires the ship to exist and the slot index to be in range; otherwise this throws.
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        ShipEquipSlot equip_slot = ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos];
        ArrayList confSlotInfos = new ArrayList();
      
        // The equipped item goes first and is given ShipEquipId.NONE as its second value, unlike
        // the bag rows below, which carry their real shipEquipId.
        if (equip_slot.shipEquip != null && (shipEquipTwoTitleType == ShipEquipTwoTitleType.ShipEquipTwoTab0
            || equip_slot.shipEquip.vo.type == (int)shipEquipTwoTitleType))
            confSlotInfos.Add(new object[] { equip_slot.shipEquip.shipEquipDbId, (int)ShipEquipId.NONE });//当type为舰船装备推荐页面时直接添加该舰船已装备装备，否则时判断是否为同一类型装备

        List<ShipEquip> backList = equip_slot.backList;
        List<ShipEquip> sortList = new List<ShipEquip>();
       if (shipEquipTwoTitleType == ShipEquipTwoTitleType.ShipEquipTwoTab0)
        {
            for (int i = 0; i < backList.Count; i++)
            {
                ShipEquip thisShipEquip = backList[i];
                // Keeps one entry per shipEquipId, so several copies of the same equipment show
                // once; the first copy in backList is kept.
                if (sortList.FindIndex(p => p.shipEquipId == thisShipEquip.shipEquipId) == -1)
                    sortList.Add(thisShipEquip);
            } 
        }
       else
        {
            for (int i = 0; i < backList.Count; i++)
            {
                ShipEquip thisShipEquip = backList[i];
                // Same deduplication, but only for equipment whose config type equals the tab
                // value.
                if (thisShipEquip.vo.type == (int)shipEquipTwoTitleType
                    && sortList.FindIndex(p => p.shipEquipId == thisShipEquip.shipEquipId) == -1)
                    sortList.Add(thisShipEquip);
            }
        }
     

       
        // Only the bag entries are sorted; the equipped item stays at the head of the list.
        sortList.Sort(GameTools.ShipEquipSlotSortOrder);
        for (int i = 0; i < sortList.Count; i++)
            confSlotInfos.Add(new object[] { sortList[i].shipEquipDbId, sortList[i].shipEquipId });

        //只有该类型的卡牌才能更改一下主装备的DBID
        if (equip_slot.shipEquip != null)
        {
            // Selection rule: the equipped item when it is visible in this tab, otherwise the
            // first sorted bag entry. With neither, zhuangPei_shipEquipDbid keeps its previous
            // value, which ShowShipEquipInfo then reads.
            if (shipEquipTwoTitleType == ShipEquipTwoTitleType.ShipEquipTwoTab0 || equip_slot.shipEquip.vo.type == (int)shipEquipTwoTitleType)
                Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = equip_slot.shipEquip.shipEquipDbId;
            else if (sortList.Count > 0)
                Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = sortList[0].shipEquipDbId;
      }
        else if (sortList.Count > 0)
        {
            Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = sortList[0].shipEquipDbId;
        }
        var prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipItemSelect;
        // Spawning runs as a coroutine on GameMain, so the grid may fill after this method
        // returns; the detail labels below do not wait for it.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(shipEquipGrids, confSlotInfos, prefabPath, 1.0f, null, null, true));
        ShowShipEquipInfo();
    }

    //点击舰船装备
    public void ShowShipEquipInfo()
    {
        // Reads the dbid stored in ShipModel. GetByDBID must return an item, since the labels
        // dereference it directly.
        ShipEquip equip = Singleton<ShipEquipPackage>.Instance.GetByDBID(Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid);
        labName.text = equip.vo.name;
        labNum.text = "-" + equip.vo.energy_use;
        labKongjian.text = " " + equip.vo.space;
        GameTools.ShowShipEquipIcon(UISpriteIcon, equip.shipEquipId); //显示舰船装备的icon
        GameTools.ShowShipEquipQualityIcon(UISpriteQaulity, equip.shipEquipId); //显示舰船装备的品质icon

        Singleton<ShipCtrl>.Instance.ShowShipEquipInfo(labProp1, equip.vo.effect1_type_desc, equip.vo.effect1_type, equip.vo.effect1_number);

        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        ShipEquipSlot shipEquipSlot = ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos];

        // The button name set here is the state OnChangeOrUnload acts on: an empty slot gives
        // dress, the equipped item gives delete, and any other item gives replace.
        if (shipEquipSlot.shipEquip == null)
        {
            labContent.text = GameTools.GetErrCodeText(LanguageType.LANGUAGE_2083_SHIP_EQUIP_OPENED);
            BtnUse.name = "dress";
        }
        else
        {
            if (equip.shipEquipDbId == shipEquipSlot.shipEquip.shipEquipDbId)//卸下
            {
                labContent.text = GameTools.GetErrCodeText(LanguageType.LANGUAGE_8153_UNLOAD);
                BtnUse.name = "delete";
            }
            else  //换上
            {
                labContent.text = GameTools.GetErrCodeText(LanguageType.LANGUAGE_8154_CHANGE);
                BtnUse.name = "replace";
            }
        }
    }

    //关闭
    public void OnClose(GameObject btnObj)
    {
        Debug.LogError("关闭");
        GameTools.ClosePanelID(PANEL_ID.ShipEquipUsePanel);
    }

    //换上or卸下操作
    public void OnChangeOrUnload(GameObject btnObj)
    {
        // Anything other than delete, that is dress or replace, goes to the single
        // dress-or-replace request.
        Debug.LogError("btnObj --- " + btnObj.name);
        if (btnObj.name == "delete")
            Singleton<ShipCtrl>.Instance.AskEquipDelete();
        else
            Singleton<ShipCtrl>.Instance.AskEquopDress_Or_Replace();
    }

    //初始化按钮和文字描述
    private void InitBtnAndLabel()
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);

        // Same ship and slot lookup as InitView; both the tabs and the title depend only on the
        // slot's shipEquipType.
        ShipEquipSlot shipEquipSlot = ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos];

        SetShipEquipTwoTitleType(shipEquipSlot.shipEquipType);
        SetShipEquipTitleLabel(shipEquipSlot.shipEquipType);

    }

    private void SetShipEquipTitleLabel(ShipEquipType shipEquipType)
    {
        // Slot types other than the three listed leave labTitleC with its existing text.
        switch (shipEquipType)
        {
            case ShipEquipType.highPower:
                labTitleC.text = GameTools.GetErrCodeText(LanguageType.LANGUAGE_3122_SHIPEQUIP_HIGH);
                break;
            case ShipEquipType.middlePower:
                labTitleC.text = GameTools.GetErrCodeText(LanguageType.LANGUAGE_3124_SHIPEQUIP_MIDDLE);
                break;
            case ShipEquipType.lowerPower:
                labTitleC.text = GameTools.GetErrCodeText(LanguageType.LANGUAGE_3126_SHIPEQUIP_LOW);
                break;
        }
    }

    /// <summary>
    /// 按格位类型设置二级标签
    /// </summary>
    /// <param name="shipEquipType"></param>
    private void SetShipEquipTwoTitleType(ShipEquipType shipEquipType)
    {
        //按格位类型初始化二级子页面
        btnTwoTitle.ForEach(t => t.SetActive(false));
        // All tabs are hidden first, so only those SetTwoTitleBtnState reactivates stay visible;
        // repositionNow then lays out the visible ones.
        SetTwoTitleBtnState(shipEquipType);
        UIGrid gridTwoTitle = selectManagerTwoTitle.GetComponent<UIGrid>();
        gridTwoTitle.repositionNow = true;
    }


    /// <summary>
    /// 设置二级标签的子页面
    /// </summary>
    /// <param name="shipEquipType"></param>
    private void SetTwoTitleBtnState(ShipEquipType shipEquipType)
    {
        // Collects the equipment configs usable in this slot type. Their distinct type values,
        // plus 0, become the visible tabs.
        CfgShipEquipVo[] carriers = StaticDataPool.configShipEquipPool._datapool.Values.Where(t => t.use_type == (int)shipEquipType).ToArray();
        List<int> titleList = new List<int>();
        titleList.Clear();
        titleList.Add(0);
        for (var i = 0; i < carriers.Length; i++)
        {
            if (!titleList.Contains(carriers[i].type))
                titleList.Add(carriers[i].type);
        }

        if (titleList.Count <= 0)//若唯一格位没有卡牌，即没有二级标签触发。
            return;

        titleList.Sort(CompareTitle);
        for (var i = 0; i < titleList.Count; i++)
        {
            // Each value is used as a list index, so btnTwoTitle needs a button at every type
            // value present in the config, in order; a type beyond its length throws.
            btnTwoTitle[titleList[i]].SetActive(true);
        }
        //点击一级标签后， 默认的二级标签选中的设置
        Singleton<ShipModel>.Instance._curZhiZaoShowEquipTwoTitleType = (ShipEquipTwoTitleType)titleList[0];
    }

    /// <summary>
    /// Plain ascending integer order for titleList.Sort.
    /// </summary>
    private int CompareTitle(int tL, int tR)
    {
        if (tL > tR)
            return 1;
        else if( tL == tR)
            return 0;
        else
            return -1;
    }

    // 点击二级标签栏
    private void OnBtnClickTwoTitle(GameObject go)
    {
        // Button names must be 2ndTab0 to 2ndTab5. Any other name keeps the current tab but still
        // rebuilds the view.
        switch (go.name)
        {
            case "2ndTab0":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab0;
                break;
            case "2ndTab1":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab1;
                break;
            case "2ndTab2":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab2;
                break;
            case "2ndTab3":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab3;
                break;
            case "2ndTab4":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab4;
                break;
            case "2ndTab5":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab5;
                break;
        }
        InitView();
    }

}
