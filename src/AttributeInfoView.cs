/*
 * Builds a hero soul's attribute panel from the shared HeroDetailModel: stat labels with coloured
 * bonus segments, growth values, strengthening level and fragment costs, an exp bar, and an
 * attack-type tooltip. Create is the single rebuild path. It runs from OnEnable, from the two soul
 * response handlers and after a successful strengthening response, and it only touches the
 * sections whose buttons are assigned. InitStrengtheningView stores whether both fragment kinds
 * are sufficient, and BtnStrengtheningClick reads those flags before any request is sent.
 * Listeners for responses 2054, 2055 and 2923 exist only while the component is enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Core;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Object = UnityEngine.Object;
using ProtoBuf;

public class AttributeInfoView : MonoBehaviour
{
    /// <summary>
    /// Growth labels show elements 7 to 10 of the attribute array fetched with the second argument
    /// true.
    /// </summary>
    public UILabel hp_grow;
    public UILabel atk_grow;
    public UILabel def_grow;
    public UILabel light_resist_grow;

	/// <summary>
	/// Each stat label shows a base value from the attribute array fetched with false, followed by
	/// optional NGUI colour-tagged "+ n" bonus segments.
	/// </summary>
	public UILabel hp;
	public UILabel atk;
	public UILabel def;
	public UILabel light_resist;
	public UILabel baoji;
	public UILabel shanbi;
	public UILabel shecheng;
	public UILabel moveSpeed;
	public UILabel atkSpeed;
	public UILabel baojiRate;

	public UILabel   tipsLabel;

    public UILabel      attackAttrNameLabel;
    public UILabel      attackAttrDescLabel;
    public UIPanel      attackAttrTipPanel;
    public GameObject   attackAttrTipBtn;

    /// <summary>
    /// Looked up in the model map on every access and cast with as, so a different type under that
    /// key gives null and soul then throws.
    /// </summary>
    public HeroDetailModel  heroModel
    {
        get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; }
    }
    public CacheSoul soul
    {
        get { return heroModel.soul; }
    }

    /// <summary>
    /// Tracks the tooltip toggle state for OnBtnClickAttackAttrTip.
    /// </summary>
    private bool attackAttrFlag = false;

    /// <summary>
    /// Strength value treated as the cap: at it the max object shows and the level label is no
    /// longer rewritten.
    /// </summary>
    private int maxnum = 10;

    private void Awake()
    {
        // Handlers are attached only to objects assigned in the inspector, matching the null
        // checks in Create.
        if (attackAttrTipBtn)			UIEventListener.Get(attackAttrTipBtn).onClick = OnBtnClickAttackAttrTip;
        if (btnStrengthening)			UIEventListener.Get(btnStrengthening).onClick = BtnStrengtheningClick;
        // Loaded once here because AddOneDecs needs the font when it creates its label.
        font = HotResources.Load("Font/zaoziheiti") as Font;
	}

    #region 强化

    [Header("强化数量和描述")]
    public UILabel labStrengtheningLevelNum;
    [Space(10)]
    [Header("强化按钮")]
    public GameObject btnStrengthening;
    [Space(10)]
    [Header("英雄碎片展示Grid")]
    public BoxItemGrid boxItemGridSoul;
    [Header("通用碎片展示Grid")]
    public BoxItemGrid boxItemGridSoulCommon;
    [Header("英雄碎片数量")]
    public UILabel labSoulFragNum;
    [Header("通用碎片数量")]
    public UILabel labCommonFragNum;
    //是否拥有足够的碎片
    private bool isSoulFragEnough = false;
    private bool isCommonFragEnough = false;


    /// <summary>
    /// The payload is raw protobuf bytes. On success it broadcasts the upgrade notification and
    /// rebuilds via Create, so the level, costs and stats refresh before the success tip shows.
    /// Every other result shows the same failure tip.
    /// </summary>
    void OnResponseStrengthening(System.Object param)
    {

        byte[] bytes= (byte[])param;
        System.IO.Stream ms = new System.IO.MemoryStream(bytes);
        StrengtheningResponse res = ProtoBuf.Serializer.Deserialize<StrengtheningResponse>(ms);

        if(res.result == SoulResult.SOUL_SUCCESS)
        {
            Messenger.Broadcast(NotiConst.gameModel_soul_jiagu_upgrade.ToString());
            Create();
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3243));
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(208));
        }

    }

    /// <summary>
    /// Maps soul quality to the strength it must have reached before the final request is allowed.
    /// A quality outside 1 to 5 makes the indexer throw KeyNotFoundException.
    /// </summary>
    private Dictionary<int, int> dicSoulStrengtheningNumByQuality = new Dictionary<int, int>
    {
        { 1, 0 },
        { 2, 1 },
        { 3, 3 },
        { 4, 6 },
        { 5, 10 }
    };

    /// <summary>
    /// Checks run in a fixed order: hero fragments, then common fragments, then the quality
    /// requirement. Each fragment shortfall offers the mall through a confirm panel and stops.
    /// Example: quality 3 maps to 3, so strength 2 gives 1 &gt; 0 and a confirm is shown, while
    /// strength 3 gives 0 and only a tip appears.
    /// </summary>
    private void BtnStrengtheningClick(GameObject go)
    {
        if (!isSoulFragEnough)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(
                LanguageMgr.Get("txtInsufficientBlueprints"),
                GoToMall);
            return;
        }

        if (!isCommonFragEnough)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(
                LanguageMgr.Get("txtComonInsufficientBlueprints"),
                GoToMall);
            return;
        }

        // 前置条件：品质可以改造
        int limitLevel = dicSoulStrengtheningNumByQuality[soul.quality];
        if (limitLevel - soul.strength > 0)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(
                GameTools.GetErrCodeText(3242),
                (o) =>
                {
                    // The lambda reads soul when the player confirms, not when the panel opens.
                    GGameMsgProcess.GetInstance().SendStrengthening(soul.id);
                }
            );
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("txtJiaguBeforeGaizao"));
        }
    }

    /// <summary>
    /// The confirm callback argument is ignored.
    /// </summary>
    void GoToMall(object obj)
    {
        GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.UpgradeGiftActivityPanel);
        return;
    }

    /// <summary>
    /// Fragment costs come from the config row for the current strength, and a missing inventory
    /// item counts as not enough. The tip value is strength times two, so strength 4 shows "8". The
    /// exp bar is exp divided by the level requirement, so 50 of 200 gives 0.25.
    /// </summary>
    void InitStrengtheningView()
    {
        int curNow = soul.strength;
        if (curNow < maxnum)
        {
            labStrengtheningLevelNum.text = curNow.ToString();
        }
        // maxobj and notmax are always set to opposite states.
        maxobj.SetActive(curNow == maxnum);
        notmax.SetActive(!(curNow == maxnum));
        tipsLabel.text = GameTools.GetErrCodeText(2213, (curNow * 2).ToString());

        //  初始化图纸碎片，碎片是否足够
        CfgStrengtheningVo cfgStrengthing = StaticDataPool.cfgStrengtheningPool.GetCfgStrengtheningVoByLevel(curNow);
        CacheItem soulBlueItem = Singleton<PackageModel>.Instance.getCacheItemByItemId((int)heroModel.heroVo.frag_id);
        CacheItem commonBlueItem = Singleton<PackageModel>.Instance.getCacheItemByItemId(GameTools.GetConstForClientValue(54));
        InitSoulDraw(boxItemGridSoul, (int)heroModel.heroVo.frag_id, cfgStrengthing.soul_frag_num);
        InitSoulDraw(boxItemGridSoulCommon, GameTools.GetConstForClientValue(54), cfgStrengthing.common_frag_num);
        this.isSoulFragEnough = (soulBlueItem != null && soulBlueItem.num >= cfgStrengthing.soul_frag_num);
        this.isCommonFragEnough = (commonBlueItem != null && commonBlueItem.num >= cfgStrengthing.common_frag_num);
        labSoulFragNum.color = this.isSoulFragEnough ? Color.white : Color.red;
        labCommonFragNum.color = this.isCommonFragEnough ? Color.white : Color.red;

        sliderLab.text = FixTool.GetArrStringToString(GameTools.GetErrCodeText(2104), heroModel.soul.exp + "", "/", Formula.GetSoulExp(heroModel.soul.level) + "");
        slider.value = (heroModel.soul.exp * 1.0f) / (Formula.GetSoulExp(heroModel.soul.level) * 1.0f);
        leveltxt.text = LanguageMgr.Get("txtLevel") + "：" + heroModel.soul.level;
		AddOneDecs ();
    }
    /// <summary>
    /// Font for the label built in AddOneDecs, loaded in Awake.
    /// </summary>
    Font font;
    /// <summary>
    /// Adds a description label under the level label only while that label has at most one child,
    /// so repeated Create calls stop adding once a second child exists. For example, with one
    /// existing child the first call adds the label and later calls return early.
    /// </summary>
    private void AddOneDecs()
    {
		if (labStrengtheningLevelNum == null)
			return;
		if (labStrengtheningLevelNum.transform.childCount >1)
			return;
		GameObject go = new GameObject ();
		go.name = "jiaguDecsText";
        UILabel label = go.AddComponent<UILabel>();
        label.trueTypeFont = font;
        label.text = "[E59F0E]Increases all base abilities by 10% per level[-]";
        label.fontSize = 20;
        label.depth = 4;
        label.applyGradient = false;
		// SetParent keeps world position by default, so scale and position are reset to local
		// values afterwards.
		label.transform.SetParent (labStrengtheningLevelNum.transform);
		label.pivot = UIWidget.Pivot.Right;
		label.transform.localScale = Vector3.one;
		label.transform.localPosition = new Vector3 (295f, 0, 0f);
		label.width = 250;
		label.height = 50;
    }
    /// <summary>
    /// A zero item id or count leaves the grid unchanged, so it keeps whatever it showed before.
    /// </summary>
    private void InitSoulDraw(BoxItemGrid boxItemGrid, int itemId, int num)
    {
        if ((itemId == 0) || (num == 0))
            return;
        boxItemGrid.InitModel(BoxRewardType.item, new ItemDrop() { type = 0, itemId = itemId, num = num });
    }

    #endregion

    /// <summary>
    /// The view is built before the listeners are added. OnDisable removes the same method groups,
    /// which compare equal as delegates, so a hidden panel is not rebuilt.
    /// </summary>
    void OnEnable()
    {
        Create();
        GameMain.Instance.evt.AddListener(2054, resp_upgradeSoul);
        GameMain.Instance.evt.AddListener(2055, resp_reformSoul);
        GameMain.Instance.evt.AddListener(2923, OnResponseStrengthening);
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2054, resp_upgradeSoul);
        GameMain.Instance.evt.RemoveListener(2055, resp_reformSoul);
        GameMain.Instance.evt.RemoveListener(2923, OnResponseStrengthening);
    }

    /// <summary>
    /// The payload is ignored, and the handler just rebuilds from current model data.
    /// </summary>
    void resp_upgradeSoul(object obj)
    {
        Create();
    }
    
    void resp_reformSoul(object obj)
    {
        Create();
    }

    public UILabel  leveltxt;

	public UILabel sliderLab;
	public UISlider slider;
    public GameObject red;
    public GameObject maxobj;
    public GameObject notmax;

    /// <summary>
    /// Sections are guarded by their inspector assignments, but the stat labels below are always
    /// written.
    /// </summary>
    public void Create()
    {
        //强化
        if (btnStrengthening) InitStrengtheningView();

        //  属性
        if (attackAttrTipBtn)
        {
            // The tooltip is hidden on every rebuild.
            attackAttrTipPanel.enabled = false;
            ConfigHeroVo configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
            // Only damage_type 1 takes the first text pair, and any other value takes the second.
            if (configHeroVo.damage_type == 1)
            {// 物理
                attackAttrNameLabel.text = GameTools.GetErrCodeText(4017);
                attackAttrDescLabel.text = GameTools.GetErrCodeText(4018);
            }
            else
            {
                attackAttrNameLabel.text = GameTools.GetErrCodeText(4019);
                attackAttrDescLabel.text = GameTools.GetErrCodeText(4020);
            }
        }

        //将装备 科技属性，突破属性 装备额外属性加成属性添加到血量等属性中
        float[] exterAttribute = Singleton<DataPool>.Instance.getHeroEquipExternAttribute(soul.id, false);
        float[] addAttribute = Singleton<DataPool>.Instance.getHeroAttribute(soul.id, false);
        float[] refactorAttribute = Singleton<DataPool>.Instance.getHeroRefactorAttribute(soul.id, false);
        // getHeroAttribute is called once per growth label here, four calls in all.
        hp_grow.text = Singleton<DataPool>.Instance.getHeroAttribute(soul.id, true)[7].ToString();
        atk_grow.text = Singleton<DataPool>.Instance.getHeroAttribute(soul.id, true)[8].ToString();
        def_grow.text = Singleton<DataPool>.Instance.getHeroAttribute(soul.id, true)[9].ToString();
        light_resist_grow.text = Singleton<DataPool>.Instance.getHeroAttribute(soul.id, true)[10].ToString();
        //所有属性增幅百分比
        float perc = GameTools.GetConstForClientValue(103) / 100f;
        //额外长生单药加成基础属性百分百
        float med = DataPool.medicalManager.GetAttrAddNum(soul.soulId);
        //额外元魂加成基础属性百分百
        float yuanhunper = DataPool.dataManager.GetAttrAddNum(soul.soulId);

		// HP segments in order: green equipment, cyan refactor, pink strength, and yellow from
		// yuanhunper, truncated to int before formatting. Each segment is included only when its
		// value is positive; otherwise an empty string is used.
		hp.text = FixTool.GetArrStringToString(addAttribute[0].ToString(),(exterAttribute[0] > 0) ?
			FixTool.GetArrStringToString((new string []{"[3bf003] + ", exterAttribute[0].ToString ("f0"),"[-]"}))
			: "", (refactorAttribute[0] > 0) ? FixTool.GetArrStringToString((new string[]{"[00ffff] + ",refactorAttribute[0].ToString("f0") ,"[-]"}))
			:"", (soul.strength > 0) ? FixTool.GetArrStringToString((new string[]{"[ffcccc] + ", ((addAttribute[0] * perc * soul.strength)).ToString("f0"),"[-]"})):"",
			(yuanhunper > 0) ? FixTool.GetArrStringToString((new string[]{"[F3D11D] + ", ((int)(addAttribute[0] * yuanhunper)).ToString("f0"),"[-]"})):"");

		// Attack uses med for its yellow segment instead of yuanhunper.
		atk.text = FixTool.GetArrStringToString(addAttribute[1].ToString(),(exterAttribute[1] > 0) ?
			FixTool.GetArrStringToString((new string []{"[3bf003] + ", exterAttribute[1].ToString ("f0"),"[-]"}))
			: "", (refactorAttribute[1] > 0) ? FixTool.GetArrStringToString((new string[]{"[00ffff] + ", refactorAttribute[1].ToString("f0") ,"[-]"}))
			:"", (soul.strength > 0) ? FixTool.GetArrStringToString((new string[]{"[ffcccc] + ",((addAttribute[1] * perc * soul.strength)).ToString("f0"),"[-]"})) :"",med > 0? FixTool.GetArrStringToString((new string[]{"[F3D11D] + ", ((int)(addAttribute[1] * med)).ToString("f0"),"[-]"})):"");

		// Defence and light resist have no yellow segment. Light resist takes its base from index
		// 11 but its equipment and refactor values from index 3.
		def.text = FixTool.GetArrStringToString(addAttribute[2].ToString(), (exterAttribute[2] > 0) ?
            FixTool.GetArrStringToString((new string[] { "[3bf003] + ", exterAttribute[2].ToString("f0"), "[-]" }))
            : "", (refactorAttribute[2] > 0) ? FixTool.GetArrStringToString((new string[] { "[00ffff] + ",  refactorAttribute[2].ToString("f0"), "[-]" }))
            : "", (soul.strength > 0) ? FixTool.GetArrStringToString((new string[] { "[ffcccc] + ", ((addAttribute[2] * perc * soul.strength)).ToString("f0"), "[-]" })) : "");
        light_resist.text = FixTool.GetArrStringToString(addAttribute[11].ToString(), (exterAttribute[3] > 0) ?
            FixTool.GetArrStringToString((new string[] { "[3bf003] + ", exterAttribute[3].ToString("f0"), "[-]" }))
            : "", (refactorAttribute[3] > 0) ? FixTool.GetArrStringToString((new string[] { "[00ffff] + ",  refactorAttribute[3].ToString("f0"), "[-]" }))
            : "", (soul.strength > 0) ? FixTool.GetArrStringToString((new string[] { "[ffcccc] + ",  ((addAttribute[11] * perc * soul.strength)).ToString("f0"), "[-]" })) : "");
        // The remaining six stats have no refactor segment. Base and equipment indexes pair as
        // 12/4, 13/5, 3/6, 4/7, 5/8 and 6/9, and the attack speed base is truncated to int.
        baoji.text = FixTool.GetArrStringToString(addAttribute[12].ToString(), (exterAttribute[4] > 0) ? "[3bf003] + " + exterAttribute[4].ToString("f0") + "[-]" : "", (soul.strength > 0) ?
            FixTool.GetArrStringToString((new string[] { "[ffcccc] + ",  ((addAttribute[12] * perc * soul.strength)).ToString("f0"), "[-]" }))
            : "");
        shanbi.text = FixTool.GetArrStringToString(addAttribute[13].ToString(), (exterAttribute[5] > 0) ? "[3bf003] + " + exterAttribute[5].ToString("f0") + "[-]" : "", (soul.strength > 0)?
            FixTool.GetArrStringToString((new string[]{"[ffcccc] + ",((addAttribute[13] * perc * soul.strength)).ToString("f0"),"[-]"}))
            : "");
        shecheng.text = FixTool.GetArrStringToString(addAttribute[3].ToString(), (exterAttribute[6] > 0) ? "[3bf003] + " + exterAttribute[6].ToString("f0") + "[-]" : "", (soul.strength > 0)? FixTool.GetArrStringToString((new string[]{"[ffcccc] + ",((addAttribute[3] *perc * soul.strength)).ToString("f0"),"[-]"}))
            : "");
        moveSpeed.text = FixTool.GetArrStringToString(addAttribute[4].ToString(), (exterAttribute[7] > 0) ? "[3bf003] + " + exterAttribute[7].ToString("f0") + "[-]" : "", (soul.strength > 0)?FixTool.GetArrStringToString((new string[]{"[ffcccc] + ",((addAttribute[4] *perc * soul.strength)).ToString("f0"),"[-]"}))
            : "");
        atkSpeed.text = FixTool.GetArrStringToString(((int)addAttribute[5]).ToString(), (exterAttribute[8] > 0) ? "[3bf003] + " + exterAttribute[8].ToString("f0") + "[-]" : "", (soul.strength > 0)?FixTool.GetArrStringToString((new string[]{"[ffcccc] + ",((addAttribute[5] *perc * soul.strength)).ToString("f0"),"[-]"}))
            : "");
        baojiRate.text = FixTool.GetArrStringToString(addAttribute[6].ToString(), (exterAttribute[9] > 0) ? "[3bf003] + " + exterAttribute[9].ToString("f0") + "[-]" : "", (soul.strength > 0)? FixTool.GetArrStringToString((new string[]{"[ffcccc] + ", ((addAttribute[6] *perc * soul.strength)).ToString("f0"),"[-]"}))
            : "");
        if(red != null)
        {
            // The red marker's visibility follows GameTools.GetSoulJiagu for the current soul and
            // hero config.
            red.SetActive(GameTools.GetSoulJiagu(heroModel.soul, heroModel.heroVo));
        }
    }

    /// <summary>
    /// Shows the tooltip while pressed and hides it on release, independent of attackAttrFlag.
    /// </summary>
    public void OnAttackAttrTip(GameObject button, bool isPressed)
    {
        if (isPressed)
        {
            attackAttrTipPanel.enabled = true;
        }
        else
        {
            attackAttrTipPanel.enabled = false;
        }
    }

    /// <summary>
    /// Each click flips the flag and applies it to the panel.
    /// </summary>
    private void OnBtnClickAttackAttrTip(GameObject go)
    {
        attackAttrFlag = !attackAttrFlag;
        attackAttrTipPanel.enabled = attackAttrFlag;
    }
}
