/*
 * Shows one reward row of the carnival activity list and handles claiming its reward. A parent
 * panel hands an ActCarnivalRewardItemInfo to InitModel, which stores the task kind, button state,
 * table id and two progress values. It then runs three steps in order: initLabel looks up the
 * kind's config row and builds the description and progress text, showReward fills the reward grid
 * from that row, and initBtnState picks which of the three buttons is visible. Clicking get
 * records this row on the parent panel and sends the claim packet for the kind;
 * OnResponseCarnivalRewardResponse reads the reply bytes with the matching protobuf message and,
 * on success, shows a reward popup and calls SendCarnivalAll. Clicking go opens the game screen
 * for that kind, gated by role level for some kinds.
 */
using UnityEngine;
using System.IO;
using com.torlebex.xxjn.proto;
using Game.UI;

/// <summary>
/// Argument bundle that InitModel casts curargs to; its fields map one to one onto the parameters
/// of initDataAndView.
/// </summary>
public class ActCarnivalRewardItemInfo
{
    public ActCarnivalItemPanel actCarnivalParent;
    /// <summary>
    /// Selects both the config pool used for the text and rewards and the protobuf message type
    /// used to read the claim reply.
    /// </summary>
    public ActCarnivalItemPanel.CarnivalTitleType carnivalTitleType;
    public ActCarnivalRewardItem.BtnState btnState;
    /// <summary>
    /// Row id passed to the kind's config pool and sent as the claim packet argument.
    /// </summary>
    public int tableIndex;
    /// <summary>
    /// Player progress for the kind; for ArenaTopRank it is a rank, where a lower value is better
    /// and 0 is never treated as met.
    /// </summary>
    public int condition1;
    /// <summary>
    /// Player progress flag read only by stringColorByZeroEqualCondition2, where 0 means not done
    /// and any other value means done.
    /// </summary>
    public int condition2;
}

public class ActCarnivalRewardItem : DragItemPanel
{
    /// <summary>
    /// Display state of the row's action area; initBtnState maps each value to one combination of
    /// the get, go and finished objects.
    /// </summary>
    public enum BtnState
    {
        /// <summary>
        /// The get button is shown but its collider is turned off, so it is visible and cannot be
        /// clicked.
        /// </summary>
        Btn_No_touch = 0,
        Btn_Go_To =1,
        Btn_get = 2,
        Btn_get_finish = 3 
    }
    public GameObject btn_goto ;
    public GameObject btn_get ;
    public GameObject get_finish ;
    public UILabel lab_desc ;
    public UILabel lab_condition ;
    public UIGrid grid ;
    public GameObject item ;
    /// <summary>
    /// Parent list panel; btnClickGet writes this row into its actCarnivalRewardItem field before
    /// sending a claim.
    /// </summary>
    private ActCarnivalItemPanel actCarnivalItemPanel ;

    /// <summary>
    /// Config row for the current kind and table_id, set by initLabel and read by showReward and
    /// stringColorByLessThanCondition; NoType and unknown kinds leave it as it was.
    /// </summary>
    private Cfg_Carnival_All cfg_Carnival_Vo ;

    public BtnState btn_state = BtnState.Btn_No_touch;
    private ActCarnivalItemPanel.CarnivalTitleType carnivalTitle = ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_NoType;

    private int condition_1 = 0;
    private int condition_2 = 0;
    private int table_id = 0;
    /// <summary>
    /// Designer position of the condition label, captured once in Awake so initLabel can restore it
    /// after some kinds park the label away.
    /// </summary>
    private Vector3 lab_condition_pos;


    /// <summary>
    /// Caches the label position before any init call can move it, and wires the two buttons to
    /// their click handlers.
    /// </summary>
    void Awake () {
        lab_condition_pos = lab_condition.transform.localPosition;
        UIEventListener.Get(this.btn_goto).onClick += btnClickGoto;
        UIEventListener.Get(this.btn_get).onClick += btnClickGet;
    }

    /// <summary>
    /// Entry point used by DragItemPanel; curargs must be an ActCarnivalRewardItemInfo, because the
    /// hard cast throws for any other type.
    /// </summary>
    public override void InitModel(object curargs)
    {
        ActCarnivalRewardItemInfo _arg = (ActCarnivalRewardItemInfo)curargs;
        initDataAndView(_arg.actCarnivalParent,_arg.carnivalTitleType,_arg.btnState,_arg.tableIndex,_arg.condition1,_arg.condition2);
    }

    /// <summary>
    /// 给item面板 初始化数据 和 ui 面板
    /// </summary>
    public void initDataAndView(ActCarnivalItemPanel actCarnivalParent, ActCarnivalItemPanel.CarnivalTitleType carnivalTitleType, ActCarnivalRewardItem.BtnState btnState, int tableIndex, int condition1, int condition2)
    {
        // All six values are stored before the three init steps run, since each step reads these
        // fields rather than parameters.
        actCarnivalItemPanel = actCarnivalParent;
        this.carnivalTitle = carnivalTitleType;
        this.btn_state = btnState;
        this.table_id = tableIndex;
        this.condition_1 = condition1;
        this.condition_2 = condition2;

        // Must run first: it sets cfg_Carnival_Vo, which showReward then reads for the reward
        // list.
        initLabel();
        showReward();
        initBtnState();
    }

    private void initLabel(){

        string showDesc = "";
        string showCondition = "";
        // Resets the position every time, so a row earlier shown as RoleLevel or ArenaTopRank
        // shows its progress label again when given another kind.
        lab_condition.transform.localPosition = lab_condition_pos;

        // Each case loads the config row from its own pool by table_id, builds the description
        // from a localized text id with row values filled in, and chooses a progress style: a
        // red/green fraction, a red/green done flag, or no progress line with the target colored
        // inside the description.
        switch (carnivalTitle)
        {
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_NoType:
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_role_level_Pool.GetStaticDataVoById(table_id);
                // Starts red in NGUI markup and turns green once progress reaches the target, e.g.
                // condition_1 = 30 with condition1 = 25 gives green, while 24 stays red.
                string condition1Role1 = FixTool.GetArrStringToString(new string[] { "[ff0000]", cfg_Carnival_Vo.condition1.ToString(), "[-]" });
                if (condition_1 >= cfg_Carnival_Vo.condition1)
                {
                    condition1Role1 = FixTool.GetArrStringToString(new string[] { "[00ff00]", cfg_Carnival_Vo.condition1.ToString(), "[-]" });
                }
                showDesc = GameTools.GetErrCodeText(3005, new string[] { condition1Role1 });
                // Moves the label to x = 10000; showCondition stays empty for this kind, because
                // the colored target inside the description already shows the progress.
                lab_condition.transform.localPosition = new Vector3(10000, 0, 0);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_ectype_pass_Pool.GetStaticDataVoById(table_id);
                // For this kind condition1 is a dungeon id, resolved to its chapter number for the
                // text; progress is a done flag, not a count.
                StaticEctypeVo staticEctypeVo2 = StaticDataPool.staticEctypePool.GetVoData(cfg_Carnival_Vo.condition1);
                showDesc = GameTools.GetErrCodeText(3006, new string[] { staticEctypeVo2.chapter_id.ToString() });
                showCondition = stringColorByZeroEqualCondition2();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_ectype_hard_pass_Pool.GetStaticDataVoById(table_id);
                StaticEctypeVo staticEctypeVo3 = StaticDataPool.staticEctypePool.GetVoData(cfg_Carnival_Vo.condition1);
                // Same as the normal dungeon case, but the text also takes the dungeon's desc.
                showDesc = GameTools.GetErrCodeText(3007, new string[] { staticEctypeVo3.chapter_id.ToString(), staticEctypeVo3.desc.ToString() });
                showCondition = stringColorByZeroEqualCondition2();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_soul_skill_unlock_Pool.GetStaticDataVoById(table_id);
                showDesc = GameTools.GetErrCodeText(3008, new string[] { cfg_Carnival_Vo.condition1.ToString(), cfg_Carnival_Vo.condition2.ToString() });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_soul_skill_up_num_Pool.GetStaticDataVoById(table_id);
                showDesc = GameTools.GetErrCodeText(3009, new string[] { cfg_Carnival_Vo.condition1.ToString() });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_soul_quality_num_Pool.GetStaticDataVoById(table_id);
                // condition2 values 2, 3 and 4 each have their own text taking only condition1;
                // any other value uses the general text, which also takes condition2.
                if (cfg_Carnival_Vo.condition2 == 2)
                {
                    showDesc = GameTools.GetErrCodeText(51889, new string[] { cfg_Carnival_Vo.condition1.ToString() });
                }
                else if (cfg_Carnival_Vo.condition2 == 3)
                {
                    showDesc = GameTools.GetErrCodeText(51890, new string[] { cfg_Carnival_Vo.condition1.ToString() });   
                }
                else if (cfg_Carnival_Vo.condition2 == 4)
                {
                    showDesc = GameTools.GetErrCodeText(51891, new string[] { cfg_Carnival_Vo.condition1.ToString() });   
                }
                else
                {
                    showDesc = GameTools.GetErrCodeText(3010, new string[] { cfg_Carnival_Vo.condition1.ToString(), cfg_Carnival_Vo.condition2.ToString() });
                }
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_equip_quality_num_Pool.GetStaticDataVoById(table_id);
                Debug.Log("-- silent -- cfg_carnival_equip_quality_num -- >> quality == " + cfg_Carnival_Vo.condition2);
                // The quality name is itself a localized text picked by offset, e.g. condition2 =
                // 3 reads text 3023 and puts it in as the second argument.
                showDesc = GameTools.GetErrCodeText(3011, new string[] { cfg_Carnival_Vo.condition1.ToString(), GameTools.GetErrCodeText(3020 + cfg_Carnival_Vo.condition2) });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_equip_quality_strength_num_Pool.GetStaticDataVoById(table_id);
                // Same offset lookup as the equip quality case, but with the quality name first
                // and condition1 second.
                showDesc = GameTools.GetErrCodeText(3012, new string[] { GameTools.GetErrCodeText(3020 + cfg_Carnival_Vo.condition2), cfg_Carnival_Vo.condition1.ToString() });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_get_strength_material_Pool.GetStaticDataVoById(table_id);
                // Here condition1 is an item id whose name goes into the text, and condition2 is
                // the amount, which stringColorByLessThanCondition then uses as the target.
                ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo(cfg_Carnival_Vo.condition1);
                showDesc = GameTools.GetErrCodeText(3013, new string[] { cfg_Carnival_Vo.condition2.ToString(), configItemVo.name });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_arena_atk_num_pool.GetStaticDataVoById(table_id);
                showDesc = GameTools.GetErrCodeText(3014, new string[] { cfg_Carnival_Vo.condition1.ToString() });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_arena_win_num_Pool.GetStaticDataVoById(table_id);
                showDesc = GameTools.GetErrCodeText(3015, new string[] { cfg_Carnival_Vo.condition1.ToString() });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:

                cfg_Carnival_Vo = StaticDataPool.config_carnival_arena_top_rank_Pool.GetStaticDataVoById(table_id);
                string condition1Rank = FixTool.GetArrStringToString(new string[] { "[ff0000]", cfg_Carnival_Vo.condition1.ToString(), "[-]" });
                // Rank is inverted: a smaller number is better, so it is green when 0 <
                // condition_1 <= condition1, e.g. rank 8 against 10 is green, while rank 12 or 0
                // stays red.
                if (condition_1 <= cfg_Carnival_Vo.condition1 && condition_1>0)
                {
                    condition1Rank = FixTool.GetArrStringToString(new string[] { "[00ff00]", cfg_Carnival_Vo.condition1.ToString(), "[-]" });
                }
                showDesc = GameTools.GetErrCodeText(3016, new string[] { condition1Rank});
                lab_condition.transform.localPosition = new Vector3(10000, 0, 0);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_tower_win_Pool.GetStaticDataVoById(table_id);
                showDesc = GameTools.GetErrCodeText(3017, new string[] { cfg_Carnival_Vo.condition1.ToString() });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_expedition_Pool.GetStaticDataVoById(table_id);
                showDesc = GameTools.GetErrCodeText(3018, new string[] { cfg_Carnival_Vo.condition1.ToString() });
                showCondition = stringColorByLessThanCondition();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
                cfg_Carnival_Vo = StaticDataPool.config_carnival_forces_war_win_Pool.GetStaticDataVoById(table_id);
                showDesc = GameTools.GetErrCodeText(3019, new string[] { cfg_Carnival_Vo.condition1.ToString() });
                showCondition = stringColorByLessThanCondition();
                break;
            default:
                break;
        }

        // Both labels are always overwritten; for NoType and unknown kinds they become empty
        // strings.
        lab_desc.text = showDesc;
        lab_condition.text = showCondition;
    }

    /// <summary>
    /// Returns a done/not-done text wrapped in red when condition_2 is 0 and in green otherwise; it
    /// ignores condition_1 and the config row.
    /// </summary>
    private string stringColorByZeroEqualCondition2(){

        if (condition_2 == 0)
        {
            return FixTool.GetArrStringToString(new string[] { "[ff0000]", GameTools.GetErrCodeText(3027), "[-]" });
        }
        else
        {
            return FixTool.GetArrStringToString(new string[] { "[00ff00]", GameTools.GetErrCodeText(3028), "[-]" });
        }
    }

    /// <summary>
    /// Builds "progress / target" in red while progress is below target and in green once it is
    /// reached, e.g. 3 of 5 gives red "3 / 5" and 5 or more gives green; it needs cfg_Carnival_Vo
    /// already set for the current kind.
    /// </summary>
    private string stringColorByLessThanCondition()
    {
        int conditionValue = cfg_Carnival_Vo.condition1;
        // For the material kind condition1 holds an item id, so the target count comes from
        // condition2.
        if (carnivalTitle == ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial)
        {
            conditionValue = cfg_Carnival_Vo.condition2;
        }
        if (condition_1 < conditionValue)
        {
            return FixTool.GetArrStringToString(new string[] { "[ff0000]", condition_1.ToString(), " / ", conditionValue.ToString(), "[-]" });
        }
        else
        {
            return FixTool.GetArrStringToString(new string[] { "[00ff00]", condition_1.ToString(), " / ", conditionValue.ToString(), "[-]" });
        }
    }

    /// <summary>
    /// Every case sets all three objects, so nothing stays visible from an earlier state; the get
    /// collider is written only in the two states that show the get button.
    /// </summary>
    private void initBtnState()
    {
        switch (btn_state)
        {
            case BtnState.Btn_No_touch: 
                btn_get.SetActive(true);
                btn_get.GetComponent<Collider>().enabled = false;
                btn_goto.SetActive(false);
                get_finish.SetActive(false);

                break;
            case BtnState.Btn_Go_To:
                btn_get.SetActive(false);
                btn_goto.SetActive(true);
                get_finish.SetActive(false);

                break;
            case BtnState.Btn_get:
                btn_get.SetActive(true);
                // Turns the collider back on, since an earlier No_touch state on this row would
                // otherwise leave the get button unclickable.
                btn_get.GetComponent<Collider>().enabled = true;
                btn_goto.SetActive(false);
                get_finish.SetActive(false);

                break;
            case BtnState.Btn_get_finish:
                btn_get.SetActive(false);
                btn_goto.SetActive(false);
                get_finish.SetActive(true);

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Turns the current config row into a CommonReward and either lays it out in this row's grid
    /// (show false, used by init) or opens a popup through CreateCommandPanel (show true, used
    /// after a claim succeeds).
    /// </summary>
    private void showReward(bool show = false)
    {
        // Returns with nothing drawn when no config row has ever been loaded, e.g. a row whose
        // only init was with NoType.
        if (cfg_Carnival_Vo == null) return;

        CommonReward cr = new CommonReward();
        // A zero gold or diamond field is skipped, so it stays at whatever CommonReward starts
        // with.
        if (cfg_Carnival_Vo.gold != 0)
            cr.gold = cfg_Carnival_Vo.gold;
        if (cfg_Carnival_Vo.diamond != 0)
            cr.diamond = cfg_Carnival_Vo.diamond;
        // Up to five item slots; an id of 0 marks an empty slot, every drop uses type 0, and a
        // negative count is clamped to 0, e.g. item_1_num = -1 becomes 0.
        if (cfg_Carnival_Vo.item_1 != 0)
            cr.item.Add(new ItemDrop() { type = 0, itemId = cfg_Carnival_Vo.item_1, num = cfg_Carnival_Vo.item_1_num < 0 ? 0 : cfg_Carnival_Vo.item_1_num });
        if (cfg_Carnival_Vo.item_2 != 0)
            cr.item.Add(new ItemDrop() { type = 0, itemId = cfg_Carnival_Vo.item_2, num = cfg_Carnival_Vo.item_2_num < 0 ? 0 : cfg_Carnival_Vo.item_2_num });
        if (cfg_Carnival_Vo.item_3 != 0)
            cr.item.Add(new ItemDrop() { type = 0, itemId = cfg_Carnival_Vo.item_3, num = cfg_Carnival_Vo.item_3_num < 0 ? 0 : cfg_Carnival_Vo.item_3_num });
        if (cfg_Carnival_Vo.item_4 != 0)
            cr.item.Add(new ItemDrop() { type = 0, itemId = cfg_Carnival_Vo.item_4, num = cfg_Carnival_Vo.item_4_num < 0 ? 0 : cfg_Carnival_Vo.item_4_num });
        if (cfg_Carnival_Vo.item_5 != 0)
            cr.item.Add(new ItemDrop() { type = 0, itemId = cfg_Carnival_Vo.item_5, num = cfg_Carnival_Vo.item_5_num < 0 ? 0 : cfg_Carnival_Vo.item_5_num });

        if (!show)
        {
            GameTools.ShowCommonReward(grid, cr);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(cr);
        }
    }

    /// <summary>
    /// Reads a reward claim reply: arg must be the raw reply bytes, and carnivalTitle must still be
    /// the kind whose claim was sent, because it chooses the protobuf message type to parse.
    /// </summary>
    internal void OnResponseCarnivalRewardResponse(object arg)
    {
        byte[] b = (byte[])arg;
        Stream ms = new MemoryStream(b);
        ActivityResult ret;

        // Each kind has its own response message, and only its result field is used; NoType and
        // unknown kinds get ACTIVITY_NOREWARD and nothing else happens.
        switch (carnivalTitle)
        {
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_NoType:
                ret = ActivityResult.ACTIVITY_NOREWARD;
                break;

            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
                CarnivalRoleLevelRewardResponse carnivalRoleLevelRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalRoleLevelRewardResponse>(ms);
                ret = carnivalRoleLevelRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
                CarnivalEctypePassRewardResponse carnivalEctypePassRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalEctypePassRewardResponse>(ms);
                ret = carnivalEctypePassRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
                CarnivalHardEctypePassRewardResponse carnivalHardEctypePassRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalHardEctypePassRewardResponse>(ms);
                ret = carnivalHardEctypePassRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
                CarnivalSoulSkillUnlockRewardResponse carnivalSoulSkillUnlockRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalSoulSkillUnlockRewardResponse>(ms);
                ret = carnivalSoulSkillUnlockRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
                CarnivalSoulSkillUpRequestRewardResponse carnivalSoulSkillUpRequestRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalSoulSkillUpRequestRewardResponse>(ms);
                ret = carnivalSoulSkillUpRequestRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
                CarnivalSoulQualityRewardResponse carnivalSoulQualityRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalSoulQualityRewardResponse>(ms);
                ret = carnivalSoulQualityRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
                CarnivalEquipQualityRewardResponse carnivalEquipQualityRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalEquipQualityRewardResponse>(ms);
                ret = carnivalEquipQualityRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
                CarnivalEquipStrengthRewardResponse carnivalEquipStrengthRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalEquipStrengthRewardResponse>(ms);
                ret = carnivalEquipStrengthRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
                CarnivalGetStrengthMaterialRewardResponse carnivalGetStrengthMaterialRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalGetStrengthMaterialRewardResponse>(ms);
                ret = carnivalGetStrengthMaterialRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
                CarnivalArenaAtkNumRewardResponse carnivalArenaAtkNumRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalArenaAtkNumRewardResponse>(ms);
                ret = carnivalArenaAtkNumRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
                CarnivalArenaWinNumRewardResponse carnivalArenaWinNumRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalArenaWinNumRewardResponse>(ms);
                ret = carnivalArenaWinNumRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:
                CarnivalArenaTopRankRewardResponse carnivalArenaTopRankRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalArenaTopRankRewardResponse>(ms);
                ret = carnivalArenaTopRankRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
                CarnivalTowerWinRewardResponse carnivalTowerWinRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalTowerWinRewardResponse>(ms);
                ret = carnivalTowerWinRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
                CarnivalExpeditionRewardResponse carnivalExpeditionRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalExpeditionRewardResponse>(ms);
                ret = carnivalExpeditionRewardResponse.result;
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
                CarnivalForcesWarWinRewardResponse carnivalForcesWarWinRewardResponse = ProtoBuf.Serializer.Deserialize<CarnivalForcesWarWinRewardResponse>(ms);
                ret = carnivalForcesWarWinRewardResponse.result;
                break;
            default:
                ret = ActivityResult.ACTIVITY_NOREWARD;
                break;
        }

        // Any result other than ACTIVITY_SUCCESS is dropped with no message to the player.
        if (ret == ActivityResult.ACTIVITY_SUCCESS)
        {
            // Opens the reward popup from the config row before calling SendCarnivalAll with this
            // row's kind.
            showReward(true);
            Core.GGameMsgProcess.GetInstance().SendCarnivalAll(carnivalTitle);

        }
    }


    /// <summary>
    /// Records this row on the parent panel, then sends the claim packet for the current kind with
    /// table_id; NoType and unknown kinds send nothing.
    /// </summary>
    void btnClickGet(GameObject go){

        actCarnivalItemPanel.actCarnivalRewardItem = this;

        switch (carnivalTitle)
        {
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_NoType:
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Role_Level_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Ectype_Pass_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Hard_Ectype_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Soul_Skill_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Soul_Skill_UP_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Soul_Quality_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Equip_Quality_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Equip_Strength_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Strength_Material_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Arena_Atk_Num_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Arena_Win_Num_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Arena_Top_Rank_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Tower_Win_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Expedition_Reward_Packet(table_id);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
                Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Forces_War_Win_Reward_Packet(table_id);
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Opens the screen where progress for the current kind is made; RoleLevel, SoulQuality,
    /// EquipQuality, NoType and unknown kinds do nothing.
    /// </summary>
    void btnClickGoto(GameObject go){

        switch (carnivalTitle)
        {
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_NoType:
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
                // The panel object is fetched and its default_panelId set before it is opened, so
                // it opens on the dungeon start view; the as-cast gives null if the registered
                // panel is another type.
                FightDoorPanel fightDoorPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
                fightDoorPanel.default_panelId = PANEL_ID.FuBenInitShowPanel;
                GameTools.OpenPanelIDManage(PANEL_ID.FightDoorPanel);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_SoulPanel);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
                // Same pattern: the shop's starting tab is set first, then the shop opens as a sub
                // panel of the mall.
                MainScene_ShopPanel main_scene_shop_panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ShopPanel] as MainScene_ShopPanel;
                main_scene_shop_panel.default_panelId = PANEL_ID.MainScene_HuoXingShopPanel;
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_ShopPanel);
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:
                // Level gate: when the role level is below the const value a tip with the const's
                // desc is shown instead, e.g. value 20 and level 19 gives the tip, while level 20
                // opens the arena.
                CfgConstVo cfg_Const = StaticDataPool.configConstPool.GetCfgConstVo(12);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfg_Const.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfg_Const.desc, 0);
                }
                else
                {
                    GameTools.OpenPanelID(PANEL_ID.MainScene_ArenaPanel);
                }
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
                // Same level gate as the arena case, using a different const entry and opening the
                // tower panel.
                CfgConstVo cfg_Const2 = StaticDataPool.configConstPool.GetCfgConstVo(2);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfg_Const2.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfg_Const2.desc, 0);
                }
                else
                {
                    GameTools.OpenPanelID(PANEL_ID.TowerInitShowPanel);
                }
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
                // Same level gate, using its own const entry and opening the expedition panel.
                CfgConstVo cfg_Const3 = StaticDataPool.configConstPool.GetCfgConstVo(41);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfg_Const3.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfg_Const3.desc, 0);
                }
                else
                {
                    GameTools.OpenPanelID(PANEL_ID.ExpeditionPanel);
                }
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
                // Same level gate, using its own const entry and opening the military main panel.
                CfgConstVo cfg_Const4 = StaticDataPool.configConstPool.GetCfgConstVo(40);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfg_Const4.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfg_Const4.desc, 0);
                }
                else
                {
                    GameTools.OpenPanelID(PANEL_ID.MilitaryMainPanel);
                }
                break;
            default:
                break;
        }

    }
}
