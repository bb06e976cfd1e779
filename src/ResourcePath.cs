/*
 * Central table of asset path strings, split across partial files of ResourcePath, with nested
 * classes that group prefixes by kind: effects, map environment, models and icons. The fields are
 * static but neither const nor readonly, so any code can reassign them at run time, and each field
 * keeps its own string even where two share a value. Most are folder prefixes with no trailing
 * slash, so callers add the separator; a few end in a slash and take a name appended directly.
 */
using UnityEngine;

/// <summary>
/// 管理资源路径
/// </summary>
public static partial class ResourcePath
{
    /// <summary>
    /// Base folder for battle UI prefabs; HeroPaintStatePanel_ColorBarPrefab below is built from
    /// it.
    /// </summary>
    public static string Panel_Path = "battle/UI";
    
    //普通攻击战士
    public static string PLAIN_FIGHT_ARMY = "battle/Model/Army/PlainArmy/PlainArmy";

    //攻城城军
    public static string SEIZE_CITY_OFFENSE_JINZHAN = "battle/Model/Army/WallArmy/OffenseJinZhan";
    /// <summary>
    /// The siege attacker variants for each troop type share the WallArmy folder with the wall
    /// defenders below.
    /// </summary>
    public static string SEIZE_CITY_OFFENSE_QIBING = "battle/Model/Army/WallArmy/OffenseQiBing";
    public static string SEIZE_CITY_OFFENSE_YUANCHENG = "battle/Model/Army/WallArmy/OffenseYuanCheng";

    //城墙就上面的兵(各兵种)
    public static string SEIZE_CITY_DEFEND_PLAIN = "battle/Model/Army/WallArmy/DefendPlain";
    public static string SEIZE_CITY_DEFEND_WALL = "battle/Model/Army/WallArmy/DefendWall";

    


    public static string EnvMeta_PrePath = "battle/Env";
    public static string MapPrePath = "battle/Map";


    /// <summary>
    /// These two start with a slash, unlike the asset prefixes, so joining them to another prefix
    /// with "/" would double the separator.
    /// </summary>
    public static string BombHoldPositionPath = "/Main/Env/BombPath/BombStart";
    public static string BombGroundPosition = "/Main/Env/BombPath/BombEnd";


    /// <summary>
    /// Built once when the class initialises, giving
    /// "battle/UI/FightScene/HeroPaintStatePanel/ColorBar"; later changes to Panel_Path do not
    /// reach it. Initialisers in this file run top to bottom, so declaring this field above
    /// Panel_Path would concatenate a null and lose the prefix.
    /// </summary>
    public static string HeroPaintStatePanel_ColorBarPrefab = Panel_Path + "/FightScene/HeroPaintStatePanel/ColorBar";

    public static string Hero_Painting_Path = "battle/Sprites/Hero_Painting"; //大画像
    public static string Hero_BreakPainting_Path = "battle/Sprites/Hero_BreakPainting_Path"; //大画像

    //自动战斗用到的内容
    //小兵的模型
    public static string soliderModel_Prefab_Path = "battle/Model/Solider";
    
    /// <summary>
    /// Same string as soliderModel_Prefab_Path above and Model.Solider.prePath below. Each is a
    /// separate field, so changing one leaves the others unchanged.
    /// </summary>
    public static string soliderModelMete_prefab_path = "battle/Model/Solider";
    
    public static string dargHero_topHUDValue_path = "battle/Model/HUD/top_hud";
    
    public static string dargHero_topSignValue_path = "battle/Model/HUD/top_sign";

    //血量HUD
    public static string topHUDValue_prefab_path = "battle/Model/HeroTopRes/topHUDValue_prefab";

    public static string hero_bottom_shadow_prefab_path = "FX/shadow";

	//Guild
	public static string guild_finght_hero_hud_prefab_path = "battle/Model/HUD/guild_res_girl_hud";

    //召唤物
    public static string Summon_Path = "battle/Model/Summon";



    public class FxTmp
    {
        /// <summary>
        /// FxTmp.Env is a different type from the top-level ResourcePath.Env below, even though
        /// both are named Env.
        /// </summary>
        public class Env
        {
            public static string SkillDragEffectPath = "FX/Env/DragArrowEffect_NGUI";
            public static string SkillDragAreanFxPath = "FX/Env/mujianmiaozhun";
        }

        public class beforeFightShow
        {
            public static string BeforeFightShowPath = "battle/Fx/jiniangdengchang"; 
        }

        public class normalAttackBaoDian
        {
            public static string prefabPrePath = "battle/FX/normalAttackBaoDian";
            /// <summary>
            /// The spawn config folder sits inside the prefab folder it configures.
            /// </summary>
            public static string configPrePath = "battle/FX/normalAttackBaoDian/SpawnConfig";
        }

        public class highlight
        {
            public static string prefabPrePath = "battle/FX/localHighLightEffect";
            public static string configPrePath = "battle/FX/localHighLightEffect/SpawnConfig";

            public static string LocalHighLightImageEffect =
                "battle/Shader/FX/localHighLightEffect/LocalHighLightImageEffect";
            public static string OutLineBuff2_Shader = "battle/Shader/FX/localHighLightEffect/OutLineBuff2";

        }
    }

    public class Env
    {
        /// <summary>
        /// Lies inside the EnvMeta_PrePath folder "battle/Env" declared above.
        /// </summary>
        public class Map
        {
            public static string prePath = "battle/Env/Map";
        }


    }

    public class Model
    {
		/// <summary>
		/// A suffix to append to a name, not a folder.
		/// </summary>
		public static string lihui_btns_suffix = "_btns";
		public static string mainScene_lihui = "Model/LiHui/Normal";
        public static string data_spine = "Model/LiHui/Data";
		/// <summary>
		/// Ends with a slash, so a file name is appended without a separator, unlike
		/// mainScene_lihui above.
		/// </summary>
		public static string mainScene_lihui_btn = "Model/LiHui/Btn/";
		public static string mainScene_lihui_break = "Model/LiHui/Break";
        
        public class Bullet
        {
            public static string prePath = "battle/Model/Bullet";
        }


        public class Hero
        {
            public static string prePath = "battle/Model/Hero";
            public static string preTopPath = "battle/Model/HeroTopRes";
        }

        public class HeroAnim
        {
            public static string prePath = "battle/Model/HeroAnim";
            public static string prePathHeroName = "battle/Model/HeroAnim/Top_Hero_Name";
        }

        public class ZhaoHuan
        {
            public static string prePath = "battle/Model/ZhaoHuan";
        }

        public class Boss
        {
            public static string prePath = "battle/Model/BOSS";
        }

        public class Solider
        {
            public static string prePath = "battle/Model/Solider";
        }
    }


    public class Icon
    {
        public static string crown1 = "Icon/others/crown1";
        public static string crown2 = "Icon/others/crown2";
        public static string crown3 = "Icon/others/crown3";
        public static string money = "Icon/money";

        public static string vip_store_icon = "Icon/vip_store_icon";

        public static string headFrameIconprePath = "Icon/headframe";

        public static string jiNiangprePath = "Icon/mainScene_JiNiangInitPanel";

        //jiniang
        public static string datajiNiangprePath = "Icon/data_jiniang";

        /// <summary>
        /// Like the other Icon prefixes that end in a slash, this one takes a name appended
        /// directly.
        /// </summary>
        public static string herosQPicprePath = "Icon/herosQPic/";

        public static string shipPrePath = "Icon/ship";

        public static string carrierBattleRuleSpritePath = "Icon/CarrierRuleUI";

        public static string shipEquipPrePath = "Icon/shipEquip/";

        public static string motherShipQPicprePath = "Icon/motherShipQPic";

        public static string shipEquipBuffSortPrePath = "Icon/shipEquipType";

        public static string motherShipEquipBuffPrePath = "Icon/ship_buff";

        public static string motherShipSkillPrePath = "Icon/ship_skill/";

        public static string itemPicPrePath = "Icon/item/";

        public static string specialItemQualityPath = "Icon/item_quality/8";

        public static string chapterPicprePath = "Icon/ectype_chapter";

        public static string levelPicprePath = "Icon/ectype_level/";

        public static string chapterBgPicprePath = "Icon/ectype_chapter_bg";

        public static string eventChapterBgPrePath = "Icon/event_chapter_item_bg";

        /// <summary>
        /// Same value as itemPicPrePath but without the trailing slash.
        /// </summary>
        public static string Itembg = "Icon/item";

        public static string towerEventPrePath = "Icon/tower_event";

        public static string titleIconprePath = "Icon/titleIcon";

        public static string battle_hero_skill_flow_lihui = "Icon/battle_hero_skill_flow_lihui/";

        //Guild
        public static string guild_emblem = "Icon/badge/";
    }
}
