/*
 * Shows one box reward in a grid cell and opens its tip on click. InitModel stores an object[] in
 * args whose first entry is a BoxRewardType. Values below BoxRewardType.reward are currency and
 * take args[1] as an int or ObscuredInt count; higher values take args[1] as an ItemDrop, and its
 * type picks the item, hero, ship or ship-equip path. InitModel fills the icon, quality frame and
 * labels, then calls ShowQualityFx; OnClick and ShowQualityFx read the same args later, so
 * InitModel has to run first. ShowName takes its own array and only sets nameLabel, while child
 * widgets are found by child name through the properties.
 */
using UnityEngine;

public class BoxItemGrid : DragItemPanel
{

	private UI2DSprite icon;
	private UILabel numText;
	private UILabel level;
	private UILabel ship_or_soul_LvText;
	private GameObject pinzhiViolet;
	private GameObject pinzhiOrange;

	/// <summary>
	/// Set by InitModel and read again by OnClick and ShowQualityFx; a null or empty array makes
	/// OnClick return without doing anything.
	/// </summary>
	public object[] args;
	
	/// <summary>
	/// 品质
	/// </summary>
	public UI2DSprite iconQuality;
	public UILabel nameLabel;

	#region MyRegion
	/// <summary>
	/// These properties find their child by name on the first get and cache it; a value given
	/// through the setter is kept and skips the lookup.
	/// </summary>
	public UILabel NumText {
		get {
			if (numText == null) {
				numText = transform.Find ("num_property").GetComponent<UILabel> ();
			}
			return numText;
		}
		set {
			numText = value;
		}
	}
	public UILabel ShipOrSoulLvText {
		get {
			if (ship_or_soul_LvText == null) {
				ship_or_soul_LvText = transform.Find ("Level2").GetComponent<UILabel> ();
			}
			return ship_or_soul_LvText;
		}
		set {
			ship_or_soul_LvText = value;
		}
	}

	public UILabel Level {
		get {
			if (level == null) {
				level = transform.Find ("Level").GetComponent<UILabel> ();
			}
			return level;
		}
		set {
			level = value;
		}
	}

	public UI2DSprite Icon {
		get {
			if (icon == null) {

				icon = transform.Find ("icon_property").GetComponent<UI2DSprite> ();
			}
			return icon;
		}
		set {
			icon = value;
		}
	}

	/// <summary>
	/// Unlike the cached getters above, this one searches again on every get; when the child is
	/// missing it returns whatever was stored before, which starts as null.
	/// </summary>
	public GameObject PinzhiViolet
	{
		get {

			if (transform.Find ("pinzhi/pinzhi_zise") != null)
				pinzhiViolet = transform.Find ("pinzhi/pinzhi_zise").gameObject;
			return pinzhiViolet;
		}
		set {
			pinzhiViolet = value;
		}
	}

	/// <summary>
	/// Same repeated search as PinzhiViolet, for the pinzhi/pinzhi_chengse child.
	/// </summary>
	public GameObject PinzhiOrange
	{
		get 
		{
			if (transform.Find ("pinzhi/pinzhi_chengse") != null)
			pinzhiOrange = transform.Find ("pinzhi/pinzhi_chengse").gameObject;
			return pinzhiOrange;

		}
		set {
			pinzhiOrange = value;
		}
	}

	#endregion

    #region 底图点击事件

    /// <summary>
    /// Builds tip text for an item reward and hands it to SceneMgr.CreateItemTipPanel; currency
    /// rewards open nothing. Only type 0, hero fragments (type 1 with frag 1) and type 3 open a
    /// tip, so type 2 and whole heroes end without one.
    /// </summary>
    public void OnClick(){

		if (args == null) {
			return;
		}
		if (args.Length == 0) {
			return;
		}

		BoxRewardType boxReword = (BoxRewardType)args [0];
		if (boxReword < BoxRewardType.reward) {
			return;
		} else {

			com.torlebex.xxjn.proto.ItemDrop itemDrop = (com.torlebex.xxjn.proto.ItemDrop)args [1];

			string name ="";
			string typeName="";
			// fileDescription and explain start null, and C# string += treats null as empty, so
			// the first appended text becomes the whole value; equipment with no positive stat
			// keeps fileDescription null.
			string fileDescription=null;
            string explain=null;

			string attribute_base="", attribute_ration="", attribute_bingzhong="";
			
			int quality = -1;
			
			switch (itemDrop.type) {
			case 0:
				if(Singleton<DataPool>.Instance.isEquipType(itemDrop.itemId)){
					ConfigItemVo configItemVo = Singleton<DataPool>.Instance.getItemVo(itemDrop.itemId);
					typeName = Singleton<DataPool>.Instance.getTypeName( (ItemType)configItemVo.type );
					name = configItemVo.name;
					#region 基础属性
					if(configItemVo.hp > 0){
						// With a positive num the line adds a bonus of num times the per-level
						// growth, truncated to int: hp 100, hp_up_lv 2.5 and num 3 give base 100
						// with "+7". With num zero or less a base-only text code is used instead.
						if(itemDrop.num >0)
							fileDescription += GameTools.GetErrCodeText(2078,new string[]{((int)configItemVo.hp).ToString(), FixTool.GetArrStringToString(new string[]{"+" , ((int)(itemDrop.num * configItemVo.hp_up_lv)).ToString()}) , "\n"});
						else
							fileDescription += GameTools.GetErrCodeText(2086,new string[]{((int)configItemVo.hp).ToString() , "\n"});
					}
					if(configItemVo.atk > 0){
						if(itemDrop.num >0)
						fileDescription += GameTools.GetErrCodeText(2079, new string[]{((int)configItemVo.atk).ToString(), FixTool.GetArrStringToString(new string[]{"+" , ((int)(itemDrop.num * configItemVo.atk_up_lv)).ToString()}) , "\n"});
						else
							fileDescription += GameTools.GetErrCodeText(2087,new string[]{((int)configItemVo.atk).ToString() , "\n"});
					}
					if(configItemVo.def > 0){
						if(itemDrop.num >0)
						fileDescription += GameTools.GetErrCodeText(2080, new string[]{((int)configItemVo.def).ToString(), FixTool.GetArrStringToString(new string[]{"+" , ((int)(itemDrop.num * configItemVo.def_up_lv)).ToString()}) , "\n"});
						else
							fileDescription += GameTools.GetErrCodeText(2088,new string[]{((int)configItemVo.def).ToString() , "\n"});
					}
					if(configItemVo.light_resist > 0){
						if(itemDrop.num >0)
						fileDescription += GameTools.GetErrCodeText(2081, new string[]{((int)configItemVo.light_resist).ToString(), FixTool.GetArrStringToString(new string[]{"+" , ((int)(itemDrop.num * configItemVo.light_resist_up_lv)).ToString()}) , "\n"});
						else
							fileDescription += GameTools.GetErrCodeText(2089,new string[]{((int)configItemVo.light_resist).ToString() , "\n"});
					}
					#endregion
					
					#region 技能
					if( configItemVo.skill_id != 0 ){
						cfg_skill_value data = StaticDataPool.configSkillPoolV2._datapoolv2[configItemVo.skill_id];
						explain += data.skillDescription; // 技能描述
					}
					#endregion

					#region 基础属性
					quality = configItemVo.quality;
					attribute_base = configItemVo.value1.ToString();
					// value2 holds comma-separated ids; each must parse with int.Parse, is mapped
					// to its name and appended with a trailing comma, which TrimEnd removes, so
					// "1,3" yields the two names joined by one comma.
					string[] strArray = configItemVo.value2.Split(',');
					string str="";
					foreach(string tempStr in strArray){
						str = FixTool.GetArrStringToString( new string[]{str, Singleton<DataPool>.Instance.getBingZhongName(int.Parse(tempStr))  ,","}) ;
					}
					attribute_bingzhong = str.TrimEnd(',');
					#endregion
				}else{
					// Non-equipment items show only their desc text and quality, with empty
					// typeName, attribute_base and attribute_bingzhong.
					ConfigItemVo configItemVo= Singleton<DataPool>.Instance.getItemVo(itemDrop.itemId);
					name = configItemVo.name;
					
					attribute_base = "";
					typeName = "";
					attribute_bingzhong ="";
					fileDescription = configItemVo.desc;
					quality = configItemVo.quality;
				}
				SceneMgr.Instance.CreateItemTipPanel(name,typeName,fileDescription,explain,itemDrop.itemId,quality,  TipsType.item, attribute_base, attribute_bingzhong, attribute_ration);
				break;
			case 1: // hero
				// The tip shows the fragment item reached through the hero's frag_id, and passes
				// that item's id rather than itemDrop.itemId.
				if(itemDrop.frag == 1)
				{
					ConfigHeroVo configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(itemDrop.itemId);
					ConfigItemVo configItemVo = Singleton<DataPool>.Instance.getItemVo ((int)configHeroVo.frag_id);
					name = configItemVo.name;
					
					attribute_base = "";
					typeName = "";
					attribute_bingzhong ="";
					fileDescription = configItemVo.desc;
					quality = configItemVo.quality;
					SceneMgr.Instance.CreateItemTipPanel(name,typeName,fileDescription,explain,configItemVo.id,quality ,  TipsType.item, attribute_base, attribute_bingzhong, attribute_ration);
				}
				break;
			case 3:
				// Ship equipment takes its text from effect1_type_desc and opens a ship_equip tip
				// instead of an item tip.
				CfgShipEquipVo cfgShipEquipVo = StaticDataPool.configShipEquipPool._datapool[itemDrop.itemId];
				name = cfgShipEquipVo.name;
				
				attribute_base = "";
				typeName = "";
				attribute_bingzhong ="";
				fileDescription = FixTool.GetArrStringToString( new string[]{cfgShipEquipVo.effect1_type_desc} );
				quality = cfgShipEquipVo.quality;
				SceneMgr.Instance.CreateItemTipPanel(name,typeName,fileDescription,explain,itemDrop.itemId,quality, TipsType.ship_equip, attribute_base, attribute_bingzhong, attribute_ration);
				break;
			}
			
		}

	}

	#endregion

	/// <summary>
	/// 隐藏数量、等级和碎片显示
	/// </summary>
	void Reset () {
		
		// InitModel calls this first, so a reused cell drops the count, level and suipian marks of
		// its previous reward before a branch turns on only what it needs.
		NumText.gameObject.SetActive (false);
		ShipOrSoulLvText.gameObject.SetActive (false);
		Transform effect = transform.Find ("suipian");
		effect.gameObject.SetActive (false);
		Level.gameObject.SetActive (false);

	}
	public override void InitModel (object curargs)
	{
		Reset ();
		args = (object[])curargs;

		BoxRewardType boxReword = (BoxRewardType)args [0];
		if (boxReword < BoxRewardType.reward) {
			// The BoxRewardType value is reused as a MoneyType to choose the currency icon.
			GameTools.ShowMoneyIcon (Icon, (MoneyType)boxReword);

            if (needShowNum)
            {
                NumText.gameObject.SetActive(true);
                string num_str;
                int count;
                // The count may arrive as a plain int or as an ObscuredInt, which is read through
                // its conversion to int.
                if (args[1].GetType().Equals(typeof(int)))
                    count = (int)args[1];
                else
                    count = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)args[1];
                // Counts above 9999 are shown in whole units of ten thousand with a "w" suffix,
                // truncated: 123456 gives "12w", while 9999 stays "9999".
                if (count > 9999)
                    num_str = FixTool.GetArrStringToString(new string[] { (count / 10000).ToString(), "w" });
                else
                    num_str = count.ToString();
                NumText.text = num_str;
            }
		} else {
			
			com.torlebex.xxjn.proto.ItemDrop itemDrop = (com.torlebex.xxjn.proto.ItemDrop)args [1];
			switch (itemDrop.type) {
			case 0:
				GameTools.ShowItemIcon (Icon, itemDrop.itemId);
				
				// Equipment keeps Level hidden and never shows a count; other items show num when
				// needShowNum is set.
				if(Singleton<DataPool>.Instance.isEquipType(itemDrop.itemId)){
					Level.gameObject.SetActive(false);
					
				}
				GameTools.ShowItemQualityIcon(iconQuality, itemDrop.itemId);

                if (!Singleton<DataPool>.Instance.isEquipType(itemDrop.itemId) && needShowNum)
                {
                    NumText.gameObject.SetActive(true);
                    NumText.text = itemDrop.num.ToString();
                }
				break;
			case 1: // hero
				if(itemDrop.frag == 1)
				{
					// A hero fragment shows the fragment item's icon and quality, and its count is
					// num times frag_num: num 2 with frag_num 10 shows 20.
					ConfigHeroVo vo = StaticDataPool.configHeroPool.GetConfigHeroVo(itemDrop.itemId);
					GameTools.ShowItemIcon (Icon, (int)vo.frag_id);
					GameTools.ShowItemQualityIcon(iconQuality, (int)vo.frag_id);

                    if (needShowNum)
                    {
                        NumText.gameObject.SetActive(true);
                        NumText.text = (itemDrop.num * (int)vo.frag_num).ToString();
                    }
                }
				else{
					
					// A whole hero shows the soul icon and the hero's quality, and puts num into
					// ShipOrSoulLvText through text code 501 instead of the count label.
					GameTools.ShowSoulQIcon (Icon, itemDrop.itemId);
					ConfigHeroVo vo = StaticDataPool.configHeroPool.GetConfigHeroVo(itemDrop.itemId);
					GameTools.ShowQualityIcon(iconQuality, vo.quality); 
					ShipOrSoulLvText.gameObject.SetActive(true);
					ShipOrSoulLvText.text = GameTools.GetErrCodeText(501,new string[]{itemDrop.num.ToString()});
				}
				break;
			case 2://ship
				if(itemDrop.frag == 1)
				{
					GameTools.ShowItemIcon (Icon, itemDrop.itemId);
					GameTools.ShowItemQualityIcon(iconQuality, itemDrop.itemId);

                    if (needShowNum)
                    {
                        NumText.gameObject.SetActive(true);
                        NumText.text = itemDrop.num.ToString();
                    }
				}
				else{
					// A whole ship likewise puts num into ShipOrSoulLvText; ship fragments use
					// item icons and the count label.
					GameTools.ShowMotherShipQPicIcon (Icon, itemDrop.itemId);
					CfgShipVo configShipVo = StaticDataPool.configShipPool.GetConfigShipVo(itemDrop.itemId);
					GameTools.ShowQualityIcon(iconQuality, configShipVo.quality); 
					ShipOrSoulLvText.gameObject.SetActive(true);
					ShipOrSoulLvText.text = GameTools.GetErrCodeText(501,new string[]{itemDrop.num.ToString()});
				}
				break;
			case 3:
				GameTools.ShowShipEquipIcon(Icon, itemDrop.itemId);
				GameTools.ShowShipEquipQualityIcon(iconQuality, itemDrop.itemId);

                if (needShowNum)
                {
                    NumText.gameObject.SetActive(true);
                    NumText.text = itemDrop.num.ToString();
                }
				break;
			}
			
		}

		// Runs last because it reads the args array set just above.
		ShowQualityFx ();
	}

    /// <summary>
    /// 是否需要显示数量
    /// </summary>
    public bool needShowNum = true;

	//刷新名称
	public void ShowName(object curargs){

		// Reads its own array with the same layout as InitModel and leaves args untouched;
		// currency values other than the five listed leave nameLabel unchanged.
		object[] objs = (object[])curargs;
		BoxRewardType boxReword = (BoxRewardType)objs [0];
		if (boxReword < BoxRewardType.reward) {
			switch( (MoneyType)boxReword ){
			case MoneyType.energy:
				nameLabel.text = GameTools.GetErrCodeText(506);
				break;
			case MoneyType.gold:
				nameLabel.text = GameTools.GetErrCodeText(507);
				break;
			case MoneyType.diamond:
				nameLabel.text = GameTools.GetErrCodeText(508);
				break;
			case MoneyType.jade:
				nameLabel.text =GameTools.GetErrCodeText(509);
				break;
			case MoneyType.arenaScore:
				nameLabel.text = GameTools.GetErrCodeText(510);
				break;
			}
		} else {
			
			com.torlebex.xxjn.proto.ItemDrop itemDrop = (com.torlebex.xxjn.proto.ItemDrop)objs [1];
			
			switch (itemDrop.type) {
			case 0:
				ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo( itemDrop.itemId );
				nameLabel.text = configItemVo.name;
				break;
			case 1: // hero
				if(itemDrop.frag == 1)
				{
					ConfigHeroVo vo = StaticDataPool.configHeroPool.GetConfigHeroVo(itemDrop.itemId);
					ConfigItemVo configItemVo2 = StaticDataPool.configItemPool.GetConfigItemVo((int)vo.frag_id);
					nameLabel.text = configItemVo2.name;
				}
				else{
					ConfigHeroVo configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(itemDrop.itemId);
					nameLabel.text = configHeroVo.name;

				}
				break;
			case 2://ship
				if(itemDrop.frag == 1)
				{
					// Ship fragments are named from the item pool by itemDrop.itemId directly,
					// unlike hero fragments, which go through frag_id.
					ConfigItemVo configItemVo1 = StaticDataPool.configItemPool.GetConfigItemVo( itemDrop.itemId );
					nameLabel.text = configItemVo1.name;
				}
				else{
					CfgShipVo configShipVo = StaticDataPool.configShipPool.GetConfigShipVo(itemDrop.itemId);
					nameLabel.text = configShipVo.name;
				}
				break;
			case 3:
				CfgShipEquipVo cfgShipEquipVo = StaticDataPool.configShipEquipPool._datapool[itemDrop.itemId];
				nameLabel.text = cfgShipEquipVo.name;
				break;
			}
		}
	}

	//刷新底图品质特效
	public void ShowQualityFx(){
		// Both effects are hidden first so a reused cell loses the previous reward's effect;
		// currency and non-type-0 rewards end with both hidden.
		if (PinzhiViolet != null) PinzhiViolet.SetActive(false);
		if (PinzhiOrange != null) PinzhiOrange.SetActive(false);
		BoxRewardType boxReword = (BoxRewardType)args [0];
		if (boxReword >= BoxRewardType.reward) {
			
			com.torlebex.xxjn.proto.ItemDrop itemDrop = (com.torlebex.xxjn.proto.ItemDrop)args [1];
			
			if( itemDrop.type == 0 ){
                if (PinzhiViolet == null) return;
                PinzhiViolet.SetActive(false);
                PinzhiOrange.SetActive(false);
				ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo (itemDrop.itemId);
				// Quality values below 4 keep both effects off; among the rest, only violet and
				// orange turn one on.
				if( configItemVo.quality < 4 )
					return;
				switch( (ItemQuality)configItemVo.quality ){
				case ItemQuality.violet:
					PinzhiViolet.SetActive(true);
					break;
				case ItemQuality.orange:
					PinzhiOrange.SetActive(true);
					break;
				}
			}
		}
	}

}
