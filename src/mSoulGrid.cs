/*
 * Draws one soul entry in a draggable list and handles taps on it. InitModel takes an object array
 * with a SoulModel first, stores it in model, names the GameObject and fires initModelSignal. It
 * then calls InitView, which shows either the owned soul's level, strength, stars and equipment
 * dots or its fragment progress toward a build. Click branches on the model's list type: the
 * normal list opens details or asks to build through RequestBuildSoul, while the expedition and
 * guild-defense choosers either refuse a busy soul or assign it and close. Click and
 * RequestBuildSoul read model, so InitModel must run first. bagHasPart grades the bag's items of
 * one equipment part for this soul.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using System;

public class mSoulGrid : DragItemPanelV2
{
    public UISprite selfbg;
    public UISprite dilinebg;
    public UILabel nameLabel;
    public UILabel nameLabel1;
    public GameObject has;
    public UI2DSprite bg;
    public UISprite ssrimg;
    /// <summary>
    /// 机娘的标签
    /// </summary>
    public UISprite typeIcon;
    /// <summary>
    /// 建造进度
    /// </summary>
    public UISprite slider;
    public UILabel progressLabel;
    public GameObject suipianSprite;
    public GameObject buildSprite;
    /// <summary>
    /// 星级
    /// </summary>
    public GameObject[] stars;
    /// <summary>
    /// 装备
    /// </summary>
    public UISprite[] equips;
    /// <summary>
    /// 等级
    /// </summary>
    public UILabel leveltxt;

    public UILabel strengthTxt;
    /// <summary>
    /// 未获得机娘
    /// </summary>
    public GameObject notHas;

    public UI2DSprite itemicon;
    public UI2DSprite itemicon1;

  public  GameObject pinzhiobj;

    /// <summary>
    /// 机娘状态
    /// </summary>
    public GameObject SoulBattleStateobj;
    public UILabel SoulBattleStatetiptxt;





    /// <summary>
    /// Replaces any earlier onClick delegate on this object's listener with Click.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(gameObject).onClick = Click;
    }

    /// <summary>
    /// curargs must be an object array whose element 0 is a SoulModel; any later elements are
    /// ignored. model is assigned before the signal and InitView because both read it.
    /// </summary>
    public override void InitModel(object curargs)
    {
        object[] arg = (object[])curargs;
        model = (SoulModel)arg[0];

        // The object is named after the hero config id, so hero id 1003 gives the name "1003".
        gameObject.name = ((arg[0] as SoulModel).heroVo.id).ToString();

        if (initModelSignal != null)
        {
            initModelSignal(this, model);
        }

        InitView();
        // The busy badge is set only in guild-defense lists. A battleState that matches none of
        // the cases leaves the badge as it was.
        if ((model as SoulModel).mType == SoulListType.GUILDRESDEF)
        {
            switch ((model as SoulModel).cacheSoul.battleState)
            {
                case (int)SoulBattleState.NORMAL:
                    SoulBattleStateobj.SetActive(false);
                    break;
                case (int)SoulBattleState.ARENADEFENSE:
                    SoulBattleStateobj.SetActive(true);
                    SoulBattleStatetiptxt.text = ("In Arena Defense");
                    break;
                case (int)SoulBattleState.EXPEDITION:
                    SoulBattleStateobj.SetActive(true);
                    SoulBattleStatetiptxt.text = ("In Expedition");
                    break;
                case (int)SoulBattleState.GUILDRESDEF:
                    SoulBattleStateobj.SetActive(true);
                    SoulBattleStatetiptxt.text = ("In Guild Defense");
                    break;
            }
        }
    }
    /// <summary>
    /// Has two layouts chosen by the "state" property: the owned block with level, stars and
    /// equipment, or the fragment block with build progress.
    /// </summary>
    void InitView()
    {
        SoulModel model = (SoulModel)this.model;
        ConfigHeroVo vo = model.heroVo;

		GameTools.ShowSoulIcon(bg,vo.avatar_id);


        // The sprite name comes from the hero type, so type 2 gives "typewhite2".
        typeIcon.spriteName = "typewhite" + vo.type;
        // State is compared by enum name string. Only notHas_canBuild shows the notHas block, and
        // every other state shows the has block.
        if (model.GetProp<string>("state").Value == SoulModel.State.notHas_canBuild.ToString())
        {
            has.SetActive(false);
            notHas.SetActive(true);

        }
        else
        {
            has.SetActive(true);
            notHas.SetActive(false);
        }

        nameLabel.text = model.heroVo.name;
        nameLabel1.text = model.heroVo.name;
        CacheSoul cacheSoul = model.cacheSoul;

        // Frame and line colours use the cached quality when a cached soul exists, otherwise the
        // config quality. The ssr badge always uses the config quality.
        if (cacheSoul != null)
        {
            selfbg.spriteName = "level" + cacheSoul.quality;
            dilinebg.spriteName="line"+ cacheSoul.quality;
            ssrimg.spriteName = "ssr_" + vo.quality;
        }
        else
        {
            selfbg.spriteName = "level" + vo.quality;
            dilinebg.spriteName = "line" + vo.quality;
            ssrimg.spriteName = "ssr_" + vo.quality;
        }

        // This branch reads cacheSoul directly, so owned souls need a cached soul.
        if (model.GetProp<string>("state").Value==SoulModel.State.has.ToString())
        {
            leveltxt.text ="Lv"+ cacheSoul.level;
            strengthTxt.text =  cacheSoul.strength+"";
            



            // Lights the first refactor_num stars. With refactor_num 3 and five stars, indices 0
            // to 2 pass i <= 2. Zero lights none, and a count above stars.Length lights all.
            for (int i = 0; i < stars.Length; i++)
            {
                stars[i].SetActive(false);
                if (model.cacheSoul != null)
                {
                    if (i <= model.cacheSoul.refactor_num - 1)
                    {
                        stars[i].SetActive(true);
                    }
                }
            }

            // equips is a comma-separated list of item db ids, where slot i maps to equips[i] and
            // "0" hides that slot's dot. Each nonzero id must be a key of itemsDic, or the indexer
            // throws KeyNotFoundException. The equips array must be at least as long as the list,
            // and long.Parse throws on non-numeric text.
            string[] ids = cacheSoul.equips.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                long item_dbid = long.Parse(ids[i]);
                if (item_dbid != 0)
                {
                    CacheItem item = DataPool.Instance.itemsDic[item_dbid];
                    ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(item.itemId);
                    equips[i].gameObject.SetActive(true);
                    // The dot sprite is named by the item's quality, so quality 3 gives "dian3".
                    equips[i].spriteName = "dian" + itemVo.quality;
                }
                else
                {
                    equips[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // haveNum falls back to 0 when the package holds none of the fragment item.
            int build_frag_num = (int)vo.compose_frag_num;
            itemicon1.sprite2D = GameTools.LoadSpriteByItemID((int)vo.frag_id);
            long haveNum = 0;
            CacheItem cache = PackageModel.Instance.GetItemByItemId((int)vo.frag_id);

            haveNum = (cache == null) ? 0 : (cache.num);

            // Hides every quality marker, then shows child 0 for quality 4 or child 1 for quality
            // 5. Other qualities show no marker. pinzhiobj needs at least two children.
            for (int i = 0; i < pinzhiobj.transform.childCount; i++)
            {
                pinzhiobj.transform.GetChild(i).gameObject.SetActive(false);
            }
            pinzhiobj.transform.GetChild(0).gameObject.SetActive(vo.quality == 4);
            pinzhiobj.transform.GetChild(1).gameObject.SetActive(vo.quality == 5);
            itemicon1.sprite2D = GameTools.LoadSpriteByItemID((int)vo.frag_id);

             GameTools.ShowItemIcon(itemicon1, (int)vo.frag_id);
             GameTools.ShowItemQualityIcon(itemicon, (int)vo.frag_id);

            // If fewer fragments are held than needed, the bar shows the partial fill: 30 of 80
            // gives 0.375 and "30/80". Otherwise the fill is capped at 1, the label turns yellow
            // and the build marker shows, so 100 of 80 gives a fill of 1 and "100/80".
            if (build_frag_num > haveNum)
            {
                slider.fillAmount = (float)haveNum / (float)build_frag_num;
                progressLabel.text = (haveNum) + "/" + (build_frag_num);
                suipianSprite.SetActive(true);
            }
            else
            {
                slider.fillAmount = haveNum > build_frag_num ? 1: (float)haveNum / (float)build_frag_num;
                progressLabel.text = (haveNum) + "/" + (build_frag_num);
                buildSprite.SetActive(true);
                progressLabel.color = Color.yellow;
            }
        }






    }
    /// <summary>
    /// The action depends on which list this entry sits in: the normal soul list, the expedition
    /// chooser or the guild resource-defence chooser.
    /// </summary>
    void Click(GameObject goObj)
    {
        switch ((model as SoulModel).mType)
        {
            case SoulListType.NORMAL:
                // An owned soul saves the first scroll view's position and clip offset into UI
                // statics. It then replaces the HeroDetailModel entry, selects the LevelUp tab and
                // opens the detail panel. A buildable soul shows a confirm box whose accept runs
                // RequestBuildSoul. Any other state does nothing.
                string state = model.GetProp<string>("state").Value;
                if (state == SoulModel.State.has.ToString())
                {
                    // MainScene_SoulPanel must be registered among the current scene's panels.
                    MainScene_SoulPanel mp = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_SoulPanel] as MainScene_SoulPanel;
                    UI.sv_PosSelectSoulModulePanle = mp.basePanel.scrollViews[0].transform.localPosition;
                    UI.sv_offsetSelectSoulModulePanle = mp.basePanel.scrollViews[0].transform.GetComponent<UIPanel>().clipOffset;

                    AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(((model as SoulModel).cacheSoul));


                    Singleton<SoulCtrl>.Instance.curTab = CurTab.LevelUp;
                    GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel);
                }
                else if (state == SoulModel.State.notHas_canBuild.ToString())
                {
                    int num = (int)((SoulModel)model).heroVo.compose_gold;
                    Debug.Log("是否消耗" + num + "金币对该机娘进行建造");
                    // The gold cost fills the only argument of text 8135.
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8135, new string[] { num.ToString() }), RequestBuildSoul);
                }
                break;
            case SoulListType.EXPEDITION:
                // A soul in arena defense opens the tip panel, which is given the soul and list
                // type. One on an expedition or guild defense gets a tip and returns. NORMAL or
                // any other value falls through to assignment.
                switch ((model as SoulModel).cacheSoul.battleState)
                {
                    case (int)SoulBattleState.NORMAL:
                        break;
                    case (int)SoulBattleState.ARENADEFENSE:
                        SoulTipsPanel arenastate = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SoulTipPanel] as SoulTipsPanel;
                        arenastate.cacheSoul = (model as SoulModel).cacheSoul;
                        arenastate.type = (model as SoulModel).mType;
                        GameTools.OpenPanelID(PANEL_ID.SoulTipPanel);
                        return;
                    case (int)SoulBattleState.EXPEDITION:
                        GameTools.CreateTip(128);
                        return;
                    case (int)SoulBattleState.GUILDRESDEF:
                        GameTools.CreateTip(2164);
                        return;
                    default:
                        break;
                }

                // A key of -1 means the soul is in no slot. Otherwise it is removed from its old
                // slot before being placed in slot heroBoxIndex, so it never holds two slots.
                if (Singleton<DataPool>.Instance.expeditionModel.getExpeditionHeroKey((model as SoulModel).cacheSoul) != -1)
                {
                    Singleton<DataPool>.Instance.expeditionModel.removeExpeditionHero(Singleton<DataPool>.Instance.expeditionModel.getExpeditionHeroKey((model as SoulModel).cacheSoul));
                }
                Singleton<DataPool>.Instance.expeditionModel.setExpeditionHeroList(
                    Singleton<DataPool>.Instance.expeditionModel.heroBoxIndex,
                    (model as SoulModel).cacheSoul);
                // The soul's db id is passed to removeFromAllPersistent before the chooser closes.
                GameTools.removeFromAllPersistent((model as SoulModel).cacheSoul.id);
                GameTools.ClosePanelID(PANEL_ID.ExpeditionChooseHeroPanel);
                break;
            case SoulListType.GUILDRESDEF:
                // The same busy checks as the expedition chooser, with the same tip ids.
                switch ((model as SoulModel).cacheSoul.battleState)
                {
                    case (int)SoulBattleState.NORMAL:
                        break;
                    case (int)SoulBattleState.ARENADEFENSE:
                        SoulTipsPanel arenastate = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SoulTipPanel] as SoulTipsPanel;
                        arenastate.cacheSoul = (model as SoulModel).cacheSoul;
                        arenastate.type = (model as SoulModel).mType;
                        GameTools.OpenPanelID(PANEL_ID.SoulTipPanel);
                        return;
                    case (int)SoulBattleState.EXPEDITION:
                        GameTools.CreateTip(128);
                        return;
                    case (int)SoulBattleState.GUILDRESDEF:
                        GameTools.CreateTip(2164);
                        return;
                    default:
                        break;
                }

                // The soul's db id is stored in GuildModel before the add-defence message is sent,
                // and then the chooser closes.
                Singleton<GuildModel>.Instance.curAddSoulDbId = (model as SoulModel).cacheSoul.id;
                GGameMsgProcess.GetInstance().SendAddDefenceSoulMessage((model as SoulModel).cacheSoul.id);
                GameTools.removeFromAllPersistent((model as SoulModel).cacheSoul.id);
                GameTools.ClosePanelID(PANEL_ID.Guild_ResDef_Choose_Hero_Panel);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Scans every bag item whose config type equals part. value2 lists hero types, where 0 matches
    /// any type, and value1 is compared with the soul's level. A usable item with ownerId 0 returns
    /// HASFREEEQUIP at once. Otherwise an owned usable item gives HASEQUIP_ALREADYINSTALL, a match
    /// that only fails on level gives HASEQUIP_LEVELNOTGET, and no match gives NOHASEQUIP.
    /// </summary>
    SoulModel.EquipState bagHasPart(int part, SoulModel model)
    {
        SoulModel.EquipState type = SoulModel.EquipState.NOHASEQUIP;

        foreach (CacheItem item in DataPool.Instance.itemsDic.Values)
        {
            ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(item.itemId);
            if (itemVo.type == part)
            {
                string[] soulTypeison = itemVo.value2.Split(',');
                foreach (string de in soulTypeison)
                {
                    if (int.Parse(de) == 0 | int.Parse(de) == model.heroVo.type)
                    {
                        if (itemVo.value1 > model.cacheSoul.level)
                        {
                            // LEVELNOTGET never replaces ALREADYINSTALL. With value1 30 and soul
                            // level 20, the item counts only as level-locked.
                            if (type == SoulModel.EquipState.NOHASEQUIP)
                                type = SoulModel.EquipState.HASEQUIP_LEVELNOTGET;
                            continue;
                        }
                        if (item.ownerId != 0)
                        {
                            type = SoulModel.EquipState.HASEQUIP_ALREADYINSTALL;
                        }
                        else
                        {
                            type = SoulModel.EquipState.HASFREEEQUIP;
                            return type;
                        }
                    }
                }
            }
        }
        return type;
    }
    /// <summary>
    /// Gold is checked again at confirm time. Gold equal to compose_gold passes, while less opens
    /// text 2041 with BuyGold as its accept. On success, the hero id is recorded in nowCreateSoul
    /// and sent as soulId in a CreateSoulPacket.
    /// </summary>
    public void RequestBuildSoul(object arg)
    {
        if (DataPool.Instance.roleInfo.gold < ((SoulModel)model).heroVo.compose_gold)
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
        else
        {
            MainScene_SoulPanel soulPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_SoulPanel] as MainScene_SoulPanel;
            soulPanel.nowCreateSoul = ((SoulModel)model).heroVo.id;
            CreateSoulPacket packet = new CreateSoulPacket();
            packet.data.soulId = ((SoulModel)model).heroVo.id;
            GameMain.Instance.Send(packet);
        }
    }
}
