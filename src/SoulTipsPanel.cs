/*
 * Shows a confirmation tip for one hero, cacheSoul, which the caller sets before the panel is
 * enabled. initView fills the book entry, stars, level, icons and troop type sprites from the
 * hero's config. On confirm, a battle-state change is sent when more than one hero is in battle
 * state, and the hero is then placed in an expedition slot or in guild resource defence, depending
 * on type.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class SoulTipsPanel : PanelUnit
{
    /// <summary>
    /// Read in OnEnable through initView, so it has to be assigned before the panel is shown.
    /// </summary>
    public CacheSoul cacheSoul;

    public starManager starMgr { get { return basePanel.grid[0].GetComponent<starManager>(); } }
    public UILabel nameLab { get { return basePanel.label[0]; } }
    public UILabel level { get { return basePanel.label[2]; } }
    public UILabel heroName { get { return basePanel.label[1]; } }
    public UILabel strengthLv { get { return basePanel.label[3]; } }
    public UISprite bingzhongType { get { return basePanel.normal_sprite[0]; } }
    public UISprite bingzhongName { get { return basePanel.normal_sprite[1]; } }
    public UI2DSprite heroImg { get { return basePanel.sprite[0]; } }
    public UI2DSprite qualityImg { get { return basePanel.sprite[1]; } }
    /// <summary>
    /// Chooses which confirm branch runs; it defaults to the expedition flow.
    /// </summary>
    public SoulListType type = SoulListType.EXPEDITION;

    public override void InitWidget()
    {
        foreach (GameObject go in basePanel.btns)
        {
            UIEventListener.Get(go).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        initView();
    }

    private void BtnClick(GameObject goObj)
    {

        switch (goObj.name)
        {
            case "cancleBtn":
                GameTools.ClosePanelID(PANEL_ID.SoulTipPanel);
                break;
            case "sureBtn":
                // Counts heroes across herosDic in BATTLE state; with exactly one, tip 8104 is
                // shown and no message is sent.
                int num = 0;
                foreach (CacheSoul cacheSoul in DataPool.Instance.herosDic.Values)
                {
                    if (cacheSoul.battleState == (int)SoulState.BATTLE)
                        num++;
                }
                if (num > 1)//根据客户端逻辑不能被2武将
                {
                    // The battle-state change is sent first, for either type, before the
                    // type-specific assignment.
                    GGameMsgProcess.GetInstance().SendMessageChangeSoulBattleState(cacheSoul.id);
                    switch (type)
                    {
                        case SoulListType.EXPEDITION:
                            // Places the hero in the slot recorded in heroBoxIndex, then removes
                            // its id through removeFromAllPersistent and closes both the tip and
                            // the hero chooser.
                            DataPool.Instance.expeditionModel.setExpeditionHeroList(DataPool.Instance.expeditionModel.heroBoxIndex, cacheSoul);

                            GameTools.removeFromAllPersistent(cacheSoul.id);

                            GameTools.ClosePanelID(PANEL_ID.SoulTipPanel);
                            GameTools.ClosePanelID(PANEL_ID.ExpeditionChooseHeroPanel);
                            break;
                        case SoulListType.GUILDRESDEF:
                            // The id is stored on the guild model before the defence message is
                            // sent.
                            Singleton<GuildModel>.Instance.curAddSoulDbId = cacheSoul.id;

                            GGameMsgProcess.GetInstance().SendAddDefenceSoulMessage(cacheSoul.id);

                            GameTools.removeFromAllPersistent(cacheSoul.id);

                            GameTools.ClosePanelID(PANEL_ID.SoulTipPanel);
                            GameTools.ClosePanelID(PANEL_ID.Guild_ResDef_Choose_Hero_Panel);
                            break;
                    }
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8104));
                }
                break;
        }
    }

    private void initView()
    {
        ConfigHeroVo cfg = StaticDataPool.configHeroPool.GetConfigHeroVo(cacheSoul.soulId);

        BookSoulModel vo = new BookSoulModel();
        vo.soulId = cfg.id;
        vo.cfgVo = cfg;
        // Ownership is looked up by config id rather than by this soul's database id, and it sets
        // isHas for the book item.
        CacheSoul dbSoul = DataPool.Instance.HasHero(cfg.id);
        vo.isHas = dbSoul != null ? true : false;
        vo.dbSoul = dbSoul;

        basePanel.view[0].GetComponent<BookItem>().InitModel(vo);

        nameLab.text = GameTools.GetErrCodeText(2145);

        starMgr.SetStar(cacheSoul.quality);
        level.text = GameTools.GetErrCodeText(8105,cacheSoul.level.ToString());
        heroName.text = cfg.name;

        GameTools.ShowSoulIcon(heroImg, cacheSoul.soulId);
        GameTools.ShowQualityIcon(qualityImg, cacheSoul.quality);
        bingzhongName.spriteName = ((BingZhongType)cfg.type).ToString();
        // Appending the int 1 to the enum name uses string concatenation, so the type icon sprite
        // is named, for example, "X1" when the name sprite is "X".
        bingzhongType.spriteName = ((BingZhongType)cfg.type).ToString() + 1;
    }
}
