/*
 * Fills a player soul card in the battle preparation view from a cached soul and its slot index.
 * InitModel stores both, InitData looks up the hero config, and InitView either shows the empty
 * placeholder or fills in the stats, icons and stars. Stats are summed from the player's base,
 * equipment and refactor arrays plus talent and lineup bonuses. For an empty slot, the index
 * decides whether the placeholder shows a plain message or a level requirement.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
public class SoulInfoPanelItem : DragItemPanel
{

    // 血量
    public UILabel labSMNum;
    // 物理
    public UILabel labDefNum;
    // 光系
    public UILabel labLightDefNum;
    // 攻击值
    public UILabel labAtkNum;
    // 攻击类型
    public UILabel labAtk;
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
    /// Slot position in the lineup, used only to pick the empty-slot message.
    /// </summary>
    private int _index = 0;
    private CacheSoul _cacheSoul = null;
    private ConfigHeroVo _heroVo = null;
    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        _cacheSoul = (CacheSoul)args[0];
        _index = (int)args[1];

        InitData();
        InitView();

    }

    private void InitData()
    {
        if (_cacheSoul != null)
        {
            _heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(_cacheSoul.soulId);
        }
    }

    private void InitView()
    {
        if (_cacheSoul != null)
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

        labAtkNum.gameObject.SetActive(!state);

        goProfession.gameObject.SetActive(!state);
        goAttribute.gameObject.SetActive(!state);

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
        string str = null;

        // Slots 0 to 2 always show the plain message, and slots 3 to 5 read their required level
        // from client constants 68 to 70; any other index leaves the label text unchanged.
        switch (_index)
        {
            case 0:
            case 1:
            case 2:
                str = GameTools.GetErrCodeText(3181);
                break;
            case 3:
                str = GetErrcodeString(GameTools.GetConstForClientValue(68));
                break;
            case 4:
                str = GetErrcodeString(GameTools.GetConstForClientValue(69));
                break;
            case 5:
                str = GetErrcodeString(GameTools.GetConstForClientValue(70));
                break;
        }
        if (str != null)
            labSoulEmpty.text = str;
    }

    private string GetErrcodeString(int soulBattleLevel)
    {
        // The plain message appears only once the role level is above the requirement: with a
        // requirement of 30, level 31 shows it, while level 30 shows code 3182 with 30 filled in.
        if (Singleton<DataPool>.Instance.roleInfo.level > soulBattleLevel)
            return GameTools.GetErrCodeText(3181);
        else
            return GameTools.GetErrCodeText(3182, soulBattleLevel.ToString());
    }

    private void InitLabel()
    {
        labAtk.text = LanguageMgr.Get(_heroVo.damage_type == 0 ? "guangxue" : "shidan");
        TransformHelper.FindChild<UISprite>(goAttribute, "mid_icon").spriteName = _heroVo.damage_type == 0 ? "in_game_battle_vs_04_laser" : "in_game_battle_vs_05_ammo";

        // The three arrays share indexes 0 hp, 1 attack and 2 defense; light resist reads index 11
        // of the base array but index 3 of the other two.
        float[] roleAttr = Singleton<DataPool>.Instance.getHeroAttribute(_cacheSoul.id);
        float[] extendAttr = Singleton<DataPool>.Instance.getHeroEquipExternAttribute(_cacheSoul.id);
        float[] resultAttr = Singleton<DataPool>.Instance.getHeroRefactorAttribute(_cacheSoul.id);
        float heroTalentAdd = DataPool.medicalManager.GetAttrAddNum(_cacheSoul.soulId);
        float heroLineupAdd = DataPool.dataManager.GetAttrAddNum(_cacheSoul.soulId);

        // Lineup bonus is a fraction of base hp, e.g. base 1000, equipment 200, refactor 50 and
        // bonus 0.1 give 1350; attack adds the talent bonus the same way.
        labSMNum.text = (int)(roleAttr[0] + extendAttr[0] + resultAttr[0] + heroLineupAdd * roleAttr[0]) + "";
        labAtkNum.text = (int)(roleAttr[1] + extendAttr[1] + resultAttr[1] + roleAttr[1] * heroTalentAdd) + "";
        labDefNum.text = (int)(roleAttr[2] + extendAttr[2] + resultAttr[2]) + "";
        labLightDefNum.text = (int)(roleAttr[11] + extendAttr[3] + resultAttr[3]) + "";
        labSoulLevel.text = _cacheSoul.level + "";
        labProfession.text = GameTools.GetErrCodeText(3095 + _heroVo.type);
    }

    private void InitSprite()
    {
        if (_cacheSoul != null)
        {
            GameTools.ShowSoulQIcon(spr2DSoulIcon, _cacheSoul.soulId);
            GameTools.ShowQualityIcon(spr2DKuang, _cacheSoul.quality);
            // Stars also take the refactor count, so they can differ from what the config quality
            // alone would give.
            GameTools.ShowSoulStar(star, _cacheSoul.soulId, _cacheSoul.refactor_num);
        }
    }
}
