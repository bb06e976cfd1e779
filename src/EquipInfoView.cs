/*
 * Drives a hero's six-slot equipment panel: it shows the slots, the selected item's stats and suit
 * bonuses, lists candidate items for install or replace, and answers the strengthen, replace,
 * one-key strengthen, one-key install and one-key remove buttons. Slot clicks reach
 * ChoseCurEquipItem, which stores the chosen slot in heroModel.curSelectItemModel and rebuilds the
 * view through InitView. InitView then shows either the equipped item's details and suit grid or
 * the list of candidates for an empty slot. Button clicks go through BtnClick, which dispatches on
 * the clicked GameObject's name. One-key install filters and sorts the bag, groups items into
 * owned suits, picks one item db id per open slot type and sends them to the server. All state is
 * read from the HeroDetailModel, whose equipDetails array is indexed in parallel with the equips,
 * equipRuby and suit-part arrays.
 */
using SM.Model;
using SM.Process;
using SM.SceneMgr;
using SM.View;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Core.Config;
using Config.StaticData;
using com.torlebex.xxjn.proto;


public class EquipInfoView : MonoBehaviour {

    /// <summary>
    /// ShowRubyByEquip reads equipRuby[i] for heroModel.equipDetails[i], so this array must follow
    /// the same slot order and must not be longer than equipDetails.
    /// </summary>
    [HeaderAttribute("从1-6的有顺序的哦")]
    public GameObject[] equipRuby;

    /// <summary>
    /// Each of these buttons routes to BtnClick, which matches on the GameObject name rather than
    /// on the field, so the scene object names must equal the case labels there.
    /// </summary>
    public GameObject replaceBtn;
    public GameObject strengthBtn;
    public GameObject oneKeyStrengthBtn;
    public GameObject oneKeyInstallBtn;
    public GameObject oneKeyRemoveEquipBtn;
    public GameObject hideReplaceEquipViewBtn;
    //一键强化结果界面的关闭按钮
    public GameObject closeoneKeyStrenthenBtn;
    public UILabel cname;
    public UILabel ctype;
    public UILabel allEquipProLab;
    //一键强化结果中的属性Lab
    public UILabel oneKeyStrenthenProLab;

    /// <summary>
    /// Slot objects; index i is slot heroModel.equipDetails[i]. Each needs an mSoulEquipItem
    /// component and a child named "jiahao" carrying TweenAlpha and UI2DSprite; a "xuanzhong" child
    /// is optional.
    /// </summary>
    public GameObject[] equips;
    /// <summary>
    /// showSuitGrid feeds suitEquips[i] from a list with one entry per equipDetails slot, so this
    /// array must not be longer than that list.
    /// </summary>
    public GameObject[] suitEquips;
    /// <summary>
    /// Label i shows the suit bonus that needs i + 2 pieces.
    /// </summary>
    public UILabel[] suitProLabs;
    public BoxItemGrid equipGrid;
    public GameObject curEquipView;
    public GameObject installEquipView;
    public GameObject installEquipViewbg;
    public GameObject replaceEquipView;
    public GameObject costTipView;
    public GameObject resultTipsView;
    /// <summary>
    /// Label pool for the selected item's stats; showCurSelectEquipInfo can fill up to four of them
    /// (hp, atk, def, light_resist), so at least four are needed.
    /// </summary>
    public UILabel[] equipProps;
    public GameObject addProp;
    public UILabel _addProp;
    public UIGrid equipProGrid;
    public UIGrid allEquipProGrid;
    public UITable suitGrid;
    public UIGrid installGrid;
    public UIGrid replaceGrid;

    /// <summary>
    /// Passed as the third element of each candidate cell's model array in showCanInstallEquipView,
    /// so the cell can tell install from replace.
    /// </summary>
    public enum EquipOperateType
    {
        EquipInstall = 1,
        EquipReplace = 2
    }

    /// <summary>
    /// Looked up from the AppFacade model map on every access; the "as" cast yields null if the
    /// entry is not a HeroDetailModel.
    /// </summary>
    public HeroDetailModel heroModel {
        get {
            return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel;
        }
    }

    /// <summary>
    /// Rebuilt with GetComponent on every access, so each equipsBtn[i] in a loop creates a fresh
    /// list; its order is the order of equips.
    /// </summary>
    public List<mSoulEquipItem> equipsBtn {
        get {
            return equips.Select(t => t.GetComponent<mSoulEquipItem>()).ToList();
        }
    }
    /// <summary>
    /// Subscribes the first six slot buttons and the selection-change signal; OnDisable removes
    /// exactly the same handlers, so enabling the panel again does not stack duplicates. Requires
    /// at least six entries in equips.
    /// </summary>
    private void OnEnable() {
        for (int i = 0; i < 6; i++) {
            equipsBtn[i].chooseEquip += ChoseCurEquipItem;
        }
        heroModel.curSelectItemModelChangeSignal += OncurSelectItemModelChange;
    }

    /// <summary>
    /// Start runs once per component, so these click handlers are added only once even if the panel
    /// is enabled and disabled many times.
    /// </summary>
    void Start () {

        UIEventListener.Get(closeoneKeyStrenthenBtn).onClick += BtnClick;
        UIEventListener.Get(replaceBtn).onClick += BtnClick;
        UIEventListener.Get(strengthBtn).onClick += BtnClick;
        UIEventListener.Get(oneKeyStrengthBtn).onClick += BtnClick;
        UIEventListener.Get(oneKeyInstallBtn).onClick += BtnClick;
        UIEventListener.Get(oneKeyRemoveEquipBtn).onClick += BtnClick;
        UIEventListener.Get(hideReplaceEquipViewBtn).onClick += BtnClick;

    }


    private void InitAnimateJiaHao()
    {
        // Becomes true as soon as any one slot holds an item; the loop stops at the first such
        // slot.
        bool stateAnimate = false;
        for (int i = 0; i < equips.Length; i++)
        {
            if(heroModel.equipDetails[i].hasEquip)
            {
                stateAnimate = true;
                break;
            }
        }
        //判断有几个装备位可装备，有可装备区播放加号动画
        ShowOrHideAnimateJiaHao(stateAnimate);
    }


    /// <summary>
    /// For every slot, disables the "jiahao" tween and resets the sprite alpha, then enables the
    /// tween only if the flag is true and that slot itself is empty. Example: flag true, slot 0
    /// equipped, slot 1 empty gives slot 0 tween disabled and slot 1 tween enabled.
    /// </summary>
    private void ShowOrHideAnimateJiaHao(bool stateAnimate)
    {
        for (int i = 0; i < equips.Length; i++)
        {
            Transform trans = equips[i].transform;
            GameObject jaiHaoGameObj = trans.Find("jiahao").gameObject;
            TweenAlpha animAlpha = jaiHaoGameObj.GetComponent<TweenAlpha>();
            animAlpha.enabled = false;
            UI2DSprite ss1 = jaiHaoGameObj.GetComponent<UI2DSprite>();
            ss1.alpha = 255;
            UI2DSprite ss2 = jaiHaoGameObj.GetComponent<UI2DSprite>();
            ss2.alpha = 255;
            animAlpha.enabled = stateAnimate;
            // An equipped slot never keeps the tween enabled, whatever the flag.
            if (heroModel.equipDetails[i].hasEquip)
            {
                animAlpha.enabled = false;

            }
            if(stateAnimate)
                animAlpha.PlayForward();
        }
        
    }


    /// <summary>
    /// Must mirror OnEnable; if the handlers stayed on a disabled panel, slot clicks and selection
    /// changes would still run this view's code.
    /// </summary>
    public void OnDisable() {
        for (int i=0;i<6;i++) {
            equipsBtn[i].chooseEquip -= ChoseCurEquipItem;
        }
        heroModel.curSelectItemModelChangeSignal -= OncurSelectItemModelChange;
    }


    /// <summary>
    /// Dispatches on goObj.name; an unmatched name falls to default and does nothing.
    /// </summary>
    private void BtnClick(GameObject goObj) {
        switch (goObj.name) {
            case "strengthBtn": {
                // Refuses to strengthen once the selected item's level reaches
                // SystemDataContant.curEquipLevelLimit and shows tip 1045; otherwise opens the
                // upgrade panel and hands it the item db id in the open callback.
                if (heroModel.curSelectItemModel.item.level >= SystemDataContant.curEquipLevelLimit) {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1045));
                    return;
                }
                GameTools.OpenPanelID(PANEL_ID.MainScene_UpgradeEquipPanel, (panelUnit) => {
                    (panelUnit as MainScene_UpgradeEquipPanel).itemdbId = heroModel.curSelectItemModel.item.id;
                });
                break;
            }
            case "replaceBtn": {
                // Fills replaceGrid with candidates for the selected slot in replace mode;
                // showCanInstallEquipView opens replaceEquipView itself only when it finds at
                // least one candidate.
                showCanInstallEquipView(replaceGrid, EquipOperateType.EquipReplace);
                break;
            }
            // A sender named "fanghuiB" closes the replace view.
            case "fanghuiB": {
                replaceEquipView.SetActive(false);
                break;
            }
            // Checks whether any equipped slot can take one more level; for the first such slot it
            // can afford, it shows costTipView and stops there. If none can, the tip tells why:
            // 2096 when no slot is equipped, 2098 when every equipped slot is at a cap, and 2097
            // when some slot is below both caps but the materials or gold fall short.
            case "OneKeyStrengthBtn": {
                //判断是否有装备
                bool hasEquip = false;
                //判断是否全部装备可强化
                bool stateCanStrenth = true;
                foreach (mSoulEquipItemModel temp in heroModel.equipDetails) {
                    if (temp.hasEquip) {
                        hasEquip = true;
                        int itemLevel = temp.item.level;
                        // A slot is skipped when its level reaches either the value of config
                        // constant 16 or curEquipLevelLimit; only a slot below both caps clears
                        // stateCanStrenth.
                        CfgConstVo levelConst = StaticDataPool.configConstPool.GetCfgConstVo(16);
                        if (itemLevel >= levelConst.value) {
                            //若当前有装备等级达到强化上限，略过一键强化
                            continue;
                        }
                        if (itemLevel >= SystemDataContant.curEquipLevelLimit) {
                            //若当前有装备等级达到强化上限，略过一键强化
                            continue;
                        }
                        //此时可以向服务器发送强化消息
                        stateCanStrenth = false;
                        ConfigItemVo CITemp = StaticDataPool.configItemPool.GetConfigItemVo(temp.item.itemId);
                        // The cost row is looked up for the next level, itemLevel + 1, keyed by
                        // the item's configured quality and type.
                        CfgEquipStrenthVo strenth = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo(CITemp.quality, CITemp.type, itemLevel + 1);
                        com.torlebex.xxjn.proto.CacheItem stuff = Singleton<PackageModel>.Instance.GetItemByItemId(strenth.costId);
                        //判断强化石是否足矣
                        bool stateStrenthStone = false;
                        // A positive costnum2 means a second stone is also needed; its item id
                        // comes from intensify_cons. If intensify_cons is 0, stateStrenthStone
                        // stays false and the slot counts as unaffordable.
                        if (strenth.costnum2 > 0) {
                            ConfigItemVo equipItemConfig = StaticDataPool.configItemPool.GetConfigItemVo(temp.item.itemId);
                            int subStrenthStoneType = equipItemConfig.intensify_cons;
                            if (subStrenthStoneType != 0) {
                                com.torlebex.xxjn.proto.CacheItem subStrenthStone = Singleton<PackageModel>.Instance.GetItemByItemId(subStrenthStoneType);
                                // A missing bag stack counts as zero stones.
                                int subStrenthStoneCount = subStrenthStone == null ? 0 : subStrenthStone.num;
                                if (strenth.costnum2 <= subStrenthStoneCount) {
                                    //装备强化石充足
                                    stateStrenthStone = true;
                                }
                            }
                        }else {
                            //装备强化石充足
                            stateStrenthStone = true;
                        }

                        int stuffCount = stuff == null ? 0 : stuff.num;
                        // All three must hold: enough of the main material (costNum), gold at
                        // least singleCost, and the second stone check. Example: costNum 3 with 5
                        // in the bag, singleCost 1000 with 800 gold, gives false, and the loop
                        // moves on to the next slot.
                        if (stuffCount >= strenth.costNum && Singleton<DataPool>.Instance.roleInfo.gold >= strenth.singleCost && stateStrenthStone) {
                            costTipView.SetActive(true);
                            return;
                        }
                    }
                }
                //满级或材料不足执行
                if (hasEquip) {
                    if (stateCanStrenth)
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2098));
                    else
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2097));
                } else {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2096));
                }

                break;
            }

            // Finds the first empty slot; if it has bag candidates (hasBack), it builds the whole
            // install list for the hero and sends one packet, then returns. Tip 2099 follows when
            // every slot is already equipped; tip 2100 follows when empty slots exist but none has
            // candidates, or when the built list is empty.
            case "OneKeyInstallBtn": {

                bool stateAllHasEquip = true;
                foreach (mSoulEquipItemModel temp in heroModel.equipDetails) {
                    if (!temp.hasEquip) {
                        stateAllHasEquip = false;
                        if (temp.hasBack) {
                            List<long> listEquipDbId = GetListEquipDbIdByOneKeyInstall(heroModel.soul.id);

                            if (listEquipDbId.Count <= 0) {
                                //防止数组出错
                                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2100));
                                return;
                            } else {
                                Core.GGameMsgProcess.GetInstance().SendOneKeyEquipPacket(heroModel.soul.id, listEquipDbId);
                            }
                            return;
                        }
                    }
                }

                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(stateAllHasEquip ? 2099 : 2100));
                break;
            }

            // Sends a single remove-all packet as soon as one equipped slot is found; with nothing
            // equipped it ends silently.
            case "OneKeyRemoveBtn": {

                foreach (mSoulEquipItemModel temp in heroModel.equipDetails) {
                    if (temp.hasEquip) {
                        Core.GGameMsgProcess.GetInstance().SendOneKeyRemovePacket(heroModel.soul.id);
                        return;
                    }
                }
                break;
            }
            // Closes the one-key strengthen result panel opened by showOneKeyStrenthenResult.
            case "closeoneKeyStrenthenBtn": {
                resultTipsView.SetActive(false);
                break;
            }
            default:

                break;
        }
    }


    #region 工具函数
    /// <summary>
    /// 返回 listEquipDbId( 装备DBid 用于一键安装 )
    /// </summary>
    private List<long> GetListEquipDbIdByOneKeyInstall(long soulDbId) {
        //返回值
        List<long> listEquipDbId = new List<long>();

        // The hero's level, read from the DataPool cache, is the gate used by
        // RemoveMyEquipCacheItemByCondition.
        CacheSoul mSoulEquipItem = DataPool.Instance.herosDic[soulDbId];
        int mSoulEquipItemLevel = mSoulEquipItem.level;

        //我的背包装备
        List<CacheItem> listMyEquipCacheItem = PackageModel.Instance.groupByTablType(BagTabType.equip);
        // Sorts by itemId descending and then by level descending, so among copies of the same
        // item the highest level comes first; GetCacheItemFromMyEquipBySuitEquip takes the first
        // match and so picks that copy.
        listMyEquipCacheItem.Sort(SortMyEquip);
        //筛选我的装备（删除不满足条件）
        listMyEquipCacheItem = RemoveMyEquipCacheItemByCondition(listMyEquipCacheItem, mSoulEquipItemLevel, soulDbId);
        //我的背包中的成套装备
        List<List<CacheItem>> listMySuitEquipCacheItem = new List<List<CacheItem>>();
        //系统中的成套属性装备
        List<Cfg_Suit_Equip> listCfgSuitEquip = StaticDataPool.configSuitEquipPool._datapool;
        // List.Sort works in place, so the config pool's own list stays in descending-id order for
        // every other reader after this call.
        listCfgSuitEquip.Sort(SortSuitEquipVo);
        for (int i = 0; i < listCfgSuitEquip.Count; i++) {
            Cfg_Suit_Equip cfgSuitEquipTemp = listCfgSuitEquip[i];
            //当前的一套cacheitem
            List<CacheItem> tempCacheItems = GetOneSuitEquipCacheItem(cfgSuitEquipTemp, listMyEquipCacheItem);
            // Only suits with at least two owned, eligible pieces are kept as candidates.
            if (tempCacheItems.Count > 1) {
                listMySuitEquipCacheItem.Add(tempCacheItems);
            }
        }


        // After sorting, index 0 is the best suit: the highest quality of its first piece, then
        // the most pieces, then the largest itemId % 1000.
        listMySuitEquipCacheItem.Sort(SortMySuitEquip);
        // The bag is re-sorted by quality and then level, both descending, so the fill steps take
        // the strongest item for each open type.
        listMyEquipCacheItem.Sort(SortMuEquipSurPlus);

        // Suit-first selection when any suit qualifies; otherwise plain best-per-type selection.
        if (listMySuitEquipCacheItem.Count > 0) {
            listEquipDbId = MySuitEquipNoEmpty(listMySuitEquipCacheItem, listMyEquipCacheItem);
        } else {
            //无成套装备执行
            listEquipDbId = MySuitEquipEmpty(listMyEquipCacheItem);
        }

        return listEquipDbId;



    }

    private List<long> MySuitEquipNoEmpty(List<List<CacheItem>> listMySuitEquipCacheItem, List<CacheItem> listMyEquipCacheItem) {
        // Takes every piece of the top suit, then fills the remaining slot types 1–6 from other
        // suits and finally from the bag. Example: the top suit gives types 1, 2, 3, leaving
        // {4,5,6}; a next suit with owned types 3, 4, 5 contributes 4 and 5, leaving {6}; the bag
        // fill then takes the first type-6 item in quality/level order.
        List<long> listEquipDbId = new List<long>();

        //取品级最高 数量最多 类型最大的那一套加入
        List<CacheItem> tempCacheItems = new List<CacheItem>();
        tempCacheItems = listMySuitEquipCacheItem[0];


        for (int i = 0; i < listMySuitEquipCacheItem[0].Count; i++) {
            listEquipDbId.Add(listMySuitEquipCacheItem[0][i].id);
        }
        // Extra filling happens only while fewer ids than maxSoulEquipNum were chosen.
        if (listEquipDbId.Count < SystemDataContant.maxSoulEquipNum) {
            //装备位还有其他空缺，从背包里面选装备填上
            int[] typeArr = { 1, 2, 3, 4, 5, 6 };
            List<int> listType = typeArr.ToList<int>();
            //移除已装备的装备部位类型
            for (int i = 0; i < tempCacheItems.Count; i++) {
                ConfigItemVo ci = StaticDataPool.configItemPool.GetConfigItemVo(tempCacheItems[i].itemId);
                if (listType.Contains(ci.type))
                    CollectionHelper.Remove(listType, ci.type);
            }

            //遍历成套的所有件
            for (int i = 0; i < listMySuitEquipCacheItem.Count; i++) {
                //筛选成套中的多余件装备
                List<CacheItem> listSuitEquipCacheItemOnly = new List<CacheItem>();
                //遍历成套中的一件
                for (int j = 0; j < listMySuitEquipCacheItem[i].Count; j++) {
                    ConfigItemVo ci = StaticDataPool.configItemPool.GetConfigItemVo(listMySuitEquipCacheItem[i][j].itemId);
                    // Keeps only the pieces whose type is still open; index 0 comes through with
                    // no open types, because its types were removed above.
                    if (listType.Contains(ci.type)) {
                        listSuitEquipCacheItemOnly.Add(listMySuitEquipCacheItem[i][j]);
                    }
                }

                // A suit contributes only when at least two of its pieces still fit open types; a
                // single match is left for the bag fill.
                if (listSuitEquipCacheItemOnly.Count > 1) {
                    //遍历成套中的多余一件
                    for (int j = 0; j < listSuitEquipCacheItemOnly.Count; j++) {
                        listEquipDbId.Add(listSuitEquipCacheItemOnly[j].id);
                        ConfigItemVo ci = StaticDataPool.configItemPool.GetConfigItemVo(listSuitEquipCacheItemOnly[j].itemId);
                        CollectionHelper.Remove(listType, ci.type);
                    }
                    //若listType已经为空判断结束
                    if (listType.Count <= 0) {
                        break;
                    }
                }
            }

            // The bag list can still contain the suit pieces chosen above, but their types are
            // already gone from listType, so they are not matched again.
            if (listType.Count > 0) {
                //若依旧有类型剩余，背包中选取合适的类型
                for (int i = 0; i < listMyEquipCacheItem.Count; i++) {
                    ConfigItemVo ci = StaticDataPool.configItemPool.GetConfigItemVo(listMyEquipCacheItem[i].itemId);
                    if (listType.Contains(ci.type)) {
                        listEquipDbId.Add(listMyEquipCacheItem[i].id);
                        CollectionHelper.Remove(listType, ci.type);
                    }
                    //若listType已经为空判断结束
                    if (listType.Count <= 0) {
                        break;
                    }
                }
            }

        }


        return listEquipDbId;

    }



    //无成套装备执行
    private List<long> MySuitEquipEmpty(List<CacheItem> listMyEquipCacheItem) {
        List<long> listEquipDbId = new List<long>();

        // Greedy pick: walking the quality/level-sorted bag, the first item of each still-open
        // type 1–6 is taken, so each type gets at most one item. The walk stops once all six types
        // are filled.
        int[] typeArr = { 1, 2, 3, 4, 5, 6 };
        List<int> listType = typeArr.ToList<int>();
        //遍历背包

        for (int i = 0; i < listMyEquipCacheItem.Count; i++) {
            ConfigItemVo ci = StaticDataPool.configItemPool.GetConfigItemVo(listMyEquipCacheItem[i].itemId);
            if (listType.Contains(ci.type)) {
                listEquipDbId.Add(listMyEquipCacheItem[i].id);
                CollectionHelper.Remove(listType, ci.type);
            }
            //若listType已经为空判断结束
            if (listType.Count <= 0) {
                break;
            }
        }
        return listEquipDbId;
    }










    /// <summary>
    /// //筛选listMyEquipCacheItem（删除不满足条件）
    /// </summary>
    /// <param name="listMyEquipCacheItemTemp"></param>
    /// <param name="soulLevel"></param>
    /// <returns></returns>
    private List<CacheItem> RemoveMyEquipCacheItemByCondition(List<CacheItem> listMyEquipCacheItemTemp, int soulLevel, long soulDbId) {
        // Alias, not a copy: removals change the list the caller passed in, which
        // GetListEquipDbIdByOneKeyInstall then reassigns to itself.
        List<CacheItem> listMyEquipCacheItem = listMyEquipCacheItemTemp;
        //筛选listMyEquipCacheItem（删除不满足条件）
        for (int i = listMyEquipCacheItem.Count - 1; i >= 0; i--) {
            // Walks backward, so removing an entry does not shift the entries still to be visited.
            ConfigItemVo CITemp = StaticDataPool.configItemPool.GetConfigItemVo(listMyEquipCacheItem[i].itemId);
            // Drops an item when the hero's level is below the item's value1, or when ownerId is
            // non-zero and belongs to a different hero. Items with ownerId 0, or owned by this
            // hero, stay.
            if (soulLevel < CITemp.value1 || (listMyEquipCacheItem[i].ownerId != 0 && listMyEquipCacheItem[i].ownerId != soulDbId)) {
                CollectionHelper.Remove(listMyEquipCacheItem, listMyEquipCacheItem[i]);
            }
        }

        return listMyEquipCacheItem;

    }

    /// <summary>
    /// 遍历配表过程中，获取当前一套的套装
    /// </summary>
    /// <param name="cfgSuitEquipTemp"></param>
    /// <param name="listMyEquipCacheItem"></param>
    /// <returns></returns>
    private List<CacheItem> GetOneSuitEquipCacheItem(Cfg_Suit_Equip cfgSuitEquipTemp, List<CacheItem> listMyEquipCacheItem) {
        // Looks up one owned item for each of the suit's six part ids; parts not in the bag are
        // skipped, so the result holds 0–6 items in part order.
        List<CacheItem> tempCacheItems = new List<CacheItem>();
        CacheItem cacheItemTemp1 = GetCacheItemFromMyEquipBySuitEquip((int)cfgSuitEquipTemp.part1Id, listMyEquipCacheItem);
        CacheItem cacheItemTemp2 = GetCacheItemFromMyEquipBySuitEquip((int)cfgSuitEquipTemp.part2Id, listMyEquipCacheItem);
        CacheItem cacheItemTemp3 = GetCacheItemFromMyEquipBySuitEquip((int)cfgSuitEquipTemp.part3Id, listMyEquipCacheItem);
        CacheItem cacheItemTemp4 = GetCacheItemFromMyEquipBySuitEquip((int)cfgSuitEquipTemp.part4Id, listMyEquipCacheItem);
        CacheItem cacheItemTemp5 = GetCacheItemFromMyEquipBySuitEquip((int)cfgSuitEquipTemp.part5Id, listMyEquipCacheItem);
        CacheItem cacheItemTemp6 = GetCacheItemFromMyEquipBySuitEquip((int)cfgSuitEquipTemp.part6Id, listMyEquipCacheItem);

        if (cacheItemTemp1 != null)
            tempCacheItems.Add(cacheItemTemp1);

        if (cacheItemTemp2 != null)
            tempCacheItems.Add(cacheItemTemp2);

        if (cacheItemTemp3 != null)
            tempCacheItems.Add(cacheItemTemp3);

        if (cacheItemTemp4 != null)
            tempCacheItems.Add(cacheItemTemp4);

        if (cacheItemTemp5 != null)
            tempCacheItems.Add(cacheItemTemp5);

        if (cacheItemTemp6 != null)
            tempCacheItems.Add(cacheItemTemp6);

        return tempCacheItems;


    }
    /// <summary>
    /// Linear scan returning the first item with a matching itemId, or null; which copy wins
    /// depends on the SortMyEquip order of the list.
    /// </summary>
    private CacheItem GetCacheItemFromMyEquipBySuitEquip(int itemId, List<CacheItem> listMyEquipCacheItem) {
        for (int i = 0; i < listMyEquipCacheItem.Count; i++) {
            if (listMyEquipCacheItem[i].itemId == itemId) {
                return listMyEquipCacheItem[i];
            }
        }
        return null;
    }



    /// <summary>
    /// Comparator for suit groups: a return of 1 puts L after R, so every key sorts descending.
    /// Quality and itemId come from each group's first piece only. Example: qualities equal, counts
    /// 3 vs 2, gives -1 and L sorts first.
    /// </summary>
    private int SortMySuitEquip(List<CacheItem> listCacheItemL, List<CacheItem> listCacheItemR) {
        ConfigItemVo c1 = StaticDataPool.configItemPool.GetConfigItemVo(listCacheItemL[0].itemId);
        ConfigItemVo c2 = StaticDataPool.configItemPool.GetConfigItemVo(listCacheItemR[0].itemId);
        if (c1.quality < c2.quality) {
            return 1;
        } else if (c1.quality == c2.quality) {
            if (listCacheItemL.Count < listCacheItemR.Count) {
                return 1;
            } else if (listCacheItemL.Count == listCacheItemR.Count) {
                // The last three digits of the first piece's itemId are compared as the final
                // tie-break.
                int itemIdL = listCacheItemL[0].itemId % 1000;
                int itemIdR = listCacheItemR[0].itemId % 1000;
                if (itemIdL < itemIdR) {
                    return 1;
                } else if (itemIdL == itemIdR) {
                    return 0;
                } else {
                    return -1;
                }
            } else {
                return -1;
            }
        } else {
            return -1;
        }
    }

    /// <summary>
    /// Orders single bag items by configured quality and then item level, both descending; ties
    /// return 0.
    /// </summary>
    private int SortMuEquipSurPlus(CacheItem cL, CacheItem cR) {
        ConfigItemVo c1 = StaticDataPool.configItemPool.GetConfigItemVo(cL.itemId);
        ConfigItemVo c2 = StaticDataPool.configItemPool.GetConfigItemVo(cR.itemId);

        if (c1.quality < c2.quality) {
            return 1;
        } else if (c1.quality == c2.quality) {
            if (cL.level < cR.level) {
                return 1;
            } else if (cL.level == cR.level) {
                return 0;
            } else {
                return -1;
            }
        } else {
            return -1;
        }
    }



    /// <summary>
    /// Orders by itemId and then level, both descending; equal id and level compare as equal.
    /// </summary>
    private int SortMyEquip(CacheItem cL, CacheItem cR) {
        if (cL.itemId < cR.itemId) {
            return 1;
        } else if (cL.itemId == cR.itemId) {
            if (cL.level < cR.level) {
                return 1;
            } else if (cL.level == cR.level) {
                return 0;
            } else {
                return -1;
            }
        } else {
            return -1;
        }
    }

    /// <summary>
    /// Orders suit config rows by id, descending.
    /// </summary>
    private int SortSuitEquipVo(Cfg_Suit_Equip sL, Cfg_Suit_Equip sR) {
        if (sL.id < sR.id) {
            return 1;
        } else if (sL.id == sR.id) {
            return 0;
        } else {
            return -1;
        }

    }
    #endregion

    public void InitView()
    {
        InitAnimateJiaHao();
        // Hides the install panel first; it is shown again below only when the selected slot is
        // empty and has candidates.
        installEquipView.SetActive(false);
        installEquipViewbg.SetActive(false);

        // The coroutine is started on GameMain, so it keeps running even if this component is
        // disabled before it finishes.
        GameMain.Instance.StartCoroutine(showAllEquipProp());
        // With no selected slot the method returns here, so ShowRubyByEquip is not run on this
        // path.
        if (heroModel.curSelectItemModel == null)
        {
            return;
        }
        else {
            if (heroModel.curSelectItemModel.hasEquip)
            {
                if (!curEquipView.activeSelf)
                    curEquipView.SetActive(true);
                // showCurSelectEquipInfo reads curSelectItemModel.item, so it is reached only when
                // the slot reports hasEquip.
                showCurSelectEquipInfo();
                UILiHuiManager.Instance.RemoveCurShowUnit();

            }
            else
            {
                curEquipView.SetActive(false);
                if (heroModel.curSelectItemModel.hasBack)
                {
                    installEquipView.SetActive(true);
                    installEquipViewbg.SetActive(true);
                    // An empty slot with bag candidates shows them in install mode; an empty slot
                    // without candidates shows neither panel.
                    showCanInstallEquipView(installGrid, EquipOperateType.EquipInstall);
                    UILiHuiManager.Instance.RemoveCurShowUnit();
                    curEquipView.SetActive(false);
                }
            }
        }
        ShowRubyByEquip();

    }

    #region 星星

    /// <summary>
    /// Per slot, the marker is shown when the slot has candidates (hasBack) and one of them is
    /// unowned (ownerId 0). If the slot holds no item, any unowned candidate counts; otherwise the
    /// candidate must have a strictly higher quality than the slot's item.
    /// </summary>
    private void ShowRubyByEquip()
    {
        for (int i = 0; i < equipRuby.Length; i++)
        {
            bool canShowRuby = false;
            mSoulEquipItemModel t = heroModel.equipDetails[i];
            if (t.hasBack)
            {
                if (t.item == null && t.curBackItems.Count > 0)
                {
                    for (int j = 0; j < t.curBackItems.Count; j++)
                    {
                        // The loop has no break, but the result is the same once one unowned
                        // candidate sets the flag.
                        if (t.curBackItems[j].item.ownerId == 0)
                        {
                            canShowRuby = true;
                        }
                    }
                }
                else
                {
                    int itemId = t.item.itemId;
                    ConfigItemVo configItem = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
                    for (int i2 = 0; i2 < t.curBackItems.Count; i2++)
                    {
                        ConfigItemVo backConfigItem = StaticDataPool.configItemPool.GetConfigItemVo(t.curBackItems[i2].item.itemId);
                        if (t.curBackItems[i2].item.ownerId == 0 && backConfigItem.quality > configItem.quality)
                        {
                            canShowRuby = true;
                            break;
                        }
                    }
                }
            }

            equipRuby[i].SetActive(canShowRuby);
        }

    }
    #endregion

    #region 所有属性显示



    public IEnumerator showAllEquipProp()
    {
        // Builds the text lines from the hero's total equipment attribute array before the old
        // rows are removed.
        List<string> allEquipPro = GameTools.getEquipProString(Singleton<DataPool>.Instance.getHeroEquipExternAttribute(heroModel.soul.id));

        foreach (Transform itemgfdg in allEquipProGrid.transform)
        {
            // Destroy is deferred to the end of the frame, so the wait below lets the old rows
            // disappear before the grid is rebuilt and repositioned.
            Destroy(itemgfdg.gameObject);
        }
        yield return new WaitForEndOfFrame();

        for (int i = 0; i < allEquipPro.Count; i++)
        {

            // Each line is a clone of the allEquipProLab template, added under the grid and
            // activated.
            GameObject strenthEffectsClone = NGUITools.AddChild(allEquipProGrid.gameObject, allEquipProLab.gameObject);
            strenthEffectsClone.GetComponent<UILabel>().text = allEquipPro[i];
            strenthEffectsClone.SetActive(true);
        }
        allEquipProGrid.Reposition();
        allEquipProGrid.repositionNow = true;

    }
    #endregion

    /// <summary>
    /// Re-binds the six slot buttons to their current models, marks the selected slot on its model,
    /// hides every "xuanzhong" marker (-1 matches no index), and then rebuilds the view.
    /// </summary>
    public void FreshEquipsInfo() {
        for (int i = 0; i < 6; i++) {
            equipsBtn[i].InitModel(new object[] { heroModel.equipDetails[i] });
        }
        OncurSelectItemModelChange(null, heroModel.curSelectItemModel);
        ChoseEquipSprite(-1);
        InitView();
    }

    /// <summary>
    /// Moves the isSelect flag from the old slot to the new one. First() throws if no button holds
    /// the given model, so any non-null argument must be one of the six slot models.
    /// </summary>
    public void OncurSelectItemModelChange(mSoulEquipItemModel old, mSoulEquipItemModel newValue) {
        if (old != null) {
            equipsBtn.Where(t => t.model == old).First().equipModel.isSelect = false;
        }
        if (newValue != null) {
            equipsBtn.Where(t => t.model == newValue).First().equipModel.isSelect = true;
        }
    }

    /// <summary>
    /// Shows the "xuanzhong" child only on the button at index pos; slots without that child are
    /// skipped.
    /// </summary>
    private void ChoseEquipSprite(int pos) {
        for (int i = 0; i < equipsBtn.Count; i++) {
            Transform trans = equipsBtn[i].transform;
            Transform chose = trans.Find("xuanzhong");
            if (chose) {
                chose.gameObject.SetActive(i == pos);
            }
        }
    }


    /// <summary>
    /// pos is a slot index into equipDetails. The marker is set before the model so that InitView
    /// and the two checks afterwards all read the newly selected slot.
    /// </summary>
    public void ChoseCurEquipItem(int pos) {
        ChoseEquipSprite(pos);
        heroModel.curSelectItemModel = heroModel.equipDetails[pos];
        InitView();
        ShowAnimForStrengthBtn(heroModel.curSelectItemModel);
        ShowAnimForReplaceBtn(heroModel.curSelectItemModel);

    }

    //点击更换装备按钮显示
    private void ShowAnimForReplaceBtn(mSoulEquipItemModel mSoulEquipItemModel) {
        // Runs only for an equipped slot with candidates, and looks for an unowned candidate of
        // strictly higher quality than the equipped item.
        if (mSoulEquipItemModel != null && mSoulEquipItemModel.item != null && mSoulEquipItemModel.hasBack) {
            bool hasAnimReplacebtn = false;
            //判断回收界面是否有高于当前品质装备
            int itemId = mSoulEquipItemModel.item.itemId;
            ConfigItemVo configItem = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
            for (int i = 0; i < mSoulEquipItemModel.curBackItems.Count; i++) {
                ConfigItemVo backConfigItem = StaticDataPool.configItemPool.GetConfigItemVo(mSoulEquipItemModel.curBackItems[i].item.itemId);
                if (mSoulEquipItemModel.curBackItems[i].item.ownerId == 0 && backConfigItem.quality > configItem.quality) {
                    //播放替换UI动画
                    hasAnimReplacebtn = true;
                    break;
                }
            }

        }
    }

    /// <summary>
    /// Mirrors the one-key strengthen checks for the selected slot alone: it returns early when
    /// nothing is equipped, when the level limit is reached, when the next level's material stack
    /// is missing or short, or when gold is below singleCost.
    /// </summary>
    private void ShowAnimForStrengthBtn(mSoulEquipItemModel mSoulEquipItemModel) {
        if (mSoulEquipItemModel == null || mSoulEquipItemModel.item == null) {
            return;
        } else {
            if (mSoulEquipItemModel.item.level >= SystemDataContant.curEquipLevelLimit) {
                return;
            }


            int singleCost = 0;
            int Count = 0;
            ConfigItemVo CITemp = StaticDataPool.configItemPool.GetConfigItemVo(mSoulEquipItemModel.item.itemId);
            CfgEquipStrenthVo strenth = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo(CITemp.quality, CITemp.type, mSoulEquipItemModel.item.level + 1);
            singleCost += strenth.singleCost;
            Count += strenth.costNum;
            com.torlebex.xxjn.proto.CacheItem stuff = Singleton<PackageModel>.Instance.GetItemByItemId(strenth.costId);
            if (stuff == null || Count > stuff.num) {
                return;
            }

            if (Singleton<DataPool>.Instance.roleInfo.gold < singleCost) {
                return;
            }

        }
    }




    private void showCurSelectEquipInfo()
    {

        // The replace button appears only when the slot has bag candidates.
        if (heroModel.curSelectItemModel.hasBack)
            replaceBtn.SetActive(true);
        else
            replaceBtn.SetActive(false);
        ConfigItemVo curConfigItemVo = StaticDataPool.configItemPool.GetConfigItemVo(heroModel.curSelectItemModel.item.itemId);
        cname.text = curConfigItemVo.name;
        ctype.text = Singleton<DataPool>.Instance.getTypeName((ItemType)curConfigItemVo.type);
        string proStr = "";
        // Each comma-separated entry of value2 is passed to Int32.Parse, which throws on any entry
        // that is not an integer.
        string[] proStrs = curConfigItemVo.value2.Split(',');
        foreach (string temp in proStrs)
        {
            proStr = FixTool.GetArrStringToString(new string[] {proStr, Singleton<DataPool>.Instance.getBingZhongName(Int32.Parse(temp)), "," });
        }
        // The item cell shows the item with num set to its level; the "Level" child is shown only
        // for level above 0.
        equipGrid.InitModel(new object[] { BoxRewardType.item, new ItemDrop() {
                type = 0, itemId = heroModel.curSelectItemModel.item.itemId, num = heroModel.curSelectItemModel.item.level
        } });
        equipGrid.transform.Find("Level").gameObject.SetActive(heroModel.curSelectItemModel.item.level > 0);
        equipGrid.transform.Find("Level").GetComponent<UILabel>().text = heroModel.curSelectItemModel.item.level.ToString();
        List<string> allEquipPro = new List<string>();
        // Each stat line appears only when the base value is positive, and a strengthen bonus of
        // level × per-level growth is added when level is above 0. Example: hp 100, hp_up_lv 20,
        // level 3 fills text 2078 with "100" and "+60".
        if (curConfigItemVo.hp > 0)
        {
            if (heroModel.curSelectItemModel.item.level > 0)
                allEquipPro.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078), new string[] { curConfigItemVo.hp.ToString(),FixTool.GetArrStringToString(new string[] {
                                        "+", (heroModel.curSelectItemModel.item.level * curConfigItemVo.hp_up_lv).ToString()
                                                            })
                }));
            else
                allEquipPro.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078), new string[] { curConfigItemVo.hp.ToString(), "" }));
        }


        if (curConfigItemVo.atk > 0)
        {
            if (heroModel.curSelectItemModel.item.level > 0)
                allEquipPro.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079), new string[] { curConfigItemVo.atk.ToString(),FixTool.GetArrStringToString(new string[] {
                                        "+", (heroModel.curSelectItemModel.item.level * curConfigItemVo.atk_up_lv).ToString()
                                                            })
                }));
            else
                allEquipPro.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079), new string[] { curConfigItemVo.atk.ToString(), "" }));
        }

        if (curConfigItemVo.def > 0)
        {
            if (heroModel.curSelectItemModel.item.level > 0)
                allEquipPro.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080), new string[] { curConfigItemVo.def.ToString(),FixTool.GetArrStringToString(new string[] {
                                        "+", (heroModel.curSelectItemModel.item.level * curConfigItemVo.def_up_lv).ToString()
                                                            })
                }));
            else
                allEquipPro.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080), new string[] { curConfigItemVo.def.ToString(), "" }));
        }

        if (curConfigItemVo.light_resist > 0)
        {
            if (heroModel.curSelectItemModel.item.level > 0)
                allEquipPro.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), new string[] { curConfigItemVo.light_resist.ToString(), FixTool.GetArrStringToString(new string[] {
                                        "+", (heroModel.curSelectItemModel.item.level * curConfigItemVo.light_resist_up_lv).ToString()
                                                            })
                }));
            else
                allEquipPro.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), new string[] { curConfigItemVo.light_resist.ToString(), "" }));
        }
        // Hides every stat label and then reveals only the first allEquipPro.Count of them, so
        // labels from a previous item do not linger.
        for (int i = 0; i < equipProps.Length; i++)
        {
            equipProps[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < allEquipPro.Count; i++)
        {
            equipProps[i].text = allEquipPro[i];
            equipProps[i].gameObject.SetActive(true);
        }
        equipProGrid.Reposition();
        equipProGrid.repositionNow = true;

        // The skill description row appears only when the item has a non-zero skill_id; that id
        // must be a key in the skill table.
        addProp.gameObject.SetActive(curConfigItemVo.skill_id != 0);
        if (curConfigItemVo.skill_id != 0) {
            cfg_skill_value skillInfo = StaticDataPool.configSkillPoolV2._datapoolv2[curConfigItemVo.skill_id];
            _addProp.text = skillInfo.skillDescription;
        }
        // The suit grid is rebuilt each time, for the suit of the currently selected item.
        showSuitGrid();
    }

    private void showSuitGrid()
    {
        int haveEquipNum = 0;
        // The suit is found from the selected item's id; part i of that suit is compared with slot
        // i, so the slot order must match the part order.
        Cfg_Suit_Equip suit = StaticDataPool.configSuitEquipPool.GetStateDataVoById(heroModel.curSelectItemModel.item.itemId);
        List<ConfigItemVo> equips = new List<ConfigItemVo>();
        ArrayList array = new ArrayList();
        equips.Add(StaticDataPool.configItemPool.GetConfigItemVo((int)suit.part1Id));
        equips.Add(StaticDataPool.configItemPool.GetConfigItemVo((int)suit.part2Id));
        equips.Add(StaticDataPool.configItemPool.GetConfigItemVo((int)suit.part3Id));
        equips.Add(StaticDataPool.configItemPool.GetConfigItemVo((int)suit.part4Id));
        equips.Add(StaticDataPool.configItemPool.GetConfigItemVo((int)suit.part5Id));
        equips.Add(StaticDataPool.configItemPool.GetConfigItemVo((int)suit.part6Id));
        for (int i = 0; i < heroModel.equipDetails.Length; i++)
        {
            if (heroModel.equipDetails[i].hasEquip)
            {
                // A slot counts toward the suit only when it holds exactly the part configured for
                // its own position. Example: slots 0 and 2 match gives haveEquipNum 2, and only
                // the two-piece tier lights up.
                if (heroModel.equipDetails[i].item.itemId == equips[i].id)
                {
                    haveEquipNum++;
                    array.Add(new object[] { equips[i], true});
                }
                else
                    array.Add(new object[] { equips[i], false });
            }
            else
            {
                array.Add(new object[] { equips[i], false });
            }
        }
        for (int i = 0; i < suitEquips.Length; i++)
        {
            suitEquips[i].GetComponent<mSelectPartEquipSelectListCell>().InitModel(array[i]);
        }
        for (int i = 0; i < suitProLabs.Length; i++)
        {
            // Label i describes the tier that needs i + 2 pieces.
            int needEquipNum = i + 2;
            Cfg_Suit_Equip_Pro pro = StaticDataPool.configSuitEquipProPool.GetStateDataVoById((int)suit.id, needEquipNum);
            List<string> suitAttributePro = new List<string>();
            // Tiers above two show only the increase over the tier below, so each line lists just
            // what that tier adds. Example: hp 100 at two pieces and 250 at three makes the
            // three-piece label show 150.
            if (needEquipNum > 2)
            {
                Cfg_Suit_Equip_Pro pro2 = StaticDataPool.configSuitEquipProPool.GetStateDataVoById((int)suit.id, needEquipNum - 1);
                float[] attributeDiffer = {
                  pro.hp - pro2.hp,
                    pro.atk - pro2.atk,
                    pro.def-pro2.def,
                    pro.light_resist-pro2.light_resist,
                          (pro.crit-pro2.crit)* SystemDataContant.critCoefficient,
                          (pro.dodge-pro2.dodge)* SystemDataContant.dodgeCoefficient,
                          (pro.fire_range-pro2.fire_range)* SystemDataContant.fireRangeCoefficient,
                          (pro.move_speed-pro2.move_speed)* SystemDataContant.moveSpeedCoefficient,
                        ( pro.atk_speed-pro2.atk_speed )* SystemDataContant.atkSpeedCoefficient,
                          (pro.crit_multi-pro2.crit_multi)  * SystemDataContant.critMultiCoefficient
                };
                suitAttributePro = GameTools.getEquipProString(attributeDiffer);

            }
            else
            {
                float[] attributePro = {
                                       pro.hp,
                                        pro.atk,
                                        pro.def,
                                        pro.light_resist,
                                              pro.crit*SystemDataContant.critCoefficient,
                                              pro.dodge*SystemDataContant.dodgeCoefficient,
                                              pro.fire_range*SystemDataContant.fireRangeCoefficient,
                                              pro.move_speed* SystemDataContant.moveSpeedCoefficient,
                                             pro.atk_speed* SystemDataContant.atkSpeedCoefficient,
                                             pro.crit_multi*SystemDataContant.critMultiCoefficient   };
                suitAttributePro = GameTools.getEquipProString(attributePro);

            }
            string showSuitPro = "";
            // A tier is active once the matched piece count reaches its requirement; active tiers
            // get the yellow marker and green text, inactive ones grey.
            if (haveEquipNum >= needEquipNum)
            {
                showSuitPro = FixTool.GetArrStringToString(new string[] { "[ffff00]◆[-][00ff00]", GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2085), new string[] {
                                        needEquipNum.ToString()
                                                            })
                });
            } else {
                showSuitPro = FixTool.GetArrStringToString(new string[] { "[969696]◆", GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2085), new string[] {
                                        needEquipNum.ToString()
                                                            })
                });
            }
            // The label ends up with the header followed by every attribute string of the tier
            // joined together; the first assignment inside the loop is overwritten straight away.
            for (int k=0;k< suitAttributePro.Count;k++) {
                string tempAdd = FixTool.GetArrStringToString(new string[] {
                        showSuitPro , suitAttributePro[k]
                    });
                suitProLabs[i].text = tempAdd;




                showSuitPro = FixTool.GetArrStringToString(new string[] {
                        showSuitPro , suitAttributePro[k]
                    });
                suitProLabs[i].text = showSuitPro;



            }
        }
        suitGrid.Reposition();
        suitGrid.repositionNow = true;
    }



    /// <summary>
    /// Sorts the selected slot's bag candidates into two groups. Items owned by this hero are
    /// skipped, and so is an exact duplicate (same itemId and level) of the equipped item. Items
    /// the hero's level cannot use, or that are owned by another hero, go to the second group;
    /// free, usable items go to the first. The final list is the first group followed by the
    /// second.
    /// </summary>
    private void showCanInstallEquipView(UIGrid grid, EquipOperateType equipOperateType)
    {
        ArrayList array = new ArrayList();
        ArrayList array1 = new ArrayList();
        ArrayList array2 = new ArrayList();

        foreach (EquipCellModel cell in heroModel.curSelectItemModel.curBackItems)
        {
            if (cell.item.ownerId == heroModel.soul.id)
            {
                continue;
            }
            ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo(cell.item.itemId);
            if (configItemVo.value1 > heroModel.curSelectItemModel.curSoul.level)
            {
                array2.Add(new object[] { this.heroModel, cell, equipOperateType });

                continue;
            }
            if (heroModel.curSelectItemModel.hasEquip && cell.item.itemId == heroModel.curSelectItemModel.item.itemId
                && cell.item.level == heroModel.curSelectItemModel.item.level)
            {
                continue;
            }
            if (cell.item.ownerId != 0)
                array2.Add(new object[] { this.heroModel, cell, equipOperateType });
            else
            {
                array1.Add(new object[] { this.heroModel, cell, equipOperateType });

            }

        }
        for (int i = 0; i < array.Count; i++)
        {
            array1.Add(array[i]);
        }
        for (int i = 0; i < array2.Count; i++)
        {
            array1.Add(array2[i]);
        }
        // Only in replace mode on an equipped slot does an empty list show tip 2116 and abort; for
        // an empty slot the spawn still runs and simply hides every cell.
        if (heroModel.curSelectItemModel.hasEquip)
        {
            if (array1.Count > 0)
                replaceEquipView.SetActive(true);
            else
            {
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2116));
                return;
            }
        }

        string path = DragItem.prePath + '/' + DragItem.mSoulEquipReplaceItem;

        // Each spawned cell gets a reference to replaceEquipView. When spawning ends, the grid's
        // parent UIScrollView is reset to its start, so that parent must carry one.
        GameMain.Instance.StartCoroutine(EquipInfoView.SpawnDragItems(grid, array1, path, 1, (itemPanel) => {
            (itemPanel as EquipReplaceItem).replaceView = replaceEquipView;
        }, () => {
            grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }));


    }
    /// <summary>
    /// Reuses existing grid children as a pool. Children beyond array.Count are hidden, the routine
    /// waits one frame, then each index either reactivates the existing child or adds a new one
    /// from prefabPath, initialises it with array[i] and calls the optional callback.
    /// </summary>
    public static IEnumerator SpawnDragItems(UIGrid scoreGrid, ArrayList array, string prefabPath, float scaleRate, System.Action<DragItemPanel> callBackWhenSpawn = null, System.Action allFinishedSignal = null)
    {
        for (int i = scoreGrid.transform.childCount - 1; i >= array.Count; i--)
        {
            scoreGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        yield return new WaitForEndOfFrame();
        if (scoreGrid == null)
        {
            yield break;
        }
        if (array == null)
        {
            yield break;
        }
        for (int i = 0; i < array.Count; i++)
        {
            GameObject child;
            if (i >= scoreGrid.transform.childCount)
            {
                child = GameTools.AddChild(scoreGrid.gameObject, prefabPath);
            }
            else
            {
                child = scoreGrid.transform.GetChild(i).gameObject;
                child.SetActive(true);
            }

            DragItemPanel dragItem = child.GetComponent<DragItemPanel>();

            // Multiplies the child's current scale. With rate 1, as passed in this class, nothing
            // changes; any other rate would multiply whatever scale a reused child already has.
            child.transform.localScale *= scaleRate;
            dragItem.InitModel(array[i]);
            dragItem.TriggeriInitModelSignal();
            if (callBackWhenSpawn != null)
                callBackWhenSpawn(dragItem);

        }
        if (scoreGrid != null)
        {
            scoreGrid.Reposition();
            scoreGrid.repositionNow = true;
        }

        // The finished callback runs one frame after the grid is repositioned, so the scroll view
        // is reset after the new layout is in place.
        yield return new WaitForEndOfFrame();
        if (scoreGrid != null && array != null)
            if (allFinishedSignal != null)
                allFinishedSignal();
    }



    #region 一键强化结果界面
    public void showOneKeyStrenthenResult()
    {
        // The result panel is shown only if it is assigned in the scene.
        if (resultTipsView == null)
            return;
        resultTipsView.SetActive(true);

        double hpTotal = 0;//生命
        double attTotal=0;//攻击
        double defTotal = 0;//防御
        double lightResistTotal = 0;//光抗

        for (int i = 0; i < heroModel.equipDetails.Length; i++)
        {
            if (heroModel.equipDetails[i].hasEquip)
            {
                ConfigItemVo configItemVoTemp = StaticDataPool.configItemPool.GetConfigItemVo(heroModel.equipDetails[i].item.itemId);
                // stage is the number of levels gained, measured against the level recorded per
                // slot in SoulCtrl.oldEquipDetails; slots that did not rise contribute nothing.
                int stage = (heroModel.equipDetails[i].item.level - Singleton<SoulCtrl>.Instance.oldEquipDetails[i]);
                if (stage > 0)
                {
                    // The growth for a stat is summed only when the item has a positive base value
                    // for it. Example: atk_up_lv 12 and a level going from 3 to 5 add 24 to
                    // attTotal.
                    if ((float)configItemVoTemp.hp > 0)
                    {
                        hpTotal += configItemVoTemp.hp_up_lv * stage;
                    }
                    if ((float)configItemVoTemp.atk > 0)
                    {
                        attTotal += (float)configItemVoTemp.atk_up_lv * (float)stage;
                    }
                    if ((float)configItemVoTemp.def > 0)
                    {
                        defTotal += (float)configItemVoTemp.def_up_lv * (float)stage;
                    }
                    if ((float)configItemVoTemp.light_resist > 0)
                    {
                        lightResistTotal += (float)configItemVoTemp.light_resist_up_lv * (float)stage;
                    }

                }
            }
        }
        // Only non-zero totals produce a line, each ending in a newline, in the order hp, atk,
        // def, light_resist.
        string showStr = "";
        showStr = hpTotal > 0 ? FixTool.GetArrStringToString(new string[] { showStr, GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2199), new string[] {
                                        hpTotal.ToString()
                                                            }), "\n" })
    : showStr;

        showStr = attTotal > 0 ? FixTool.GetArrStringToString(new string[] { showStr, GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2200), new string[] {
                                        attTotal.ToString()
                                                            }), "\n" })
    : showStr;

        showStr = defTotal > 0 ? FixTool.GetArrStringToString(new string[] { showStr, GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2201), new string[] {
                                        defTotal.ToString()
                                                            }), "\n" })
    : showStr;

        showStr = lightResistTotal > 0 ? FixTool.GetArrStringToString(new string[] { showStr, GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2202), new string[] {
                                        lightResistTotal.ToString()
                                                            }), "\n" })
    : showStr;

        oneKeyStrenthenProLab.text = showStr;

    }
    #endregion
}
