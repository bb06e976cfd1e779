/*
 * Shows the reward preview for building, with two tabs for item kind (soul or equip) and two for
 * container (normal or advanced). Start sorts the configured reward entries into four lists, where
 * container type 3 lands in both the normal and the advanced list, and orders the soul lists by
 * hero quality. ClickBtn, keyed on the clicked object's name, swaps currentVos and the caption
 * only when the selection really changes. initView then respawns the item grid from currentVos and
 * scrolls back to the start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Object = UnityEngine.Object;

public class JianZaoRewardPanel : MonoBehaviour
{
    public GameObject normalBtn;
    public GameObject advancedBtn;
    public GameObject equipBtn;
    public GameObject soulBtn;
    public GameObject backBtn;
    public UILabel rewardInfoLab;
    public UIScrollView scrollView;
    public UIGrid itemGrid;

    /// <summary>
    /// Local position of the scroll view, captured in Start; initView puts the view back there
    /// after each refresh.
    /// </summary>
    public Vector3 svPosition;

    /// <summary>
    /// Tab state: itemType follows config item_type 1 and 2, and containerType follows
    /// container_tpye 1 and 2.
    /// </summary>
    private enum RewardItemType
    {
        NONE = 0,
        SOUL = 1,
        EQUIP = 2,
    }
    
    private enum RewardContainerType
    {
        NONE = 0,
        NORMAL = 1,
        ADVANCE = 2,
        ALL = 3,
    }
    
    /// <summary>
    /// These defaults match the tab that Start selects: normal container, soul items.
    /// </summary>
    private RewardItemType itemType = RewardItemType.SOUL;
    private RewardContainerType containerType = RewardContainerType.NORMAL;

    /// <summary>
    /// Filled in Start. An entry with container_tpye 3 is added to both lists of its item type, and
    /// entries with any other item or container value are left out.
    /// </summary>
    public List<CfgRewardShowVo> normalSoulList = new List<CfgRewardShowVo>();
    public List<CfgRewardShowVo> normalEquipList = new List<CfgRewardShowVo>();
    public List<CfgRewardShowVo> advancedSoulList = new List<CfgRewardShowVo>();
    public List<CfgRewardShowVo> advanceEquipList = new List<CfgRewardShowVo>();

    /// <summary>
    /// Refers to one of the four lists rather than a copy; initView builds the grid from it.
    /// </summary>
    public List<CfgRewardShowVo> currentVos;
    
    /// <summary>
    /// All buttons share ClickBtn, which tells them apart by GameObject name.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(normalBtn).onClick += ClickBtn;
        UIEventListener.Get(advancedBtn).onClick += ClickBtn;
        UIEventListener.Get(equipBtn).onClick += ClickBtn;
        UIEventListener.Get(soulBtn).onClick += ClickBtn;
        UIEventListener.Get(backBtn).onClick += ClickBtn;
    }

    /// <summary>
    /// Only the soul lists are sorted, using heroSort; the equip lists keep the order GetList
    /// returns. The selection markers and caption are set for the default tab before the first
    /// initView.
    /// </summary>
    void Start()
    {
        foreach (var configReward in StaticDataPool.configRewardShowPool.GetList())
        {
            if (configReward.item_type == 1)
            {
                if (configReward.container_tpye == 1)
                {
                    normalSoulList.Add(configReward);
                }
                else if (configReward.container_tpye == 2)
                {
                    advancedSoulList.Add(configReward);
                }
                else if (configReward.container_tpye == 3)
                {
                    normalSoulList.Add(configReward);
                    advancedSoulList.Add(configReward);
                }
            }
            else if (configReward.item_type == 2)
            {
                if (configReward.container_tpye == 1)
                {
                    normalEquipList.Add(configReward);
                }
                else if (configReward.container_tpye == 2)
                {
                    advanceEquipList.Add(configReward);
                }
                else if (configReward.container_tpye == 3)
                {
                    normalEquipList.Add(configReward);
                    advanceEquipList.Add(configReward);
                }
            }
        }

        normalSoulList.Sort(heroSort);
        advancedSoulList.Sort(heroSort);
        
        currentVos = normalSoulList;
        soulBtn.transform.Find("imgSelect").gameObject.SetActive(true);
        equipBtn.transform.Find("imgSelect").gameObject.SetActive(false);
        normalBtn.transform.Find("imgSelect").gameObject.SetActive(true);
        advancedBtn.transform.Find("imgSelect").gameObject.SetActive(false);
        rewardInfoLab.text = GameTools.GetErrCodeText(51436);

        svPosition = scrollView.transform.localPosition;
        initView();
    }

    /// <summary>
    /// Branches on the GameObject name: the soul tab is matched as "girlBtn", and "mask" closes the
    /// panel by its id. Marker images are toggled on every click, but the list and caption change
    /// only when the tab differs from the current state, so a repeated click does not respawn the
    /// grid. For example, in normal/soul, clicking advancedBtn sets ADVANCE and shows
    /// advancedSoulList; clicking it again only re-sets the markers.
    /// </summary>
    public void ClickBtn(GameObject obj)
    {
        switch (obj.name)
        {
            case "normalBtn":
                normalBtn.transform.Find("imgSelect").gameObject.SetActive(true);
                advancedBtn.transform.Find("imgSelect").gameObject.SetActive(false);
                if (containerType == RewardContainerType.ADVANCE)
                {
                    containerType = RewardContainerType.NORMAL;
                    if (itemType == RewardItemType.SOUL)
                    {
                        currentVos = normalSoulList;
                        rewardInfoLab.text = GameTools.GetErrCodeText(51436);
                        initView();
                    }
                    else if (itemType == RewardItemType.EQUIP)
                    {
                        currentVos = normalEquipList;
                        rewardInfoLab.text = GameTools.GetErrCodeText(51437);
                        initView();
                    }
                }
                break;
            case "advancedBtn":
                normalBtn.transform.Find("imgSelect").gameObject.SetActive(false);
                advancedBtn.transform.Find("imgSelect").gameObject.SetActive(true);
                if (containerType == RewardContainerType.NORMAL)
                {
                    containerType = RewardContainerType.ADVANCE;
                    if (itemType == RewardItemType.SOUL)
                    {
                        currentVos = advancedSoulList;
                        rewardInfoLab.text = GameTools.GetErrCodeText(51434);
                        initView();
                    }
                    else if (itemType == RewardItemType.EQUIP)
                    {
                        currentVos = advanceEquipList;
                        rewardInfoLab.text = GameTools.GetErrCodeText(51435);
                        initView();
                    }
                }
                break;
            case "girlBtn":
                soulBtn.transform.Find("imgSelect").gameObject.SetActive(true);
                equipBtn.transform.Find("imgSelect").gameObject.SetActive(false);
                if (containerType == RewardContainerType.NORMAL)
                {
                    if (itemType == RewardItemType.EQUIP)
                    {
                        currentVos = normalSoulList;
                        rewardInfoLab.text = GameTools.GetErrCodeText(51436);
                        itemType = RewardItemType.SOUL;
                        initView();
                    }
                }
                else if (containerType == RewardContainerType.ADVANCE)
                {
                    if (itemType == RewardItemType.EQUIP)
                    {
                        currentVos = advancedSoulList;
                        rewardInfoLab.text = GameTools.GetErrCodeText(51434);
                        itemType = RewardItemType.SOUL;
                        initView();
                    }
                }
                break;
            case "equipBtn":
                soulBtn.transform.Find("imgSelect").gameObject.SetActive(false);
                equipBtn.transform.Find("imgSelect").gameObject.SetActive(true);
                if (containerType == RewardContainerType.NORMAL)
                {
                    if (itemType == RewardItemType.SOUL)
                    {
                        currentVos = normalEquipList;
                        rewardInfoLab.text = GameTools.GetErrCodeText(51437);
                        itemType = RewardItemType.EQUIP;
                        initView();
                    }
                }
                else if (containerType == RewardContainerType.ADVANCE)
                {
                    if (itemType == RewardItemType.SOUL)
                    {
                        currentVos = advanceEquipList;
                        rewardInfoLab.text = GameTools.GetErrCodeText(51435);
                        itemType = RewardItemType.EQUIP;
                        initView();
                    }
                }
                break;
            case "mask":
                GameTools.ClosePanelID(PANEL_ID.MainScene_JianZaoRewardPanel);
                break;
        }
    }

    /// <summary>
    /// Wraps each entry as a two-element array of reward type and ItemDrop. Item_type 1 becomes a
    /// HERO reward with drop type 1, and any other value becomes an item reward with drop type 0.
    /// Spawning runs as a coroutine on GameMain.Instance, so items may appear after this method
    /// returns. The scroll position and clip offset are reset at once, so the list starts from its
    /// first item.
    /// </summary>
    public void initView()
    {
        var drops = new ArrayList();
        foreach (var item in currentVos)
        {
            drops.Add(new object[2] {item.item_type == 1 ? BoxRewardType.HERO : BoxRewardType.item,new ItemDrop(){type = item.item_type == 1 ? 1 : 0, itemId = item.id }});
        }
        
        var prefabPath = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(itemGrid, drops, prefabPath, 1f));
        scrollView.transform.localPosition = svPosition;
        var uiPanel = scrollView.GetComponent<UIPanel>();
        uiPanel.clipOffset = Vector2.zero;
    }

    /// <summary>
    /// Comparison for List.Sort that puts higher hero quality first. Qualities 5 and 3 give -1, so
    /// the left entry comes first. Equal qualities give 0, and since List.Sort is not stable, their
    /// relative order is not kept. Every id must have a hero config entry.
    /// </summary>
    public int heroSort(CfgRewardShowVo ciL, CfgRewardShowVo ciR)
    {
        var configL = StaticDataPool.configHeroPool.GetConfigHeroVo(ciL.id);
        var configR = StaticDataPool.configHeroPool.GetConfigHeroVo(ciR.id);
        int result = 0;
        if (configL.quality > configR.quality)
            result = -1;
        else if (configL.quality == configR.quality)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }
}
