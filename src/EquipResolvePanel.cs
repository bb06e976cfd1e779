/*
 * Equipment resolve screen built on the equipment panel. It turns on resolve mode in PackageModel,
 * lets the player pick equipment one by one or by whole quality tier, and sells the picked set for
 * alloy. The picked set lives in PackageModel.resolvePack, keyed by item id and shared with
 * EquipItem, and resolvePackChangeSignal makes FreshCurSelectItem recount it into the five labels.
 * The Resolve button sends the set as a SellItemPacket, and the 2031 reply clears the set while
 * keeping resolve mode on. Disabling the panel calls reReset, which clears the set, every tier
 * flag and every tier toggle mark.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class EquipResolvePanel : MainScene_EquipPanel
{
    /// <summary>
    /// The five labels are basePanel.label entries 0 to 4, in the order white, green, blue, violet,
    /// alloy.
    /// </summary>
    public UILabel whiteLab { get { return basePanel.label[0]; } }
    public UILabel greenLab { get { return basePanel.label[1]; } }
    public UILabel blueLab { get { return basePanel.label[2]; } }
    public UILabel violetLab { get { return basePanel.label[3]; } }
    public UILabel alloyLab { get { return basePanel.label[4]; } }
    public override void InitWidget()
    {
        foreach (GameObject obj in basePanel.btns)
        {
            UIEventListener.Get(obj.gameObject).onClick += this.BtnClick;
        }
    }
    public override void OnEnable()
    {
        // Resolve mode is set before FreshView so that cells drawn in this refresh show their
        // resolve marks.
        Singleton<PackageModel>.Instance.isResolve = true;
        FreshView();
    }
    public override void OnDisable()
    {
        reReset();
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(2031, resp_onSell);
        Singleton<PackageModel>.Instance.resolvePackChangeSignal += FreshCurSelectItem;
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2031, resp_onSell);
        Singleton<PackageModel>.Instance.resolvePackChangeSignal -= FreshCurSelectItem;
    }
    public override void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "Resolve":
                {
                    SellItemPacket sellItem = new SellItemPacket();
                    // An empty set shows tip 8143 and sends nothing.
                    if (Singleton<PackageModel>.Instance.resolvePack.Count <= 0)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8143), 0f, false);
                        return;
                    }
                    else
                    {
                        // Each picked item is sent as its own unit with a count of 1.
                        foreach (KeyValuePair<long, com.torlebex.xxjn.proto.CacheItem> item in Singleton<PackageModel>.Instance.resolvePack)
                        {
                          com.torlebex.xxjn.proto.SellItemUnit unit = new com.torlebex.xxjn.proto.SellItemUnit();
                            unit.id = item.Key;
                            unit.num = 1;
                            sellItem.data.item.Add(unit);
                        }
                        GameMain.Instance.Send(sellItem);
                    }

                    break;
                }
            case "back":
                {
                    GameTools.ClosePanelID(PANEL_ID.Equip_ResolvePanel);
                    // After closing this panel, redraws the main equipment panel found in the
                    // current scene's panel table.
                    var d = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_EquipPanel] as MainScene_EquipPanel;
                    d.refreshView();
                    break;
                }
            case "white":
                {
                    OnChangeToggle(QualityType.WHITE);
                    break;
                }
            case "green":
                {
                    OnChangeToggle(QualityType.GREEN);
                    break;
                }
            case "blue":
                {
                    OnChangeToggle(QualityType.BLUE);
                    break;
                }
            case "violet":
                {
                    OnChangeToggle(QualityType.VIOLET);
                    break;
                }
            default:
                break;
        }
    }
    /// <summary>
    /// Flips the tier's toggle mark (basePanel.view 0 to 3), stores the new state in the matching
    /// PackageModel flag, and then adds or removes every item of that quality in storeVos. Gold or
    /// any other quality changes no mark and counts as unselected, so for those qualities this only
    /// removes items.
    /// </summary>
    public void OnChangeToggle(QualityType quality)
    {
        bool isSelct = false;
        switch (quality)
        {
            case QualityType.WHITE:
                basePanel.view[0].SetActive(!basePanel.view[0].activeSelf);
                isSelct = basePanel.view[0].activeSelf;
                Singleton<PackageModel>.Instance.isWhiteResolve = basePanel.view[0].activeSelf;
                break;
            case QualityType.GREEN:
                basePanel.view[1].SetActive(!basePanel.view[1].activeSelf);
                isSelct = basePanel.view[1].activeSelf;
                Singleton<PackageModel>.Instance.isGreenResolve = basePanel.view[1].activeSelf;
                break;
            case QualityType.BLUE:
                basePanel.view[2].SetActive(!basePanel.view[2].activeSelf);
                isSelct = basePanel.view[2].activeSelf;
                Singleton<PackageModel>.Instance.isBlueResolve = basePanel.view[2].activeSelf;
                break;
            case QualityType.VIOLET:
                basePanel.view[3].SetActive(!basePanel.view[3].activeSelf);
                isSelct = basePanel.view[3].activeSelf;
                Singleton<PackageModel>.Instance.isVioletResolve = basePanel.view[3].activeSelf;
                break;
            default:
                break;
        }
        List<com.torlebex.xxjn.proto.CacheItem> curQualityList = Singleton<PackageModel>.Instance.groupEquipByQuality(quality, storeVos);
        CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(32);
        if (isSelct)
        {
            foreach (com.torlebex.xxjn.proto.CacheItem item in curQualityList)
            {
               
                // Adding stops at config constant 32 and shows tip 8144. For example, with a cap
                // of 20, 15 items already picked and 10 white items, 5 are added and the rest are
                // skipped.
                if (Singleton<PackageModel>.Instance.resolvePack.Count < vo.value)
                {
                    if (!Singleton<PackageModel>.Instance.resolvePack.ContainsKey(item.id))
                        Singleton<PackageModel>.Instance.resolvePack.Add(item.id, item);
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8144), 0f, false);
                    break;
                }
            }
        }
        else
        {
            // Unselecting a tier removes all of its items, including ones picked by single clicks.
            foreach (com.torlebex.xxjn.proto.CacheItem item in curQualityList)
            {

                if (Singleton<PackageModel>.Instance.resolvePack.ContainsKey(item.id)) 
                        Singleton<PackageModel>.Instance.resolvePack.Remove(item.id);
              
            }
        }
        // No resolvePackChangeSignal is raised here; this only re-sorts the wrap content and
        // resets the scroll view.
        refresh();
    }
    /// <summary>
    /// 上下滑动刷新
    /// </summary>
    public void refresh()
    {
        UIWrapContent scroll =basePanel.grid[0].GetComponent<UIWrapContent>();
        scroll.SortBasedOnScrollMovement();
        basePanel.scrollViews[0].ResetPosition();
    }

    public void reReset()
    {
        Singleton<PackageModel>.Instance.resolvePack.Clear();
        Singleton<PackageModel>.Instance.isResolve = false;
        Singleton<PackageModel>.Instance.isWhiteResolve = false;
        Singleton<PackageModel>.Instance.isGreenResolve = false;
        Singleton<PackageModel>.Instance.isBlueResolve = false;
        Singleton<PackageModel>.Instance.isVioletResolve = false;
        // Hides every tier toggle mark so the screen reopens with no tier chosen.
        foreach (GameObject item in basePanel.view)
        {
            item.SetActive(false);

        }
    }

    /// <summary>
    /// Ignores both arguments and recounts the whole resolvePack. Gold-quality items add to no tier
    /// label but still add their sellPrice to the alloy total; for example, picks selling at 30 and
    /// 50 show 80.
    /// </summary>
    public override void FreshCurSelectItem(com.torlebex.xxjn.proto.CacheItem old, com.torlebex.xxjn.proto.CacheItem curSelect)
    {
        int white_num = 0;
        int green_num = 0;
        int blue_num = 0;
        int violet_num = 0;
        int gold_num = 0;
        foreach (com.torlebex.xxjn.proto.CacheItem item in Singleton<PackageModel>.Instance.resolvePack.Values)
        {
            ConfigItemVo Vo = Singleton<PackageModel>.Instance.getItemVo(item);
            switch ((QualityType)Vo.quality)
            {
                case QualityType.WHITE:
                    white_num++;
                    break;
                case QualityType.GREEN:
                    green_num++;
                    break;
                case QualityType.BLUE:
                    blue_num++;
                    break;
                case QualityType.VIOLET:
                    violet_num++;
                    break;
                case QualityType.GOLD:
                    break;
                default:
                    break;
            }
            gold_num += item.sellPrice;
        }
        whiteLab.text = white_num.ToString();
        greenLab.text = green_num.ToString();
        blueLab.text = blue_num.ToString();
        violetLab.text = violet_num.ToString();
        alloyLab.text = gold_num.ToString();
    }

    public void resp_onSell(object obj)
    {

        com.torlebex.xxjn.proto.SellItemResponse response = UnitySingleton<NetworkManager>.Instance.Parse<com.torlebex.xxjn.proto.SellItemResponse>(obj);
        // The reply's result is not checked; the tip shows the gundam_metal value from it.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8145,response.gundam_metal.ToString()), 0f, false);
        reReset();
        // reReset turns resolve mode off, so it is set back on before FreshView to keep the screen
        // in picking mode.
        Singleton<PackageModel>.Instance.isResolve = true;
        // The time taken by FreshView and by refresh is each written to the error log in
        // milliseconds.
        DateTime time1 = DateTime.Now;
        FreshView();
        DateTime time2 = DateTime.Now;
        Debug.LogError(time2.Subtract(time1).TotalMilliseconds);
        refresh();
        Debug.LogError(DateTime.Now.Subtract(time2).TotalMilliseconds);
    }
}
