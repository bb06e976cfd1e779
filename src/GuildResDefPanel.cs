/*
 * Shows the guild resource-war defence screen: guild header, crystal counts, crystal yield per
 * hour, defence slots and a grid of defence heroes. Named properties map to fixed indexes in
 * basePanel.label and basePanel.sprite. OnEnable sends the defence request, initView fills the
 * header from the response and calls refreshDefSoul, and OnDisable clears the GuildModel hero list
 * and the emblem sprites.
 */
using UnityEngine;
using System.Collections;
using Core;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class GuildResDefPanel : BaseGuildPanel
{
    public UILabel guildName//公会头部
    {
        get
        {
            return basePanel.label[0];
        }
    }
    public UILabel guildCrystal//公会水晶头部
    {
        get
        {
            return basePanel.label[1];
        }
    }
    public UILabel myCrystal//自己携带的
    {
        get
        {
            return basePanel.label[2];
        }
    }
    public UILabel crystalYieldLab
    {
        get
        {
            return basePanel.label[3];
        }
    }
    public UI2DSprite guildEmblemKuang//公会头部
    {
        get
        {
            return basePanel.sprite[0];
        }
    }
    public UI2DSprite guildEmblemIcon//公会头部
    {
        get
        {
            return basePanel.sprite[1];
        }
    }
    /// <summary>
    /// Each get runs a Find and a GetComponent, so initView does two lookups when it sets the
    /// sorting values.
    /// </summary>
    public Renderer renderer
    {
        get
        {
            return mRoot.transform.Find("BG/crystalIcon/Particle System").GetComponent<Renderer>();
        }
    }

    public override void InitWidget()
    {
        base.InitWidget();
    }

    public override void OnEnable()
    {
        getMessageInfo();
    }

    public override void OnDisable()
    {
        Singleton<GuildModel>.Instance.clearResDefHeroList();
        // The emblem sprites are nulled here and are set again by the next initView.
        guildEmblemIcon.sprite2D = null;
        guildEmblemKuang.sprite2D = null;
    }

    public void getMessageInfo()
    {
        GGameMsgProcess.GetInstance().SendGetDefenceSoulMessage(-1);
    }

    public void initView(GetGuildDefenceSoulsResponse res)
    {
        guildName.text = res.guild_name;
        //公会头部icon
        CfgUnionEmblemVo unionEmblemVo = StaticDataPool.configUnionEmblemPool.GetStaticDataVo(res.guild_icon);
        GameTools.ShowGuildEmblemIcon(guildEmblemIcon, unionEmblemVo.icon.ToString());
        //公会头部框
        CfgUnionLevelFrameVo unionLevelFrameVo = StaticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.level);
        GameTools.ShowGuildEmblemIcon(guildEmblemKuang, unionLevelFrameVo.icon);

        guildCrystal.text = res.guild_crystal + "";
        myCrystal.text = res.self_crystal + "";
        CfgUnionLevelVo cc = StaticDataPool.configUnionLevelPool.GetStaticDataVo(Singleton<GuildModel>.Instance.mineGuildInfo.level);
        // Shows twice the level row's yield: a yield of 50 reads "100/h".
        crystalYieldLab.text = (cc.yield * 2).ToString() + "/h";
        refreshDefSoul();
        // Puts the crystal particle on the Particle sorting layer, with order 1.
        renderer.sortingLayerName = Layers.Particle.ToString();
        renderer.sortingOrder = 1;
    }

    public void refreshDefSoul()
    {
        // Each slot j in basePanel.view gets resDefSoulDic[j], or null when that index has no
        // entry, so the view array's length decides how many slots are filled.
        for (int j = 0; j < basePanel.view.Length; j++)
        {
            if (Singleton<GuildModel>.Instance.resDefSoulDic.ContainsKey(j))
                basePanel.view[j].GetComponent<GuildResDefMyHero>().initView(j, Singleton<GuildModel>.Instance.resDefSoulDic[j]);
            else
                basePanel.view[j].GetComponent<GuildResDefMyHero>().initView(j, null);
        }

        string guildReswarHeroGridItemPath = UI.DragItem.prePath + "/" + UI.DragItem.GuildResWarHeroGrid;
        System.Collections.ArrayList arrayList2 = new System.Collections.ArrayList();
        // Every entry in resDefInfo becomes one grid item.
        foreach (DefenceSoul vo in Singleton<GuildModel>.Instance.resDefInfo)
        {
            arrayList2.Add(vo);
        }
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], arrayList2, guildReswarHeroGridItemPath, 1, null, null, true));
    }

    public override void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {

            //搜索玩家
            case "search":

                break;
        }
    }


}
