/*
 * A draggable list entry that ties an item to a dungeon (ectype) and jumps to that dungeon.
 * InitModel must run before SetItemID, because InitView reads ectypeVo and does nothing while it
 * is null. InitView looks through the dungeon's three reward strings to pick the first difficulty
 * whose reward drops the item, then sets the label and toLevel and shows or hides the lock. A
 * click on a locked entry shows a tip. Otherwise it closes the origin panels and sub-modules,
 * selects the chapter and opens the challenge panel at toLevel.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class OriginItem : DragItemPanel
{
    public UIDragScrollView dragView;
    public UISprite spriteLock;
    public UILabel levelName;
    /// <summary>
    /// Stays at -1 until SetItemID, and ectypeId stays at -1 until InitModel.
    /// </summary>
    int itemID = -1;
    int ectypeId = -1;
    StaticEctypeVo ectypeVo;
    public mlevel toLevel;
    // Use this for initialization
    public void Awake()
    {
        // Points the drag component at the nearest parent scroll view, so dragging this entry
        // scrolls the list.
        dragView.scrollView = GetComponentInParent<UIScrollView>();
    }
    public override void InitModel(object curargs)
    {
        // Expects args[0] to hold the boxed ectype id.
        object[] curargStr = curargs as object[];
        ectypeId = (int)curargStr[0];
        ectypeVo = StaticDataPool.staticEctypePool.GetVoData(ectypeId);
    }
    public void OnClickToInstance()
    {
        if (spriteLock.gameObject.activeSelf)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1008));
            return;
        }
        GameTools.ClosePanelID(PANEL_ID.OriginPanel);
        GameTools.ClosePanelID(PANEL_ID.GetSoulOriginPanel);
        // Closes sub-modules from the last down to index 1, leaving the first one open.
        for (int i = GameTools.subModules.Count - 1; i >= 1; i--)
        {
            GameTools.ClosePanelIDManage(GameTools.subModules[i].panelId);
        }

        // Find returns null when no chapter has a matching chapter_id.
        DataPool.ectypeModel.curSelectChapter = DataPool.ectypeModel.chapters.Find(t => t.chapterId == ectypeVo.chapter_id);
        PanelUnit panelStruct = GameTools.OpenPanelID(PANEL_ID.EctypeChallengePanel);

        EctypeUnitInfo info = new EctypeUnitInfo(ectypeVo.id);
        panelStruct.mRoot.GetComponent<EctypeChallengePanel>().SetUnitInfo(info);
        panelStruct.mRoot.GetComponent<EctypeChallengePanel>().ToThereLevels(toLevel);
    }
    public void SetItemID(int id)
    {
        itemID = id; InitView();
    }

    bool FindItemInReward(string str)
    {
        CommonReward cr = GameTools.ParseReward(str);
        System.Collections.ArrayList lists = GameTools.ParseArrayList(cr);
        for (int i = 0; i < lists.Count; i++)
        {
            object entry = lists[i];
            // Each parsed reward entry is an object[] whose second element is the ItemDrop.
            object[] args = (object[])entry;
            ItemDrop item = (ItemDrop)args[1];
            // Matches either the item id or the id plus 80000, so item 1234 also matches a drop of
            // 81234.
            if (item.itemId == itemID || item.itemId == itemID + 80000)
                return true;
        }
        return false;
    }
    /// <summary>
    /// 初始化副本原型
    /// </summary>
    void InitView()
    {
        ConfigItemVo v = StaticDataPool.configItemPool.GetConfigItemVo(itemID);
        if (v != null)
        {
            if (ectypeVo != null)
            {
                // Easy is checked first, then normal, then hard. When no reward contains the item,
                // the label and toLevel keep their previous values.
                if (FindItemInReward(ectypeVo.reward_diff1))
                {
                    levelName.text = FixTool.GetArrStringToString(new string[] { ectypeVo.name, ectypeVo.desc, GameTools.GetErrCodeText(1101) });
                    toLevel = mlevel.easy;
                }
                else if (FindItemInReward(ectypeVo.reward_diff2))
                {
                    levelName.text = FixTool.GetArrStringToString(new string[] { ectypeVo.name, ectypeVo.desc, GameTools.GetErrCodeText(1102) });
                    toLevel = mlevel.normal;
                }
                else if (FindItemInReward(ectypeVo.reward_diff3))
                {
                    levelName.text = FixTool.GetArrStringToString(new string[] { ectypeVo.name, ectypeVo.desc, GameTools.GetErrCodeText(1103) });
                    toLevel = mlevel.hard;
                }
                // Unlocked when the count of entries in ectypeDic is at least the ectype id. A
                // count of 5 unlocks ids 1 to 5 and locks id 6.
                if (DataPool.Instance.ectypeDic.Count >= ectypeId)
                    spriteLock.gameObject.SetActive(false);
                else
                    spriteLock.gameObject.SetActive(true);
            }
        }
    }
}
