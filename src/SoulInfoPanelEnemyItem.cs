/*
 * Fills an enemy soul card from the battle unit passed in args[0]. InitModel looks up the hero
 * config for the unit's soul id. InitView then either shows the empty placeholder when there is no
 * unit or fills the labels, icon, quality frame and stars from the unit and its config. Stat
 * values come straight from the battle unit, not from player data.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
public class SoulInfoPanelEnemyItem : DragItemPanel
{
    // 血量
    public UILabel labSMNum;
    // 物理
    public UILabel labDefNum;
    // 光系
    public UILabel labLightDefNum;
    // 伤害类型
    public UILabel labAtk;

    public UILabel labAtkNum;
    public UI2DSprite spr2DSoulIcon;

    public UILabel labSoulEmpty;

    public UISprite sprSoulEmptyIcon;

    public UILabel labSoulLevel;

    public UI2DSprite spr2DKuang;

    public starManager star;

    public UISprite sprProfessionIcon;
    public UILabel labProfession;

    public GameObject goProfession;

    public GameObject goAttribute;

    /// <summary>
    /// A null battle unit means an empty slot; the config lookup and all stat labels are then
    /// skipped.
    /// </summary>
    private BattleUnit _battleUnit = null;
    private ConfigHeroVo _heroVo = null;
    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        _battleUnit = (BattleUnit)args[0];

        InitData();
        InitView();
    }

    private void InitData()
    {
        if (_battleUnit != null)
        {
            _heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(_battleUnit.soulId);
        }
    }

    private void InitView()
    {
        if (_battleUnit != null)
        {
            ShowEmptyView(false);
            InitLabel();
            InitSprite();
        }
        else
        {
            ShowEmptyView(true);
            InitEmptySoulLabel();
        }
    }



    private void ShowEmptyView(bool state)
    {
        sprSoulEmptyIcon.gameObject.SetActive(state);
        labSoulEmpty.gameObject.SetActive(state);

        spr2DSoulIcon.gameObject.SetActive(!state);
        labSMNum.gameObject.SetActive(!state);
        labDefNum.gameObject.SetActive(!state);
        labLightDefNum.gameObject.SetActive(!state);

        labAtk.gameObject.SetActive(!state);
        labAtkNum.gameObject.SetActive(!state);

        goProfession.gameObject.SetActive(!state);
        goAttribute.gameObject.SetActive(!state);

        // Profession icon follows config types 1 to 6; any other type leaves the sprite as it was.
        if (_heroVo != null)
        {
            switch (_heroVo.type)
            {
                case 1:
                    sprProfessionIcon.spriteName = "character_fi_w";
                    break;
                case 2:
                    sprProfessionIcon.spriteName = "character_as_w";
                    break;
                case 3:
                    sprProfessionIcon.spriteName = "character_ar_w";
                    break;
                case 4:
                    sprProfessionIcon.spriteName = "character_pi_w";
                    break;
                case 5:
                    sprProfessionIcon.spriteName = "character_sh_w";
                    break;
                case 6:
                    sprProfessionIcon.spriteName = "character_sn_w";
                    break;
            }
        }

    }

    private void InitEmptySoulLabel()
    {
        labSoulEmpty.text = GameTools.GetErrCodeText(3181);
    }

    private void InitLabel()
    {
        // damage_type 0 picks one attack label and icon pair, and every other value picks the
        // second pair.
        labAtk.text = LanguageMgr.Get(_heroVo.damage_type == 0 ? "guangxue" : "shidan");
        TransformHelper.FindChild<UISprite>(goAttribute, "mid_icon").spriteName = _heroVo.damage_type == 0 ? "in_game_battle_vs_04_laser" : "in_game_battle_vs_05_ammo";

        // Casts truncate toward zero, e.g. an hp of 1234.9 shows as 1234.
        labSMNum.text = ((int)_battleUnit.hp).ToString();
        labAtkNum.text = ((int)_battleUnit.atk).ToString();
        labDefNum.text = ((int)_battleUnit.defense).ToString();
        labLightDefNum.text = ((int)_battleUnit.lightResist).ToString();
        labSoulLevel.text = _battleUnit.level.ToString();
        // Profession text codes are offset by type, e.g. type 2 reads code 3097.
        labProfession.text = GameTools.GetErrCodeText(3095 + _heroVo.type);
    }

    private void InitSprite()
    {
        if (_battleUnit != null)
        {
            GameTools.ShowSoulQIcon(spr2DSoulIcon, _battleUnit.soulId);
            // The frame uses the unit's own quality, while the stars below come from the config's
            // quality.
            GameTools.ShowQualityIcon(spr2DKuang, _battleUnit.quality);
            ShowStar(star, _battleUnit.soulId);
        }
    }

    private void ShowStar(starManager star, int soulId)
    {
        ConfigHeroVo vo = StaticDataPool.configHeroPool.GetConfigHeroVo(soulId);
        star.SetStar(vo.quality);
    }
}
