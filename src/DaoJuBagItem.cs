/*
 * Bag cell for a stackable item that shows its count, marks fragments that have reached their
 * synthesis amount, and stops taking touches while the sell-all panel is visible.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using SimpleJSON;
public class DaoJuBagItem : BagItem
{
    public UILabel numCotent;
    public UISprite spriteHeCheng;
    public GameObject glow;
    private CacheItem itemCache;
    public override void FreshView(CacheItem model)
    {
        base.FreshView(model);
        this.itemCache = model;
        // Counts above 999 show as "999+"; 999 and below show as "x" joined with the number.
        if (model.num > 999)
            numCotent.text = "999+";
        else
            numCotent.text = FixTool.GetArrStringToString("x", model.num.ToString());

        // Needs itemCache to be assigned just above, because the fragment check reads it.
        ShowSpriteHeChengByFrgmentType();
        IsCanTouch();


    }

    private void IsCanTouch()
    {
        //当出售物品的界面出来的时候   不能触碰
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_SellAllDaoJuItems].isVisable)
            this.gameObject.GetComponent<Collider>().enabled = false;
        else
            this.gameObject.GetComponent<Collider>().enabled = true;
    }

    private void ShowSpriteHeChengByFrgmentType()
    {
        var b = BagTabType.fragment == Singleton<PackageModel>.Instance.getBagTabType(itemCache);
        if (!b)
            return;
        //当碎片数量不小于合成所需数量时  显示可合成
        ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(itemCache.itemId);
        JSONNode jsoninfo = itemVo.Value2Json;
        // The item's config JSON "num" is the fragment count one synthesis needs. For example, 10
        // owned against 10 required shows the synthesizable sprite, and 9 shows the plain fragment
        // sprite.
        int requireNum = jsoninfo["num"].AsInt;
        if (this.itemCache.num >= requireNum)
        {
            spriteHeCheng.spriteName = "suipianhecheng";
        }
        else
        {
            spriteHeCheng.spriteName = "suipian";
        }
    }
}
