/*
 * Renders one soul entry in a collection grid. InitModel takes a BookSoulModel from the argument
 * array, and InitView fills every widget from it. Quality frames, stars and the SSR badge come
 * from the owned record (dbSoul) when there is one, otherwise from config. Owned entries show
 * level, strength and an equipment-quality dot per slot. Unowned entries show fragment progress
 * toward cfgVo.compose_frag_num. Clicking opens the detail panel for owned souls, or the
 * acquisition-source panel otherwise.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
/// <summary>
/// 图鉴item
/// </summary>
public class BookItem : DragItemPanel
{
	public UISprite selfbg;
	public UISprite dilinebg;
	public BookSoulModel model;
	public UILabel nameLabel;
	public UILabel nameLabel1;
	public GameObject has;
	public UI2DSprite bg;
	public UISprite  ssrimg;
	public UISprite typeIcon;
	public UISprite slider;
	public UILabel progressLabel;
	public GameObject suipianSprite;
	public GameObject buildSprite;
	public GameObject[] stars;
	public UISprite[] equips;
	public UILabel leveltxt;
	public UILabel strengthTxt;
	public GameObject notHas;
	public UI2DSprite itemicon;
	public UI2DSprite itemicon1;
	public GameObject pinzhiobj;
	/// <summary>
	/// The arguments arrive as an object array with the model at index 0, the same shape the
	/// spawner builds for each drag item. The view is filled right away, so the model must already
	/// hold cfgVo.
	/// </summary>
	public override void InitModel (object curargs)
	{
			object[] argQ = (object[])curargs;
		this.model = (BookSoulModel)argQ[0];
		this.InitView();
	}
	private void InitView(){
		// Both progress markers are hidden first, so only the branch taken below can turn one back
		// on.
		suipianSprite.SetActive(false);
		buildSprite.SetActive(false);
		this.nameLabel.text=this.model.cfgVo.name;
		this.nameLabel1.text=this.model.cfgVo.name;
		this.has.gameObject.SetActive(model.isHas) ;
		this.notHas.gameObject.SetActive(!model.isHas) ;
		GameTools.ShowSoulIcon(this.bg,model.soulId);
		// An owned record's quality takes precedence over the config quality. This lets the frame
		// reflect the soul's current quality rather than its base value.
		if (model.dbSoul!=null) {
			this.selfbg.spriteName="level"+model.dbSoul.quality;
			this.dilinebg.spriteName = "line"+model.dbSoul.quality;
		}else {
			this.selfbg.spriteName="level"+model.cfgVo.quality;
			this.dilinebg.spriteName="line"+model.cfgVo.quality;
		}
		this.ssrimg.spriteName="ssr_"+model.cfgVo.quality;
		
		// Each star is hidden and then re-shown if its index is below refactor_num. For example,
		// refactor_num 3 lights stars 0 to 2. Without a dbSoul, only the first star is lit.
		for (int i = 0; i <stars.Length; i++) {
			stars[i].SetActive(false);
			if (model.dbSoul!=null) {
				if (i<=model.dbSoul.refactor_num-1) {
					stars[i].SetActive(true);
				}
			}else {
				if(i<=0) {
					stars[i].SetActive(true);
				}
			}
		}
		this.typeIcon.spriteName="typewhite"+model.cfgVo.type;
		// isHas is the switch between the owned layout and the fragment layout. The owned branch
		// reads dbSoul, so isHas true requires a non-null dbSoul.
		if (model.isHas){
			leveltxt.text="Lv"+model.dbSoul.level;
			strengthTxt.text=model.dbSoul.strength+"";
			// equips is a comma-separated list of item ids, one per slot, and position i maps to
			// equips[i]. For example, "12,0,35" shows dots for slots 0 and 2 and hides slot 1,
			// because 0 means an empty slot. Every entry must parse as a long.
			string[] equipsStrArr = model.dbSoul.equips.Split(',');
			
			
			for (int i = 0; i < equipsStrArr.Length; i++) {
				long equipid = long.Parse(equipsStrArr[i]);
				if (equipid !=0) {
					// The equipped item's cache entry gives its itemId, and the config for that
					// item supplies the quality used in the dot sprite name.
					CacheItem temp = Singleton<DataPool>.Instance.itemsDic[equipid];
					ConfigItemVo itemvo= StaticDataPool.configItemPool.GetConfigItemVo(temp.itemId);
					equips[i].gameObject.SetActive(true);
					equips[i].spriteName="dian"+itemvo.quality;
				}else{
					equips[i].gameObject.SetActive(false);
				}
				
			}
		} else{
			int fraginumber=(int)model.cfgVo.compose_frag_num;///总的集齐碎片数量
			itemicon1.sprite2D=GameTools.LoadSpriteByItemID((int)model.cfgVo.frag_id);
			int number =0;
			// When the package has no fragment item, the owned count is treated as 0.
			CacheItem cacheitem= Singleton<PackageModel>.Instance.GetItemByItemId((int)model.cfgVo.frag_id);
			number=cacheitem==null?0:cacheitem.num;
			// All quality markers are cleared first. Then child 0 is shown for quality 4 and child
			// 1 for quality 5, so any other quality shows none. The pinzhiobj object needs at
			// least two children.
			for (int i = 0; i < pinzhiobj.transform.childCount; i++) {
				pinzhiobj.transform.GetChild(i).gameObject.SetActive(false);
			}
			pinzhiobj.transform.GetChild(0).gameObject.SetActive(model.cfgVo.quality==4);
			pinzhiobj.transform.GetChild(1).gameObject.SetActive(model.cfgVo.quality==5);
			itemicon1.sprite2D=GameTools.LoadSpriteByItemID((int)model.cfgVo.frag_id);
			GameTools.ShowItemIcon(itemicon1, (int)model.cfgVo.frag_id);
			GameTools.ShowItemQualityIcon(itemicon, (int)model.cfgVo.frag_id);
			// While fewer fragments are owned than required, the bar shows the fraction and the
			// fragment marker is shown. For example, 12 of 30 gives a fill of 0.4 and the text
			// "12/30".
			if(fraginumber>number){
				slider.fillAmount=number/(float)fraginumber;
				progressLabel.text=number+"/"+fraginumber;
				suipianSprite.SetActive(true);
			}else{
				// This branch is reached only when the owned count is at least the required count.
				// The fill is therefore full, the build marker is shown and the label turns
				// yellow.
				slider.fillAmount=number>fraginumber?1:number/(float)fraginumber;
				progressLabel.text=number+"/"+fraginumber;
				buildSprite.SetActive(true);
				progressLabel.color=Color.yellow;
			}
		}
	}
	/// <summary>
	/// Owned souls open the detail panel, with the model handed over in the open callback. Unowned
	/// souls open the source panel and pass soulId, but only if both the panel and its
	/// GetSoulOriginPanel component are found.
	/// </summary>
	void OnClick(){
		if (model.isHas) {
			GameTools.OpenPanelIDManage(PANEL_ID.BookSoulDetialPanel,
				                         (panel)=>{ (panel as BookSoulDetialPanel).model=model;});
		}else {
			var emptyPanel = GameTools.OpenPanelID(PANEL_ID.GetSoulOriginPanel, null);
			if (emptyPanel!=null) {
				var resetHeroWaysPanel = emptyPanel.mRoot.GetComponent<GetSoulOriginPanel>();
				if(resetHeroWaysPanel!=null) {
					resetHeroWaysPanel.soulId = model.soulId;
				}
			}

		}
	}
}
