/*
 * Shows and drives the upgrade card for one skill slot of a hero held in DataPool.herosDic.
 * InitModel stores the hero's database id and the 1-based slot index. FreshView derives a CurState
 * from the slot's level and canUpdate, then uses it to fill the name, cost icons, description,
 * lock sign, tint and button. A button click either shows the tip for errorCode or asks SoulCtrl
 * for the upgrade. Event 2058 plays the upgrade effect for the matching slot, and RoleModel's
 * updateSignal re-runs FreshView.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
public class mSoulSkillDescription2 : DragItemPanel
{
    /// <summary>
    /// Set by FreshView: isLock and canRemoveLock_butNotRevmove apply at level 0 (requirements
    /// unmet or met), canNotUpdate and canUpdate from level 1 up to the maximum, and maxLevel at or
    /// above SystemDataContant.maxSoulSkillLevel.
    /// </summary>
    public enum CurState
    {
        isLock,
        canRemoveLock_butNotRevmove,
        canUpdate,
        canNotUpdate,
        maxLevel
    }

    /// <summary>
    /// Reason recorded by canUpdate; OnBtnClick maps it to a tip when the card is locked or
    /// blocked.
    /// </summary>
    public enum ErrorCode
    {
        soullevel,
        gold,
        item,
        soulDraw
    }

    public CurState curState;
    public ErrorCode errorCode;
    public UILabel lableName;
    public UILabel level;


    /// <summary>
    /// Set by ShowSkillInfo from the skill row's isActive field.
    /// </summary>
    public enum skillType
    {
        Active,
        NoActive,
    }
    public skillType type;
    public UILabel desc;
    public UILabel range;
    public UILabel cd;
    public UILabel lock_level_show;         //解锁，显示等级限制信息
    public GameObject lockSign;             //锁头的符号
    public GameObject update_or_unlock_btn;          //升级，解锁按钮
    public UI2DSpriteAnimation sprite;      //升级后的选中符号
    public long soul_dbId;
    /// <summary>
    /// Looked up from DataPool on every access rather than cached.
    /// </summary>
    public CacheSoul soul
    {
        get { return Singleton<DataPool>.Instance.herosDic[soul_dbId]; }
    }
    //找到英雄静态unit表
    public ConfigHeroVo heroVo
    {
        get
        {
            return StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
        }
    }
    /// <summary>
    /// Maps index 1 to 5 onto the hero's skill_lv_1 to skill_lv_5; any other index gives 0, which
    /// FreshView treats as level 0.
    /// </summary>
    private int curSkillLevel
    {
        get
        {
            var m_soul = Singleton<DataPool>.Instance.herosDic[soul_dbId];

            switch (index)
            {
                case 1: return m_soul.skill_lv_1;
                case 2: return m_soul.skill_lv_2;
                case 3: return m_soul.skill_lv_3;
                case 4: return m_soul.skill_lv_4;
                case 5: return m_soul.skill_lv_5;
            }
            return 0;
        }
    }
    /// <summary>
    /// A skill row id is the hero's base skill id times 100 plus the level: base 123 at level 2
    /// gives 12302.
    /// </summary>
    public int cur_skillId//当前静态表中技能的ID
    {
        get
        {
            int skillID = heroVo.skill_ids[index - 1];
            return skillID * 100 + curSkillLevel;
        }
    }
    /// <summary>
    /// The level is clamped to 1..maxSoulSkillLevel, so at level 0 this points at the level-1 row,
    /// and at the maximum it stays on the maximum row instead of running past it.
    /// </summary>
    public int next_skillId//下一个技能静态表Id
    {
        get
        {
            int skillID = heroVo.skill_ids[index - 1];

            int skillLevel = Mathf.Clamp((curSkillLevel + 1), 1, SystemDataContant.maxSoulSkillLevel);
            return skillID * 100 + skillLevel;
        }
    }
    /// <summary>
    /// The requirement and cost row for the next level; most checks and labels on the card read
    /// from it.
    /// </summary>
    public cfg_skill_value next_skillvo
    {
        get
        {
            return StaticDataPool.configSkillPoolV2._datapoolv2[next_skillId];
        }
    }
    #region 需要使用到的物品
    public GameObject NoActiveType;
    #endregion
    #region
    public int index;
    public UIGrid itemGrid;
    public UI2DSprite itemIcon;
    public UILabel goldLabel;
    public UILabel suipianLabel;
    public UILabel reqItemName;
    public UI2DSprite soulIcon;
    public UI2DSprite soulIconProperty;

    public GameObject btnItem;
    public GameObject btnSoul;

    public GameObject btnNextSkillLevelDesc;
    #endregion

    /// <summary>
    /// curargs is an object array of {long hero database id, int slot index}.
    /// </summary>
    public override void InitModel(object curargs)
    {
  
        object[] param = (object[])curargs;
        soul_dbId = (long)param[0];
        index = (int)param[1];

        FreshView();
    }
    /// <summary>
    /// These subscriptions are paired with OnDisable, so a hidden card stops refreshing and stops
    /// reacting to 2058.
    /// </summary>
    void OnEnable()
    {
        Singleton<RoleModel>.Instance.updateSignal += OnUpdate;
        GameMain.Instance.evt.AddListener(2058, on_soulskill_up);
    }

    void OnDisable()
    {
        Singleton<RoleModel>.Instance.updateSignal -= OnUpdate;
        GameMain.Instance.evt.RemoveListener(2058, on_soulskill_up);
    }
    public HeroDetailModel heroModel
    {
        get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; }
    }

    private void on_soulskill_up(object obj)
    {
        // Every enabled card hears 2058; only the card whose index equals
        // heroModel.ask_skill_index reacts.
        if (heroModel.ask_skill_index == index)
        {
            Messenger.Broadcast(NotiConst.gameModel_soul_skill_upgrade.ToString());
            
            // A new level of 1 means the skill was just unlocked, so the upgrade animation is
            // skipped.
            if (curSkillLevel == 1)
            {
                return;
            }

            this.sprite.gameObject.SetActive(true);
            // The start and end broadcasts bracket the effect: the end message is sent from the
            // sprite's first-finish callback, which also hides the sprite again.
            Messenger.Broadcast(NotiConst.chapater_level_start.ToString());
            sprite.firstFinishSignal = () =>
            {
                this.sprite.gameObject.SetActive(false);
                Messenger.Broadcast(NotiConst.chapater_level_end.ToString());

            };
        }
    }

    void Start()
    {
        // Handlers are wired once in Start; the item and fragment buttons share BtnItemAndSoul,
        // which tells them apart by GameObject name.
        UIEventListener.Get(update_or_unlock_btn).onClick = OnBtnClick;

        UIEventListener.Get(btnItem).onClick = BtnItemAndSoul;

        UIEventListener.Get(btnSoul).onClick = BtnItemAndSoul;

        UIEventListener.Get(btnNextSkillLevelDesc).onClick = NextSkillLevelDescBtnClick;
}
    void NextSkillLevelDescBtnClick(GameObject go)
    {
        Singleton<SceneMgr>.Instance.CreateNextSkillDescTipsPanel(next_skillvo);//传递next_skillvo
    }

    public void OnBtnClick(GameObject btn)
    {
        //最大级就不提示 有什么条件不满足也不战场

        if (curState == CurState.maxLevel)
        {
            return;
        }
        else if (curState == CurState.isLock || curState == CurState.canNotUpdate)
        {
            // Locked or blocked states only show the tip for the failed requirement; tip 1047
            // receives the required hero level from the next row.
            switch (errorCode)
            {
                case ErrorCode.soullevel:
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1047, new string[] { next_skillvo.soul_level_limit.ToString() }));
                    break;
                case ErrorCode.soulDraw:
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3227));
                    break;
                case ErrorCode.item:
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3226));
                    break;
                case ErrorCode.gold:
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3228));
                    break;
            }
        }
        else
        {
            if (curState == CurState.isLock)
            {
                Singleton<SoulCtrl>.Instance.bViewLockSkill = true;
            }

            //解锁 这里比较麻烦。解锁特殊状况。
            //等级不够，就不提示解锁成功。强制显示解锁效果
            if (curSkillLevel == 0)
            {
                // For a level-0 slot whose requirements are met, SoulCtrl is marked as viewing an
                // unlock and given the next row's skill name before the request is sent.
                if (curState == CurState.canRemoveLock_butNotRevmove)
                {
                    Singleton<SoulCtrl>.Instance.bViewLockSkill = true;
                    Singleton<SoulCtrl>.Instance.bUnLockSkillName = next_skillvo.skillName;
                }
            }
            // Unlock and upgrade both use this same request with the slot index.
            Singleton<SoulCtrl>.Instance.AskSkillLevelUp(index);
        }
    }

    public void OnUpdate(RoleModel roleModel)
    {
        FreshView();
    }

    /// <summary>
    /// Checks the next row's requirements in this order: hero level, fragments, item, gold. On
    /// false, errorCode names the first check that failed. On true it keeps whatever the last
    /// examined check left, so errorCode is only meaningful after a false result.
    /// </summary>
    bool canUpdate()
    {
        if (soul.level < next_skillvo.soul_level_limit)
        {
            errorCode = ErrorCode.soullevel;
            return false;
        }

        List<CacheItem> item;

        // Only the first stack returned by getItemsById is compared with the required count; with
        // no stack, the check fails only if a count above zero is required.
        item = Singleton<DataPool>.Instance.getItemsById(next_skillvo.suipian);
        if (item.Count > 0)
        {
            errorCode = ErrorCode.soulDraw;
            int cur = item[0].num;
            if (cur < next_skillvo.suipian_num)
                return false;

        }
        else
        {
            if (next_skillvo.suipian_num > 0)
            {
                errorCode = ErrorCode.soulDraw;
                return false;
            }
        }

        item = Singleton<DataPool>.Instance.getItemsById(next_skillvo.item);
        if (item.Count > 0)
        {
            errorCode = ErrorCode.item;
            int cur = item[0].num;
            if (cur < next_skillvo.item_num)
                return false;
        }
        else
        {
            if (next_skillvo.item_num > 0)
            {
                errorCode = ErrorCode.item;
                return false;
            }
        }


        // Gold is checked last, so a card short of both the item and gold reports the item.
        if (Singleton<DataPool>.Instance.roleInfo.gold < next_skillvo.gold)
        {
            errorCode = ErrorCode.gold;
            return false;
        }



        return true;
    }

    public void FreshView()
    {
        // The level cap is checked before canUpdate, so a maxed slot skips the requirement checks;
        // level 0 never reaches maxLevel.
        if (curSkillLevel == 0)
        {
            if (!canUpdate())
            {
                curState = CurState.isLock;
            }
            else
            {
                curState = CurState.canRemoveLock_butNotRevmove;
            }
        }
        else
        {
            if (curSkillLevel >= SystemDataContant.maxSoulSkillLevel)
            {
                curState = CurState.maxLevel;
            }
            else
            {
                if (!canUpdate())
                    curState = CurState.canNotUpdate;
                else
                    curState = CurState.canUpdate;

            }
        }

        // The title uses the next row's name; at maximum level that is the current row, because
        // next_skillId is clamped.
        lableName.text = next_skillvo.skillName;
        ShowUseItem();

        ShowSkillInfo();

        // Only isLock tints the card black; the two level-0 states show the lock sign and hide the
        // next-level description button, while the others reverse that.
        switch (curState)
        {
            case CurState.isLock:
                TrunGrey(true);
                ShowLockSign(true);
                ShowNextSkillDesc(false);
                break;

            case CurState.canRemoveLock_butNotRevmove:
                TrunGrey(false);
                ShowLockSign(true);
                ShowNextSkillDesc(false);
                break;

            case CurState.canNotUpdate:
                TrunGrey(false);
                //升级板块：条件不满足，那升级按钮变灰色即可，其他颜色不要改变
                ShowLockSign(false);
                ShowNextSkillDesc(true);
                break;

            case CurState.canUpdate:
                TrunGrey(false);
                ShowLockSign(false);
                ShowNextSkillDesc(true);
                break;

            case CurState.maxLevel:
                TrunGrey(false);
                ShowLockSign(false);
                ShowNextSkillDesc(true);
                break;
        }
        // Button styling runs after TrunGrey, so the button's own color settings are applied last.
        ShowUseBtnInfo(curState);
        ShowUnLockCondition();
    }
    void ShowNextSkillDesc(bool stateNextSkillDesc)
    {
        btnNextSkillLevelDesc.SetActive(stateNextSkillDesc);
        
    }

    //提示物品 或者魂匣
    private void BtnItemAndSoul(GameObject go)
    {
        // Each branch fills the arguments for CreateItemTipPanel; skillname stays null unless an
        // equipment item has a skill.
        string name = null;
        string reqLevelDesc = null;
        string itemType = null;
        string pointDesc = null;
        string totladesc = null;
        string skillname = null;
        int quality = -1;

        // Relies on the clicked objects being named itemIcon or suipianIcon; any other name shows
        // nothing.
        switch (go.name)
        {
            case "itemIcon":
                {
                    if (Singleton<DataPool>.Instance.isEquipType(next_skillvo.item))
                    {
                        ConfigItemVo itemVo = Singleton<DataPool>.Instance.getItemVo(next_skillvo.item);
                        itemType = Singleton<DataPool>.Instance.getTypeName((ItemType)(itemVo.type));
                        name = itemVo.name;

                        #region 拼接需要显示的提示
                        // totladesc starts null, and C# concatenation treats null as empty. Each
                        // positive stat adds a line, and with a required count the shown gain is
                        // count times the per-level gain: item_num 2 and hp_up_lv 15 pass "+" and
                        // "30" to FixTool.GetArrStringToString.
                        if (itemVo.hp > 0)
                        {
                            if (next_skillvo.item_num > 0)
                                totladesc += GameTools.GetErrCodeText(2078, new string[] { itemVo.hp.ToString(), FixTool.GetArrStringToString("+", (next_skillvo.item_num * itemVo.hp_up_lv).ToString()) });
                            else
                                totladesc += GameTools.GetErrCodeText(2086, new string[] { itemVo.hp.ToString() });
                        }
                        if (itemVo.atk > 0)
                        {
                            if (next_skillvo.item_num > 0)
                                totladesc += GameTools.GetErrCodeText(2079, new string[] { itemVo.atk.ToString(), FixTool.GetArrStringToString("+", (next_skillvo.item_num * itemVo.atk_up_lv).ToString()) });
                            else
                                totladesc += GameTools.GetErrCodeText(2087, new string[] { itemVo.atk.ToString() });
                        }
                        if (itemVo.def > 0)
                        {
                            if(next_skillvo.item_num > 0)
                                totladesc += GameTools.GetErrCodeText(2080, new string[] { itemVo.def.ToString(), FixTool.GetArrStringToString("+", (next_skillvo.item_num * itemVo.def_up_lv).ToString()) });
                            else
                                totladesc += GameTools.GetErrCodeText(2088, new string[] { itemVo.def.ToString() });
                        }
                        if (itemVo.light_resist > 0)
                        {
                            if (next_skillvo.item_num > 0)
                                totladesc += GameTools.GetErrCodeText(2081, new string[] { itemVo.light_resist.ToString(), FixTool.GetArrStringToString("+", (next_skillvo.item_num * itemVo.light_resist_up_lv).ToString()) });
                            else
                                totladesc += GameTools.GetErrCodeText(2089, new string[] { itemVo.light_resist.ToString() });
                        }

                        if (itemVo.skill_id != 0)
                        {
                            cfg_skill_value item = StaticDataPool.configSkillPoolV2._datapoolv2[itemVo.skill_id];
                            skillname += item.skillDescription;
                        }
                        quality = itemVo.quality;
                        pointDesc = itemVo.value1.ToString();

                        string list_string = "";
                        // value2 is a comma list of integer ids; each is turned into a name by
                        // getBingZhongName and appended, then trailing commas are trimmed. A
                        // non-numeric entry makes int.Parse throw.
                        string[] temp_str = itemVo.value2.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in temp_str)
                        {
                            list_string = FixTool.GetArrStringToString(list_string, Singleton<DataPool>.Instance.getBingZhongName(int.Parse(item)), ",");
                        }
                        reqLevelDesc = list_string.TrimEnd(',');


                        #endregion

                    }
                    else
                    {
                        // Non-equipment items show only name, description and quality.
                        ConfigItemVo itemvo = Singleton<DataPool>.Instance.getItemVo(next_skillvo.item);
                        name = itemvo.name;
                        pointDesc = "";
                        itemType = "";
                        reqLevelDesc = "";
                        totladesc = itemvo.desc;
                        quality = itemvo.quality;
                    }

                    Singleton<SceneMgr>.Instance.CreateItemTipPanel(name, itemType, totladesc, skillname, next_skillvo.item, quality, TipsType.item, pointDesc, reqLevelDesc, "");
                    break;
                }

            case "suipianIcon":
                {
                    // The fragment tip describes the item given by the hero's frag_id.
                    ConfigHeroVo soulvo = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
                    ConfigItemVo itemVo = Singleton<DataPool>.Instance.getItemVo((int)soulvo.frag_id);
                    name = itemVo.name;
                    pointDesc = "";
                    itemType = "";
                    reqLevelDesc = "";
                    totladesc = itemVo.desc;
                    quality = itemVo.quality;
                    Singleton<SceneMgr>.Instance.CreateItemTipPanel(name, itemType, totladesc, skillname, itemVo.id, quality, TipsType.item, pointDesc, reqLevelDesc, "");
                    break;
                }
        }
    }

    private void ShowUseItem()
    {
        // Colliders follow icon visibility, so a hidden cost icon cannot be clicked.
        BoxCollider col = btnItem.GetComponent<BoxCollider>();
        BoxCollider col2 = btnSoul.GetComponent<BoxCollider>();

        //icon 道具
        if (next_skillvo.item != 0)
        {
            // An item id of 0 means the next level needs no item.
            itemIcon.gameObject.SetActive(true);
            col.enabled = true;
            GameTools.JustShowItemIcon(itemIcon, next_skillvo.item);
            // Expects a child named num under the item icon.
            itemIcon.transform.Find("num").GetComponent<UILabel>().text = next_skillvo.item_num + "";
            ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(next_skillvo.item);
            reqItemName.text = itemVo.name;

        }
        else
        {
            itemIcon.gameObject.SetActive(false);
            col.enabled = false;
        }

        goldLabel.text = next_skillvo.gold + "";


        //icon 碎片
        if (next_skillvo.suipian_num > 0)
        {
            // The fragment section is the label's parent; it shows only when fragments are
            // required and uses the hero's frag_id icon.
            suipianLabel.transform.parent.gameObject.SetActive(true);
            col2.enabled = true;
            GameTools.ShowItemIcon(soulIcon, (int)heroVo.frag_id);
            GameTools.ShowItemQualityIcon(soulIconProperty, (int)heroVo.frag_id);
        }
        else
        {
            suipianLabel.transform.parent.gameObject.SetActive(false);
            col2.enabled = false;
        }


        // Repositions after the toggles, so hidden entries leave no gap.
        itemGrid.Reposition();
        suipianLabel.text = next_skillvo.suipian_num + "";
    }

    void ShowSkillInfo()
    {
        level.gameObject.SetActive(true);
        level.text = "Lv." + curSkillLevel;

        desc.gameObject.SetActive(true);
        cfg_skill_value vo;
        // Level-0 states preview the level-1 row: at level 0 cur_skillId is base*100, so +1 gives
        // the first level, and the label is forced to Lv.1.
        if (curState == CurState.isLock || curState == CurState.canRemoveLock_butNotRevmove)
        {
            vo = StaticDataPool.configSkillPoolV2._datapoolv2[cur_skillId + 1];
            level.text = "Lv.1";
        }
        else
        {
            vo = StaticDataPool.configSkillPoolV2._datapoolv2[cur_skillId];
        }

        // Config text stores line breaks as a backslash followed by n; they are turned into real
        // newlines here.
        desc.text = vo.skillDescription.Replace("\\n", "\n");


        //自定义限制的代码点
        string[] str_max_min = vo.arena_paramters.Split(':');
        // The index > 0 predicate drops the part before the first ':'. With at least two parts
        // left, the first two fill text 2049; for example "x:3:5" passes 3 and 5.
        var list_String = str_max_min.WhereArray((t, index) => { return index > 0; });
        if (list_String.Count > 1)
            range.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2049), list_String[0], list_String[1]);
        else
            range.text = "";


        // A cooldown of zero or less shows no cooldown text.
        if (vo.triggerCd <= 0)
            cd.text = "";
        else
            cd.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2050), vo.triggerCd.ToString());

        // Skills whose isActive is not 1 show the NoActiveType object.
        if (vo.isActive == 1)
        {
            type = skillType.Active;
            NoActiveType.SetActive(false);
        }
        else
        {
            type = skillType.NoActive;
            NoActiveType.SetActive(true);
        }
    }

    void ShowUnLockCondition()
    {
        // The level hint appears only when the card is locked by a too-low hero level; a lock
        // caused by materials or gold shows no hint.
        if (curState == CurState.isLock)
        {
            lock_level_show.gameObject.SetActive(true);

            if (soul.level < StaticDataPool.configSkillPoolV2._datapoolv2[next_skillId].soul_level_limit)
                lock_level_show.text = GameTools.GetErrCodeText(1049, new string[] { StaticDataPool.configSkillPoolV2._datapoolv2[next_skillId].soul_level_limit.ToString() });
            else
                lock_level_show.gameObject.SetActive(false);
        }
        else
        {
            lock_level_show.gameObject.SetActive(false);
        }

    }
    //这里无法用着色器来改变着色，使用着色器的话，会导致锁无法变灰
    public void TrunGrey(bool isGrey)
    {
        // GetComponentsInChildren without arguments skips inactive objects, so only active widgets
        // are tinted; labels keep their colors.
        var iconsLabelutrWidget = this.gameObject.GetComponentsInChildren<UIWidget>();
        foreach (var obj in iconsLabelutrWidget)
        {
            if ((obj is UILabel) == false)
            {
                // Grey is an opaque black tint; false restores white, which clears any earlier
                // tint.
                obj.color = isGrey?new Color(0, 0, 0, 1) : Color.white;
            }
        }
    }
    public void ShowLockSign(bool isLock)
    {
        lockSign.gameObject.SetActive(isLock);
    }

    void ShowUseBtnInfo(CurState curState)
    {
        // Expects a child named content that holds the button label.
        var btnTextLabel = update_or_unlock_btn.transform.Find("content").GetComponent<UILabel>();

        var btnBg = update_or_unlock_btn.GetComponent<UISprite>();
        // Both level-0 states use text 1050, the upgrade states 1051 and the maximum 1052; states
        // where a click does nothing or only shows a tip are tinted black.
        switch (curState)
        {
            case CurState.isLock:
                btnTextLabel.text = GameTools.GetErrCodeText(1050);
                btnBg.spriteName = "skillbtn2";
                update_or_unlock_btn.GetComponent<UIWidget>().color = new Color(0, 0, 0, 1);
                break;
            case CurState.canRemoveLock_butNotRevmove:
                btnTextLabel.text = GameTools.GetErrCodeText(1050);
                btnBg.spriteName = "skillbtn3";
                update_or_unlock_btn.GetComponent<UIWidget>().color = Color.white;
                break;
            case CurState.canUpdate:
                btnTextLabel.text = GameTools.GetErrCodeText(1051);
                btnBg.spriteName = "skillbtn3";
                update_or_unlock_btn.GetComponent<UIWidget>().color = Color.white;
                break;
            case CurState.canNotUpdate:
                btnTextLabel.text = GameTools.GetErrCodeText(1051);
                btnBg.spriteName = "skillbtn3";
                update_or_unlock_btn.GetComponent<UIWidget>().color = new Color(0, 0, 0, 1);
                break;
            case CurState.maxLevel:
                btnTextLabel.text = GameTools.GetErrCodeText(1052);
                btnBg.spriteName = "skillbtn2";
                update_or_unlock_btn.GetComponent<UIWidget>().color = new Color(0, 0, 0, 1);
                break;
        }
    }
}
