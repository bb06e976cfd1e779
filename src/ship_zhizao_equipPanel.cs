/*
 * Drives the ship-equipment crafting screen, which has two views. One view lists craftable
 * equipment, filtered by a first-level tab and a second-level tab, grouped into class rows and
 * marked with red dots where something can be synthesised. The other view shows details of the
 * single equipment chosen in that list. The list view reads its current tabs from the ShipModel
 * singleton, rebuilds the rows, and writes the first item of the first row back as the model's
 * selected equipment id. The detail view refreshes when the selection-changed signal fires or a
 * make-equip request succeeds. Listeners are added in OnEnable and removed in OnDisable, so only
 * enabled views react.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;

/// <summary>
/// Detail card for the equipment whose id is in ShipModel.curZhiZaoSelectShipEquipId; every refresh
/// rereads the static config for that id.
/// </summary>
public class ship_zhizao_curSelectEquipView :MonoBehaviour
{
	public GameObject heChengBtn;
	public GameObject btnGoToEvent;
	public UILabel equipName;
	public UILabel type;
	public UILabel space;
	public UI2DSprite icon;
	public UI2DSprite quality;
	public UILabel prop0;
	public UILabel prop1;

	public void OnEnable()
	{
		// The list view changes the selected id when it rebuilds, and this signal makes the card
		// follow it.
		Messenger.AddListener (NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal.ToString(), InitView);

		// After a successful make-equip request the card is redrawn, so the synth button state
		// reflects the new inventory.
		GameMain.Instance.evt.AddListener ((int)GameMain.Event.HttpRequestSucceed_MakeShipEquip, Response_MakeShipEquip);
	}

	private void Start()
	{
		InitView ();
		// Start runs InitView before wiring clicks, so the card is already filled when the screen
		// first shows.
		UIEventListener.Get (heChengBtn.gameObject).onClick += HandlerClick;
		UIEventListener.Get (btnGoToEvent).onClick += BtnCallBackByGoToEvent;
	}

	/// <summary>
	/// Opens the event challenge panel, then hides the single-equip crafting panel by looking it up
	/// in the current scene's panel table by id; the cast result is used without a null check.
	/// </summary>
	private void BtnCallBackByGoToEvent(GameObject go)
	{
		GameTools.OpenPanelID(PANEL_ID.EventChallengPanel1,null);
		mMotherShipSingleEquipZhiZaoPanel ship_zhizao_panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipSingleEquipZhiZaoPanel] as mMotherShipSingleEquipZhiZaoPanel;
		ship_zhizao_panel.Hide ();
	}

	public void HandlerClick(GameObject btn)
	{
		Singleton<ShipCtrl>.Instance.ShowHeChengPanel ();
	}

	public void OnDisable()
	{
		Messenger.RemoveListener (NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal.ToString(), InitView);

		GameMain.Instance.evt.RemoveListener ((int)GameMain.Event.HttpRequestSucceed_MakeShipEquip, Response_MakeShipEquip);
	}

	void Response_MakeShipEquip(object obj)
	{
		InitView ();
	}



	/// <summary>
	/// The config lookup uses the dictionary indexer, so the selected id must exist in the pool or
	/// this throws.
	/// </summary>
	public void InitView() {
		int curshipEquipId = Singleton<ShipModel> .Instance.curZhiZaoSelectShipEquipId;
		CfgShipEquipVo cfgequip = StaticDataPool.configShipEquipPool._datapool[curshipEquipId];

		// Exactly one of the two buttons is visible: the synth button when comb1 is non-zero,
		// otherwise the button that leads to the event panel.
		heChengBtn.SetActive(cfgequip.comb1 != 0);
	    btnGoToEvent.SetActive(cfgequip.comb1 == 0);
	    
		equipName.text = cfgequip.name;
		// Energy use is shown as a negative figure, for example energy_use 5 gives "-5"; the label
		// is hidden when it is zero.
		if(cfgequip.energy_use != 0) {
			type.gameObject.SetActive (true);
			type.text = "-" + cfgequip.energy_use;
		} else {
			type.gameObject.SetActive (false);
		}
        space.text = "" + cfgequip.space;
      
        // Only the first effect is rendered; prop1 is not written here.
        Singleton<ShipCtrl>.Instance.ShowShipEquipInfo(prop0, cfgequip.effect1_type_desc, cfgequip.effect1_type, cfgequip.effect1_number);

		GameTools.ShowShipEquipIcon (icon, Singleton<ShipModel> .Instance.curZhiZaoSelectShipEquipId);
		GameTools.ShowShipEquipQualityIcon (quality, Singleton<ShipModel> .Instance.curZhiZaoSelectShipEquipId);

		bool isLevl1Equip = Singleton<ShipModel>.Instance.isLevl1Equip (Singleton<ShipModel> .Instance.curZhiZaoSelectShipEquipId);
		// Level-1 equipment gets state false and everything else gets true, so the ternary is the
		// negation of isLevl1Equip.
		heChengBtn.GetComponent<SetButtonAtate> ().SetState (isLevl1Equip == true ? false : true);
	}
}

/// <summary>
/// Two-level tab bar plus scrolling table of equipment class rows. Each row is a ShipEquipClass
/// spawned with a ShipEquipClassInfo, and each row reports back through classNum once its items
/// have spawned.
/// </summary>
public class ship_zhizao_equip_2dArrayView : MonoBehaviour
{
	public List<GameObject> btn;
	public selectManager _selectManager;
    public UILabel[] labelcolor1;
    public UILabel[] labelcolor2;

    /// <summary>
    /// Buttons must be listed in ascending type order, because SetTwoTitleBtnState indexes this
    /// list with the config type value minus one.
    /// </summary>
    [Header("按顺序添加 小到大")]
	public List<GameObject> btnTwoTitle;
    public selectManager selectManagerTwoTitle;

    //高级精炼 小红点
    [Header("按顺序添加 小到大")]
    public List<GameObject> rubyTitle;

    //高级精炼 小红点
    [Header("按顺序添加 小到大")]
    public List<GameObject> rubyTwoTitle;
    public UITable table;
    GameObject ViewPan;

    ShipEquipTwoTitleType shipEquipTwoTitleType;
    ShipEquipType shipEquipType;

    /// <summary>
    /// Count of class rows whose items are still spawning; InitView sets it to the row count
    /// without touching the table.
    /// </summary>
    int _classNum; //当前生成的条数
    public int rowNum
    {
        get
        {
            return 6;
        }
    }


    public int classNum
    {
        get
        {
            return _classNum;
        }
        set
        {
            // Every decrement from a finished row repositions and re-shows the table. When the
            // count reaches zero, one more refresh is scheduled 0.2s later. For example, with 3
            // rows the values go 2, 1, 0 and the table is laid out 4 times.
            _classNum = value;
			RefreshTable();
			if (_classNum == 0) Invoke ("RefreshTable", 0.2f);
        }
    }


    /// <summary>
    /// Scroll panel position and clip offset captured in Start; tab clicks restore them so a new
    /// list starts at the top.
    /// </summary>
    public Vector3 VeiwPos;
    public Vector2 VeiwOffes;

    /// <summary>
    /// One bool[] per first-level type, ordered by enum value minus one; each array holds one flag
    /// per second-level type. It is built lazily by ShowRuby.
    /// </summary>
    System.Collections.ArrayList titleRubyStateList = null;
    
    int oneTitleLength = 0;

    int twoTitleLength = 0;


    #region unity callbacks
    void Awake()
    {
        // The enum member counts size the red-dot cache, so both enums are treated as running
        // 1..N.
        oneTitleLength = System.Enum.GetValues(typeof(ShipEquipType)).Length;
        twoTitleLength = System.Enum.GetValues(typeof(ShipEquipTwoTitleType)).Length;
    }

    void OnEnable()
    {
            Messenger.AddListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal.ToString(), InitView);
            Messenger.AddListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal.ToString(), InitView);
            Messenger.AddListener(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal.ToString(), synthesisFinalCallback);
    }

    void OnDestroy()
    {
		Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal.ToString(), () => { InitView(); });
		Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal.ToString(), () => { InitView(); });
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal.ToString(), synthesisFinalCallback);
    }

    /// <summary>
    /// After a synthesis finishes, only the cached red-dot flag for the current tab pair is
    /// recomputed, then the view is rebuilt. The cache must already exist, which holds once
    /// InitView has run from Start.
    /// </summary>
    private void synthesisFinalCallback()
    {
        int index1 = (int)shipEquipType - 1;
        bool[] statelist = titleRubyStateList[index1] as bool[];

        statelist[(int)shipEquipTwoTitleType - 1] = IsShowRubyByShipEquipTwoTitle(shipEquipType, shipEquipTwoTitleType);
        titleRubyStateList[index1] = statelist;
        
        InitView();
    }

    // Use this for initialization
    void Start()
    {
        btn.ForEach(t => UIEventListener.Get(t).onClick += OnBtnClick);
        btnTwoTitle.ForEach(t => UIEventListener.Get(t).onClick += OnBtnClickTwoTitle);
        shipEquipType = Singleton<ShipModel>.Instance.curZhiZaoShowEquipType;
        // SetShipEquipTwoTitleType writes the first available sub-tab into the model before
        // InitView reads it.
        SetShipEquipTwoTitleType(Singleton<ShipModel>.Instance.curZhiZaoShowEquipType);
        InitView();
        // The table's parent is taken as the scrolling panel; its starting position and clip
        // offset are stored for later resets.
        ViewPan = table.gameObject.transform.parent.gameObject;
        VeiwPos = ViewPan.transform.position;
        VeiwOffes = ViewPan.GetComponent<UIPanel>().clipOffset;
    }


    void OnDisable()
    {
		Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal.ToString(), InitView);
	    Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal.ToString(), InitView);
		Messenger.RemoveListener(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal.ToString(), synthesisFinalCallback);
    }

    #endregion
    #region Btn CallBack

    private void OnBtnClickTwoTitle(GameObject go)
    {
        // A button name outside the cases keeps whatever sub-tab the model already holds.
        shipEquipTwoTitleType = Singleton<ShipModel>.Instance.curZhiZaoShowEquipTwoTitleType;
        switch (go.name)
        {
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
        Singleton<ShipCtrl>.Instance.ChangeSubShowEquipTwoTitleType(shipEquipTwoTitleType);
        ViewPan.transform.position = VeiwPos;
        ViewPan.GetComponent<UIPanel>().clipOffset = VeiwOffes;
    }
    public void OnBtnClick(GameObject btn)
    {
        // Enum.Parse takes the button's GameObject name, so each first-level button must be named
        // after a ShipEquipType member or value; an unmatched name throws.
        shipEquipType = (ShipEquipType)Enum.Parse(typeof(ShipEquipType), btn.name);

        // Sub-tab buttons are recomputed for the new type before the controller is told about the
        // type change.
        SetShipEquipTwoTitleType(shipEquipType);

        Singleton<ShipCtrl>.Instance.ChangeSubShowEquipType(shipEquipType);
        ViewPan.transform.position = VeiwPos;
        ViewPan.GetComponent<UIPanel>().clipOffset = VeiwOffes;
    }

    #endregion

    private void SetShipEquipTwoTitleType(ShipEquipType shipEquipType)
    {
        // All sub-tab buttons are hidden first, so only types present in the config for this
        // category end up visible.
        btnTwoTitle.ForEach(t => t.SetActive(false));
        SetTwoTitleBtnState(shipEquipType);
        this.shipEquipTwoTitleType = Singleton<ShipModel>.Instance.curZhiZaoShowEquipTwoTitleType;
    }

    /// <summary>
    /// 设置2级导航栏按钮状态
    /// </summary>
    /// <param name="shipEquipType"></param>
    private void SetTwoTitleBtnState(ShipEquipType shipEquipType)
    {
        // Collects the distinct sub-types used by configs of this category, sorts them ascending,
        // shows the matching buttons and selects the smallest. For example, types {3, 1} give
        // buttons 0 and 2 and select (ShipEquipTwoTitleType)1. If there are no configs, the
        // model's sub-tab is left unchanged.
        CfgShipEquipVo[] cfges = StaticDataPool.configShipEquipPool._datapool.Values.Where(t => t.use_type == (int)shipEquipType).ToArray();
        List<int> list = new List<int>();
        for (int i = 0; i < cfges.Length; i++)
        {
            if (!list.Contains(cfges[i].type))
                list.Add(cfges[i].type);
        }
        if (list.Count > 0)
        {
            list.Sort(CompareTitle);
            for (int i = 0; i < list.Count; i++)
            {
                btnTwoTitle[list[i] - 1].SetActive(true);
            }
            Singleton<ShipModel>.Instance._curZhiZaoShowEquipTwoTitleType = (ShipEquipTwoTitleType)list[0];
        }

    }

    int CompareTitle(int tL, int tR)
    {
        if (tL > tR) return 1;
        else if (tL == tR) return 0;
        else return -1;
    }

    /// <summary>
    /// Rebuilds the list from the model's current tab pair. The table is hidden while rows spawn
    /// and re-shown by RefreshTable through the classNum countdown.
    /// </summary>
    void InitView()
    {
        // Tab highlight indices are enum values minus one, matching the order of the button and
        // label arrays.
        _selectManager.SetStar((int)Singleton<ShipModel>.Instance.curZhiZaoShowEquipType - 1);
        selectManagerTwoTitle.SetStar((int)Singleton<ShipModel>.Instance.curZhiZaoShowEquipTwoTitleType - 1);
		SetLabelColor (
			(int)Singleton<ShipModel> .Instance.curZhiZaoShowEquipType - 1,
			(int)Singleton<ShipModel> .Instance.curZhiZaoShowEquipTwoTitleType - 1);

		table.gameObject.SetActive (false);
		int use_type = (int) Singleton<ShipModel> .Instance.curZhiZaoShowEquipType;
		int type = (int)Singleton<ShipModel> .Instance.curZhiZaoShowEquipTwoTitleType;
		CfgShipEquipVo[] currentShipEquipVos = StaticDataPool.configShipEquipPool._datapool.Values.Where(t => t.use_type==use_type && t.type == type).ToArray();

		// Groups configs by classid, keeping classes in the order they are first met; indexClassI
		// records that order.
		List<int> indexClassI = new List<int>();
		Dictionary<int,List<CfgShipEquipVo>> handlerD = new Dictionary<int, List<CfgShipEquipVo>>();
		for (int i = 0; i < currentShipEquipVos.Length; i++) {
			CfgShipEquipVo cfgCla = currentShipEquipVos [i];
			if (handlerD.ContainsKey (cfgCla.classid))
				handlerD [cfgCla.classid].Add (cfgCla);
			else {
				List<CfgShipEquipVo> h = new List<CfgShipEquipVo>();
				h.Add (cfgCla);
		
				handlerD.Add (cfgCla.classid, h);
				indexClassI.Add (cfgCla.classid);
			}
		}
		ArrayList rs = new ArrayList ();
		for(int i=0;i<indexClassI.Count;i++) {
			// Inside a class, items sort by classsecondaryid and then by quality, both ascending.
			handlerD [indexClassI [i]].Sort (SortClassTypeQuality);
			rs.Add (
				new ShipEquipClassInfo () {
					shipEquipClassId = indexClassI [i], 
					listCfgShipEquipVoByClassId = handlerD [indexClassI [i]],
					parent = this
				}
			);
		}

		// The first item of the first class becomes the selected equipment, which drives the
		// detail card. With no matching configs the previous selection stays.
		if (currentShipEquipVos.Length != 0)
			Singleton<ShipModel> .Instance.curZhiZaoSelectShipEquipId = handlerD [indexClassI [0]] [0].id;

		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (table, rs, UI.ShipEquipClassDragItem, 1));
		// Set through the field, not the property, so no refresh fires until rows start reporting
		// back.
		_classNum = rs.Count;

		ShowRuby();
		InitTwoPos();
	}

	/// <summary>
	/// Packs the visible sub-tab buttons from the left, 108 units apart; for example, active
	/// buttons 0 and 2 land at x 0 and 108.
	/// </summary>
	void InitTwoPos() {
		int t = 0;
		for (int i = 0; i < btnTwoTitle.Count; i++) {
			if (btnTwoTitle [i].gameObject.activeSelf) {
				btnTwoTitle [i].gameObject.transform.localPosition = new Vector3 (t * 108f, 0, 0);
				t++;
			}
		}
	}

	/// <summary>
	/// The two levels use opposite colours: the selected first-level label is black and the rest
	/// white, while the selected second-level label is white and the rest black.
	/// </summary>
	void SetLabelColor(int index1,int index2) {
		for (int i = 0; i < labelcolor1.Length; i++) {
			if (index1 == i) {
				labelcolor1 [i].color = Color.black;
			} else {
				labelcolor1 [i].color = Color.white;
			}
		}

		for (int i = 0; i < labelcolor2.Length; i++) {
			if (index2 == i) {
				labelcolor2 [i].color = Color.white;
			} else {
				labelcolor2 [i].color = Color.black;
			}
		}
	}

	/// <summary>
	/// 按分类类别排序 classsecondaryid
	/// 按品质排序 quality
	/// </summary>
	/// <param name="cl"></param>
	/// <param name="cr"></param>
	/// <returns></returns>
	int SortClassTypeQuality(CfgShipEquipVo cl, CfgShipEquipVo cr)
	{
		// Returning 0 only for equal secondary id and quality leaves the order of such ties to
		// List.Sort, which is not stable.
		if (cl.classsecondaryid > cr.classsecondaryid) return 1;
		else if (cl.classsecondaryid == cr.classsecondaryid)
			if (cl.quality > cr.quality)
				return 1;
			else if (cl.quality == cr.quality)
				return 0;
			else
				return -1;
		else
			return -1;
	}

    public void RefreshTable()
    {
        table.Reposition();
		table.repositionNow = true;
        table.gameObject.SetActive(true);
    }

    /// <summary>
    /// 更新titlestate
    /// </summary>
    private void updateTitleRubyState()
    {
        // Rebuilds the whole cache by calling IsShowRubyByShipEquipTwoTitle for every type pair,
        // each of which scans the full config pool.
        if (null == titleRubyStateList)
        {
            titleRubyStateList = new System.Collections.ArrayList();
        }
        else
        {
            titleRubyStateList.Clear();
        }
        for (int i = 0; i < oneTitleLength; i++)
        {
            bool[] statelist = new bool[twoTitleLength];
            // Enum.Parse with a numeric string yields the member with that value, so index i maps
            // to type i+1.
            ShipEquipType shipequiptype = (ShipEquipType)Enum.Parse(typeof(ShipEquipType), (i+1).ToString());
            
            for (int j = 0; j < twoTitleLength; j++)
            {
                ShipEquipTwoTitleType twotitletype = (ShipEquipTwoTitleType)Enum.Parse(typeof(ShipEquipTwoTitleType), (j + 1).ToString());

                statelist[j] = IsShowRubyByShipEquipTwoTitle(shipequiptype, twotitletype);
            }
            titleRubyStateList.Add(statelist);
        }
    }

    /// <summary>
    /// 显示 小红点
    /// </summary>
    public void ShowRuby()
    {
        // The cache is built only once. Later refreshes reuse it, and only synthesisFinalCallback
        // updates single entries.
        if (null == titleRubyStateList)
            updateTitleRubyState();
        
        ShowTitleRuby();
        ShowTwoTitleRuby();
    }

    /// <summary>
    /// 显示整个title的小红点状态
    /// </summary>
    private void ShowTitleRuby()
    {      
        // A first-level dot shows when any of its sub-tabs has a dot; rubyTitle must have at least
        // as many entries as the enum has members.
        for (int i = 0; i < titleRubyStateList.Count; i++)
        {
            bool state = false;
            bool[] list = titleRubyStateList[i] as bool[];
            for (int j = 0; j < list.Length; j++)
            {
                if (list[j])
                {
                    state = true;
                    break;
                }
            }
           
            rubyTitle[i].SetActive(state);
        }

        // While the guide panel is visible, the dot on the currently shown first-level tab is
        // hidden.
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_zhidaoPanel].isVisable)
        {
            if (Singleton<ShipModel>.Instance.curZhiZaoShowEquipType == shipEquipType)
                rubyTitle[(int)shipEquipType - 1].SetActive(false);
        }
    }

    /// <summary>
    /// 显示整个一级title 状态
    /// </summary>
    /// <param name="shipEquipType"></param>
    /// <returns></returns>
    private bool ShowOneTitleRuby(ShipEquipType shipEquipType)
    {

        // Recomputes the first-level state directly from the config, bypassing the cache; it reads
        // exactly five sub-tab types.
        if(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_zhidaoPanel].isVisable)
        {
            if (Singleton<ShipModel>.Instance.curZhiZaoShowEquipType == shipEquipType)
                return false;
        }
      
 
        if (IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab1)
            || IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab2)
            || IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab3)
            || IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab4)
            || IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab5))
            return true;
        return false;
    }

    public void ShowTwoTitleRuby()
    {
        // Uses the cached row of this view's local shipEquipType. The dot on the sub-tab the model
        // has selected is hidden when that type matches the model.
        int indextitle = (int)shipEquipType - 1;

        bool[] states = titleRubyStateList[indextitle] as bool[];

        for (int i = 0; i < rubyTwoTitle.Count; i++)
        {
            if (Singleton<ShipModel>.Instance.curZhiZaoShowEquipType == shipEquipType)
            {
                if ((int)Singleton<ShipModel>.Instance.curZhiZaoShowEquipTwoTitleType == i + 1)
                    rubyTwoTitle[i].SetActive(false);
                else
                    rubyTwoTitle[i].SetActive(states[i]);
            }
            else
                rubyTwoTitle[i].SetActive(states[i]);

        }
    }
    

    /// <summary>
    /// 是否在shiptype & twoTitleType 的分类中  是否存在蓝图
    /// </summary>
    /// <param name="shipEquipType"></param>
    /// <param name="twoTitleType"></param>
    /// <returns></returns>
    public bool IsShowRubyByShipEquipTwoTitle(ShipEquipType shipEquipType,ShipEquipTwoTitleType twoTitleType)
    {
        
        //所有 type&&twoTitleType的装备vo
        CfgShipEquipVo[] currentShipEquipVos = StaticDataPool
            .configShipEquipPool
            ._datapool
            .Values
            .Where(t=> t.use_type== (int)shipEquipType && t.type==(int)twoTitleType)
            .ToArray();

        // True as soon as any config in the category passes ShipModel.CanHeCheng; an empty
        // category gives false.
        for (int i = 0; i < currentShipEquipVos.Length; i++)
        { 
            CfgShipEquipVo cvo = currentShipEquipVos[i];

            if (Singleton<ShipModel>.Instance.CanHeCheng(cvo.id))
            {
                    return true;
            }
        }
        return false;
    }


}
