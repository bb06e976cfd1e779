/*
 * Lets the player strengthen the piece of equipment identified by itemdbId. The panel checks
 * material and gold costs locally and then sends an UpEquipLvPacket. OnEnable and the 2033 event
 * both rebuild a StrengthModel from the item data and call InitVew. InitVew fills the one-level
 * cost area, and showUpdataTenInfo fills the multi-level cost area. When the 2052 response
 * arrives, the result panel opens with the parsed response. A selected exchange tab is stored in
 * PackageModel, so it is restored each time the view is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.torlebex.xxjn.proto;
using com.ootii.Messages;
using UnityEngine;

public class MainScene_UpgradeEquipPanel : PanelUnit
{
	public strenthType type=strenthType.One;
    public long itemdbId;

	private StrengthModel model;

	public GameObject backBtn;
	public GameObject cancelBtn;
	public GameObject upgradeBtn;
	public GameObject upgradeTenBtn;
	public GameObject materialTen2View;
	public GameObject materialTen3View;
	public GameObject materialOneView;
	public UI2DSprite materialOne;
	public UI2DSprite materialOne2;
	public UI2DSprite materialTen1;
	public UI2DSprite materialTen2;
	public UI2DSprite materialTen3;
	public UILabel nameTxt;
	public UILabel typeTxt;
	public UILabel levelTxt;
	public UILabel jobTxt;
	public UI2DSprite itemIcon;
	public UI2DSprite itemQuality;
	public UILabel itemLv;
	public UILabel des;
	public UILabel btnLab;
	public UILabel materialNumOne;
	public UILabel materialNumTen1;
	public UILabel materialNumTen2;
	public UILabel costGoldOne;
	public UILabel costGoldTen;
	public UILabel materialNumTen3;
	public UILabel materialNumOne2;
	public GameObject goToBtn;


	private GameObject goExchangeBtn;

	private GameObject goExchange1;
	private GameObject goExchange2;
	private GameObject goExchange3;
	private GameObject goExchange4;

	private UISprite sprExchange1;
	private UISprite sprExchange2;
	private UISprite sprExchange3;
	private UISprite sprExchange4;

	/// <summary>
	/// Set by the four exchange tabs and handed to the exchange panel in BtnExchange.
	/// </summary>
	private ExchangeType echangeType = ExchangeType.Compose;

	public override void InitWidget()
	{
		 // Every widget is taken by index from basePanel's arrays, so these indexes must match the
		 // order of the prefab's lists.
		 backBtn = basePanel.btns[0];
		 cancelBtn = basePanel.btns[1];
		 goToBtn = basePanel.btns[4];
		 upgradeBtn = basePanel.btns[3];
		 upgradeTenBtn = basePanel.btns[2];
		 materialTen2View = basePanel.view[0];
		 materialOneView = basePanel.view[1];
		 materialTen3View = basePanel.view[2];
		 materialTen1 = basePanel.sprite[0];
		 materialTen2 = basePanel.sprite[1];
         materialOne2 = basePanel.sprite[5];
		 materialTen3 = basePanel.sprite[6];
		 materialOne = basePanel.sprite[2];
		 itemIcon = basePanel.sprite[3];
		 itemQuality = basePanel.sprite[4];
		 nameTxt = basePanel.label[11];
		 des = basePanel.label[0];
		 typeTxt = basePanel.label[3];
		 levelTxt = basePanel.label[2];
		 jobTxt = basePanel.label[4];
		 itemLv = basePanel.label[10];
		 materialNumOne = basePanel.label[5];
         materialNumOne2 = basePanel.label[13];
		 materialNumTen1 = basePanel.label[6];
		 materialNumTen2 = basePanel.label[7];
		 materialNumTen3 = basePanel.label[12];
		 costGoldOne = basePanel.label[1];
		 costGoldTen = basePanel.label[8];
		 btnLab = basePanel.label[9];

		 goExchangeBtn = basePanel.btns[5];

		 goExchange1 = basePanel.btns[6];
		 goExchange2 = basePanel.btns[7];
		 goExchange3 = basePanel.btns[8];
		 goExchange4 = basePanel.btns[9];

		 sprExchange1 = basePanel.normal_sprite[0];
		 sprExchange2 = basePanel.normal_sprite[1];
		 sprExchange3 = basePanel.normal_sprite[2];
		 sprExchange4 = basePanel.normal_sprite[3];




		 // All five buttons share BtnClick, which tells them apart by GameObject name, so renaming
		 // a button in the prefab breaks its case.
		 UIEventListener.Get(backBtn).onClick += BtnClick;
		 UIEventListener.Get(cancelBtn.gameObject).onClick += BtnClick;
		 UIEventListener.Get(upgradeBtn.gameObject).onClick += BtnClick;
		 UIEventListener.Get(upgradeTenBtn.gameObject).onClick += BtnClick;
		 UIEventListener.Get(goToBtn).onClick += BtnClick;
		 UIEventListener.Get(goExchangeBtn).onClick += BtnExchange;

		 UIEventListener.Get(goExchange1).onClick += BtnExchange1;
		 UIEventListener.Get(goExchange2).onClick += BtnExchange2;
		 UIEventListener.Get(goExchange3).onClick += BtnExchange3;
		 UIEventListener.Get(goExchange4).onClick += BtnExchange4;
       

	}



	/// <summary>
	/// Each of the four tab handlers records its index in PackageModel, caches an item for the
	/// exchange panel, sets Compose or Resolve, and highlights only its own sprite. Tabs 1 and 3
	/// use Compose and tabs 2 and 4 use Resolve; tabs 2 and 3 cache the same item id. The go
	/// argument is unused, so InitVew can replay a tab with null.
	/// </summary>
	private void BtnExchange4(GameObject go)
	{
		Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex = 4;
		Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId(23503);

		echangeType = ExchangeType.Resolve;

		sprExchange1.gameObject.SetActive(false);
		sprExchange2.gameObject.SetActive(false);
		sprExchange3.gameObject.SetActive(false);
		sprExchange4.gameObject.SetActive(true);
	}

	private void BtnExchange3(GameObject go)
	{
		Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex = 3;
		Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId(23302);

		echangeType = ExchangeType.Compose;

		sprExchange1.gameObject.SetActive(false);
		sprExchange2.gameObject.SetActive(false);
		sprExchange3.gameObject.SetActive(true);
		sprExchange4.gameObject.SetActive(false);
	}

	private void BtnExchange2(GameObject go)
	{
		Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex = 2;
		Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId(23302);

		echangeType = ExchangeType.Resolve;

		sprExchange1.gameObject.SetActive(false);
		sprExchange2.gameObject.SetActive(true);
		sprExchange3.gameObject.SetActive(false);
		sprExchange4.gameObject.SetActive(false);
	}

	private void BtnExchange1(GameObject go)
	{
		Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex = 1;
		Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId(23101);

		echangeType = ExchangeType.Compose;

		sprExchange1.gameObject.SetActive(true);
		sprExchange2.gameObject.SetActive(false);
		sprExchange3.gameObject.SetActive(false);
		sprExchange4.gameObject.SetActive(false);
	}


	private void BtnExchange(GameObject go)
    {


		// No cached item was found for the selected tab, so a tip is shown instead of opening the
		// exchange panel.
		if(Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul == null)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3236));
		}
		else
		{
			GameTools.OpenPanelID(PANEL_ID.MainScene_StrongFossilExchangePanel);

			var controller = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_StrongFossilExchangePanel]
			                                    .mRoot.GetComponent<StrongFossilExchangePanel>();
			// The type is assigned before InitDataBySoul so that the exchange panel loads data for
			// the correct mode.
			controller.type = echangeType;
            controller.InitDataBySoul();
		}
    }




	public override void OnEnable()
	{
		 model = new StrengthModel();
		 model.item = Singleton<DataPool>.Instance.itemsDic[itemdbId];
		 model.itemVo = StaticDataPool.configItemPool.GetConfigItemVo(model.item.itemId);
		 model.minUseNum = 1;
		 // Remaining levels under the system cap: level 7 under a cap of 20 gives 13.
		 model.maxUseNum = SystemDataContant.curEquipLevelLimit-model.item.level;
		 model.useNum=1;
		InitVew ();
	}

	/// <summary>
	/// Handler for event 2033; it rebuilds the model exactly as OnEnable does, so the view shows
	/// current item data.
	/// </summary>
	private void RefreshInitView(object param)
	{
		model = new StrengthModel();
		model.item = Singleton<DataPool>.Instance.itemsDic[itemdbId];
		model.itemVo = StaticDataPool.configItemPool.GetConfigItemVo(model.item.itemId);
		model.minUseNum = 1;
		model.maxUseNum = SystemDataContant.curEquipLevelLimit-model.item.level;
		model.useNum=1;
		InitVew ();

	}

	protected override void OnAddListener(){
		// Each AddListener is paired with a RemoveListener below, so an enabled panel holds only
		// one handler per event.
		GameMain.Instance.evt.AddListener(2052, resp_upEquipLv);

		GameMain.Instance.evt.AddListener(2033, RefreshInitView);
	}

	protected override void OnRemoveListener(){
        GameMain.Instance.evt.RemoveListener(2052, resp_upEquipLv);

		GameMain.Instance.evt.RemoveListener(2033, RefreshInitView);
	}
	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "guanbiB":
				Hide();
				break;
			case "cancelBtn":
				Hide();
				break;
			case "upgradetenBtn":
				type=strenthType.Ten;
				upgradeEquip();
				break;
			case "upgradeBtn":
				type=strenthType.One;
				upgradeEquip();
				break;
			case "goto":
				Hide();
				// The shop's default sub-panel is set before the mall opens so that the mall lands
				// on that tab.
				GroupListPanel shopNextPanel = (sceneObj.panels[PANEL_ID.MainScene_ShopPanel] as GroupListPanel);
				shopNextPanel.default_panelId = PANEL_ID.MainScene_HuoXingShopPanel;
				GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel,PANEL_ID.MainScene_ShopPanel);
				break;
			default:
				break;
		}
	}


	/// <summary>
	/// Checks the next level's costs and sends the upgrade request only if every check passes. A
	/// failed check shows a tip, or a gold-purchase prompt when gold is short. Only the next
	/// level's costs are checked here, for both the One and Ten modes.
	/// </summary>
	public void upgradeEquip(){
		// Both the system level cap and config constant 16 act as caps; reaching either one blocks
		// the upgrade.
		if (model.item.level >= SystemDataContant.curEquipLevelLimit || model.item.level >= StaticDataPool.configConstPool.GetCfgConstVo(16).value) {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8156));
			return;
		}
		int tmpOneCost=0;
		int tmpOneItemNum = 0;
        int costnum2 = 0;
		// Cost rows are keyed by item quality, item type and target level, so level + 1 reads the
		// row for the next level.
		CfgEquipStrenthVo tmpVo = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo (model.itemVo.quality, model.itemVo.type, model.item.level + 1);
		tmpOneCost += tmpVo.singleCost;
		tmpOneItemNum += tmpVo.costNum;
        costnum2 += tmpVo.costnum2;

		CacheItem tmpItme = Singleton<PackageModel>.Instance.GetItemByItemId (tmpVo.costId);
		// A missing stack counts as zero owned; the tip shows the required amount.
		if (tmpItme == null || tmpOneItemNum > tmpItme.num) {
			//材料不足
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8157,new string[]{tmpOneItemNum.ToString()}));

		} else if (Singleton<DataPool>.Instance.roleInfo.gold < tmpOneCost) {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
		} else {

            ConfigItemVo equipVo = StaticDataPool.configItemPool.GetConfigItemVo(model.item.itemId);
            int intensifyConsCost = equipVo.intensify_cons;
            // The second material is checked only when the equipment defines one and the row
            // requires a positive amount.
            if (intensifyConsCost != 0)
            {
                CacheItem intensifyConsItem = Singleton<PackageModel>.Instance.GetItemByItemId(intensifyConsCost);
                int costTempNum = intensifyConsItem == null ? 0 : intensifyConsItem.num;
                if (costnum2 > 0)
                {
                    if (costTempNum < costnum2)
                    {
                        //材料不足
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8157, new string[] { costnum2.ToString() }));
                        return;
                    }
                }
            }
            UpEquipLvPacket packet = new UpEquipLvPacket();
			packet.data.id = model.item.id;
			// The request carries only the item id and a 0 for One or 1 for Ten.
			packet.data.type = (type==strenthType.One)? 0:1;
			GameMain.Instance.Send (packet);
		}
	}



	public void InitVew()
	{


		// Restores the exchange tab saved in PackageModel; any index outside 1 to 4 leaves the
		// tabs as they are.
		switch (Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex)
		{
			case 1:
				BtnExchange1(null);
				break;
			case 2:
				BtnExchange2(null);
				break;
			case 3:
				BtnExchange3(null);
				break;
			case 4:
				BtnExchange4(null);
				break;
		}






		CfgConstVo curEquipLevelLimit = StaticDataPool.configConstPool.GetCfgConstVo(16);

		nameTxt.text = model.itemVo.name;
		typeTxt.text = model.itemVo.getTypeName((ItemType)(model.itemVo.type));
		GameTools.JustShowItemIcon(itemIcon, model.itemVo.id);
		GameTools.ShowItemQualityIcon (itemQuality, model.itemVo.id);
		itemLv.text = model.item.level.ToString ();
		levelTxt.text = model.itemVo.value1.ToString ();
		string tmpS="";
		// value2 holds comma-separated numeric ids; empty entries are skipped, and int.Parse
		// throws on a non-numeric one.
		string[] tmpArr = model.itemVo.value2.Split(new[]{','}, StringSplitOptions.RemoveEmptyEntries);
		// Each id adds "name," to the text, and the trailing comma is trimmed afterwards, so ids
		// "3,5" give "A,B".
		foreach (string tmpId in tmpArr) {
			tmpS= FixTool.GetArrStringToString(new string[]{tmpS,Singleton<DataPool>.Instance.getBingZhongName(int.Parse(tmpId)),","});
		}
		jobTxt.text = tmpS.TrimEnd (new []{','});
		tmpS = "";
		// Each positive stat adds its per-level increase while below the cap, and only a newline
		// at the cap, so the label keeps one line per stat.
		if (model.itemVo.hp > 0) {
			if (model.item.level < curEquipLevelLimit.value)
				tmpS += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078),new string[]{"",FixTool.GetArrStringToString(new string[]{"+",model.itemVo.hp_up_lv.ToString()})});
			else
				tmpS += "\n";
		}


		if (model.itemVo.atk > 0) {
			if (model.item.level < curEquipLevelLimit.value)
				tmpS += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079),new string[]{"",FixTool.GetArrStringToString(new string[]{"+",model.itemVo.atk_up_lv.ToString()})});
			else
				tmpS += "\n";
		}
		if (model.itemVo.def > 0) {
			if (model.item.level < curEquipLevelLimit.value)
				tmpS += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080),new string[]{"",FixTool.GetArrStringToString(new string[]{"+",model.itemVo.def_up_lv.ToString()})});
			else
				tmpS += "\n";
		}

        if (model.itemVo.light_resist > 0)
        {
            if (model.item.level < curEquipLevelLimit.value)
                tmpS += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), new string[] { "", FixTool.GetArrStringToString(new string[] { "+", model.itemVo.light_resist_up_lv.ToString() }) });
            else
                tmpS += "\n";
        }

		des.text = tmpS;

		// Targets the next level, but is clamped at the cap: level 10 with a cap of 10 reads the
		// level 10 row.
		int minLv = model.item.level >= curEquipLevelLimit.value ? curEquipLevelLimit.value : model.item.level + 1;
		CfgEquipStrenthVo tmpVo = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo(model.itemVo.quality,  model.itemVo.type, minLv);

		if (Singleton<DataPool>.Instance.roleInfo.gold < tmpVo.singleCost)
			costGoldOne.color = new Color (1,0,0);
		costGoldOne.text =  FixTool.GetArrStringToString (new string[]{"x",tmpVo.singleCost.ToString()});
		CacheItem tmpItme = Singleton<PackageModel>.Instance.GetItemByItemId (tmpVo.costId);

		string tmpStr= FixTool.GetArrStringToString (new string[]{ResourcePath.Icon.itemPicPrePath, tmpVo.costId.ToString()});
		materialOne.sprite2D = FixTool.LoadSprite (tmpStr);
		int costTempNum = tmpItme == null ? 0 : tmpItme.num;
		               
		// The one-level and multi-level counts of the first material are coloured together, red if
		// short and white otherwise.
		if (costTempNum<tmpVo.costNum){
			materialNumOne.color = new Color(1,0,0);
			materialNumTen1.color = new Color (1, 0, 0);
		}else{
			materialNumOne.color = new Color(1,1,1);
			materialNumTen1.color = new Color (1, 1, 1);
		}
		materialNumOne.text = FixTool.GetArrStringToString (new string[]{costTempNum.ToString(),"/",tmpVo.costNum.ToString()});
		if (tmpVo.costnum2 > 0)
        {
            ConfigItemVo equipVo = StaticDataPool.configItemPool.GetConfigItemVo(model.item.itemId);
            int intensifyConsCost = equipVo.intensify_cons;
            if (intensifyConsCost != 0)
            {
                // The second-material slot is shown only when both this row and the equipment
                // define one.
                materialOneView.SetActive((tmpVo.costnum2 > 0));
                CacheItem intensifyConsItem = Singleton<PackageModel>.Instance.GetItemByItemId(intensifyConsCost);
                int costTempNum2 = intensifyConsItem == null ? 0 : intensifyConsItem.num;
                materialNumOne2.text = FixTool.GetArrStringToString(new string[] { costTempNum2.ToString(), "/", tmpVo.costnum2.ToString() });
                if (costTempNum2 < tmpVo.costnum2)
                    materialNumOne2.color = new Color(1, 0, 0);
            }
		}

		showUpdataTenInfo ();
	}

	/// <summary>
	/// Works out how many levels in a row, up to ten, the player can afford, together with the
	/// total material and gold needed for them. Totals are kept per material id in costNum, for the
	/// first material, and ic2Cost, for the second, because different levels can use different
	/// materials.
	/// </summary>
	public void showUpdataTenInfo(){
		int minLv = model.item.level;
		int maxUpGradeTime=0;

      

        //添加升阶材料
        ConfigItemVo equipVo = StaticDataPool.configItemPool.GetConfigItemVo(model.item.itemId);
        int intensifyConsCost = equipVo.intensify_cons;
        // Both second-material icons come from the intensify_cons item's icon field, not from its
        // id.
        if (intensifyConsCost != 0)
        {
            ConfigItemVo intensifyConsVo = StaticDataPool.configItemPool.GetConfigItemVo(intensifyConsCost);
            string tmpStrIc = FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, intensifyConsVo.icon.ToString() });
            materialOne2.sprite2D = FixTool.LoadSprite(tmpStrIc);
            materialTen3.sprite2D = FixTool.LoadSprite(tmpStrIc);
        }


		CacheItem tmpItme;
		Dictionary<int,int> costNum=new Dictionary<int, int>();
		Dictionary<int,int> ic2Cost=new Dictionary<int, int>();
		int costGlod=0;
		CfgConstVo  curEquipLevelLimit = StaticDataPool.configConstPool.GetCfgConstVo(16);
		for (int i = 0; i < 10; i++) {
			// Stops at whichever of the two caps is reached first.
			if(minLv >= curEquipLevelLimit.value || minLv >= SystemDataContant.curEquipLevelLimit){
				break;
			}
			minLv ++;
			CfgEquipStrenthVo tmpVo = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo(model.itemVo.quality,  model.itemVo.type, minLv);
			tmpItme = Singleton<PackageModel>.Instance.GetItemByItemId(tmpVo.costId);
			int costTempNum = tmpItme==null? 0:tmpItme.num;
			// The running total for this material, including this level. For example, with 25
			// owned and 10 needed per level, the totals 10 and 20 pass, 30 fails, and the loop
			// stops after 2 levels.
			int tmpLingjiu = costNum.ContainsKey(tmpVo.costId)?costNum[tmpVo.costId]+tmpVo.costNum:tmpVo.costNum;
			int tmpOneCost = costGlod + tmpVo.singleCost;

			CacheItem intensifyConsItem = Singleton<PackageModel>.Instance.GetItemByItemId(intensifyConsCost);
			int costTempNum2 = intensifyConsItem == null ? 0 : intensifyConsItem.num;
			int  tmpSheZixiulian = 0;
			if (tmpVo.costnum2 > 0 && intensifyConsCost!=0)
            {
				 tmpSheZixiulian = ic2Cost.ContainsKey(intensifyConsCost)?ic2Cost[intensifyConsCost]+tmpVo.costnum2:tmpVo.costnum2;

			}
			// A level counts only if all three running totals (first material, gold and second
			// material) stay within what the player owns; the first shortfall ends the loop.
			if (costTempNum>= tmpLingjiu && Singleton<DataPool>.Instance.roleInfo.gold >= tmpOneCost && costTempNum2 >= tmpSheZixiulian)
			{
				costNum[tmpVo.costId] = tmpLingjiu;
				costGlod = tmpOneCost;
				if (tmpSheZixiulian > 0 && intensifyConsCost != 0)
                {
					ic2Cost[intensifyConsCost] = tmpSheZixiulian;

				}
				maxUpGradeTime ++;
			}else{
				break;
			}
		}
		// Nothing is affordable, so the area shows a single level: the row at minLv, with
		// shortfalls in red. If a cap was already reached, minLv is still the current level;
		// otherwise the loop has already stepped it to the next level.
		if (maxUpGradeTime <= 0) {
			maxUpGradeTime = 1;
			CfgEquipStrenthVo tmpVo = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo (model.itemVo.quality, model.itemVo.type, minLv);

			CacheItem tmpItme2 = Singleton<PackageModel>.Instance.GetItemByItemId (tmpVo.costId);
			int costTempNum2 = tmpItme2==null? 0:tmpItme2.num;

			if (costTempNum2<tmpVo.costNum)
				materialNumTen1.color = new Color (1, 0, 0);
			
				if (Singleton<DataPool>.Instance.roleInfo.gold < tmpVo.singleCost)
					costGoldTen.color = new Color (1, 0, 0);
				costGlod=tmpVo.singleCost;


		string tmpStr= FixTool.GetArrStringToString (new string[]{ResourcePath.Icon.itemPicPrePath, tmpVo.costId.ToString()});
		materialTen1.sprite2D = FixTool.LoadSprite (tmpStr);

		materialNumTen1.text = FixTool.GetArrStringToString (new string[]{costTempNum2.ToString(),"/",tmpVo.costNum.ToString()});

		materialTen2View.SetActive (false);
			
			// When this branch shows the second material, its count is always coloured red.
			if(tmpVo.costnum2 > 0 && intensifyConsCost!=0){
			materialTen3View.SetActive (true);
				CacheItem tmpItme3 = Singleton<PackageModel>.Instance.GetItemByItemId (intensifyConsCost);
				int costTempNum3 = tmpItme3==null? 0:tmpItme3.num;
				materialNumTen3.text = FixTool.GetArrStringToString (new string[]{costTempNum3.ToString()
                    ,"/",tmpVo.costnum2.ToString()});
			materialNumTen3.color = new Color (1, 0, 0);
		}
			


		} else {
			

			// The second material is displayed only when exactly one id was totalled.
			if (ic2Cost.Count == 1) {
				//材料显示
				materialTen3View.SetActive (true);
				List<int> tmpkey=ic2Cost.Keys.ToList ();

				CacheItem tmpItme3 = Singleton<PackageModel>.Instance.GetItemByItemId (tmpkey[0]);
				int costTempNum3 = tmpItme3==null? 0:tmpItme3.num;
				materialNumTen3.text = FixTool.GetArrStringToString (new string[]{costTempNum3.ToString(),"/",ic2Cost[tmpkey[0]].ToString()});

			}


			if (costNum.Count == 1) {
				//材料显示
				foreach (var item in costNum) {



				string tmpStr = FixTool.GetArrStringToString (new string[]{ResourcePath.Icon.itemPicPrePath, item.Key.ToString ()});
				materialTen1.sprite2D = FixTool.LoadSprite (tmpStr);
					// The owned count is read from the costId of the row at minLv, while the
					// required amount is the total stored in costNum.
					CfgEquipStrenthVo tmpVo = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo(model.itemVo.quality,  model.itemVo.type, minLv);
					tmpItme = Singleton<PackageModel>.Instance.GetItemByItemId(tmpVo.costId);
                    
                    int costTempNum = tmpItme == null ? 0 : tmpItme.num;
					materialNumTen1.text = FixTool.GetArrStringToString (new string[]{costTempNum.ToString(),"/",item.Value.ToString()});
				}
				materialTen2View.SetActive (false);
			} else {
                // With more than one material id, the first two keys fill the two material slots.
                List<int> tmpIds = costNum.Keys.ToList();
                CacheItem tmpItme1 = Singleton<PackageModel>.Instance.GetItemByItemId(tmpIds[0]);
                int costTempNum1 = tmpItme1 == null ? 0 : tmpItme1.num;
                CacheItem tmpItme2 = Singleton<PackageModel>.Instance.GetItemByItemId(tmpIds[1]);
                int costTempNum2 = tmpItme2 == null ? 0 : tmpItme2.num;

                string tmpStr1 = FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, tmpIds[0].ToString() });
                materialTen1.sprite2D = FixTool.LoadSprite(tmpStr1);
                materialNumTen1.text = FixTool.GetArrStringToString(new string[] { costTempNum1.ToString(), "/", costNum[tmpIds[0]].ToString() });

                string tmpStr2 = FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, tmpIds[1].ToString() });
                materialTen2.sprite2D = FixTool.LoadSprite(tmpStr2);
                materialNumTen2.text = FixTool.GetArrStringToString(new string[] { costTempNum2.ToString(), "/", costNum[tmpIds[1]].ToString() });

                materialTen2View.SetActive(true);
            }
      

			

		}

			costGoldTen.text = FixTool.GetArrStringToString (new string[]{"x",costGlod.ToString()});
			// The button label shows how many levels the Ten action covers, and is at least 1.
			btnLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2044),new string[]{maxUpGradeTime.ToString()});
	}


	/// <summary>
	/// Handler for event 2052. It parses the response and opens the result panel, setting that
	/// panel's res and itemdbId in the open callback.
	/// </summary>
	void resp_upEquipLv (object obj) {
		UpEquipLvResponse res = NetworkManager.Instance.Parse<UpEquipLvResponse> (obj);
		long itemdbId = model.item.id;


		GameTools.OpenPanelIDManage (PANEL_ID.MainScene_UpdateEquipConfimPanel,(panel)=>{
			(panel as MainScene_UpdateEquipConfimPanel).res= res;
			(panel as MainScene_UpdateEquipConfimPanel).itemdbId=itemdbId;
		});
		
	}

}
