/*
 * Shows a hero soul's progress in one of two tabs, chosen by SoulCtrl's current tab. The level-up
 * tab shows a level label, an experience bar and four potion item slots, while the other tab shows
 * the fragment count needed for the next reform step. OnEnable decides whether leveling is still
 * possible, then fills the slots or shows a tip, wires the two reform buttons and subscribes to
 * upgrade and reform responses, each of which re-runs Create. OnDisable drops those subscriptions.
 * UpdateVO repeats the same setup without subscribing, so it can refresh the view while it stays
 * enabled.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System;

public class LevelUpReformView : MonoBehaviour
{
    public GameObject reformBtn;
    public GameObject reformGoBtn;
    public UILabel desLab;
    public UILabel sliderLab;
    public UISlider slider;
    public UILabel tip;
    public UIGrid gird;
    /// <summary>
    /// Set by UpdateVO and OnEnable. It is false only when the soul is at or above the current
    /// level limit and already holds the experience its level requires.
    /// </summary>
    private bool canUp;
    /// <summary>
    /// Needs at least four slots; indexes 0 to 3 get the potions with item ids 20201, 20301, 20401
    /// and 20501 in that order.
    /// </summary>
    public JingYanYaoShuiItem[] items;
    public UILabel Leveltxt;
    public UISlider levelslider;
    public UILabel slidertxt;
    public GameObject imgSuiPian;
    public GameObject red;

    /// <summary>
    /// Looked up in the facade model map on every access, so it returns whatever model the map
    /// holds at that moment. The as cast yields null if the entry has another type.
    /// </summary>
    public HeroDetailModel heroModel
    {
        get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; }
    }

    public CacheSoul soul
    {
        get { return heroModel.soul; }
    }



    /// <summary>
    /// Refreshes the view for whichever tab is current when called. Unlike OnEnable it adds no
    /// event listeners, and it sets the tip text only when the tip is shown.
    /// </summary>
    public void UpdateVO()
    {
        //如果是升级面板
        if (Singleton<SoulCtrl>.Instance.curTab == CurTab.LevelUp)
        {
            // At the level limit the soul may still take potions until its experience reaches the
            // amount for that level. For example, with limit 50 and level 50, 80 of 100 exp keeps
            // canUp true, while 100 of 100 makes it false.
            if (soul.level >= SystemDataContant.curSoulLevelLimit)
            {
                if (soul.exp >= Formula.GetSoulExp(soul.level))
                    canUp = false;
                else
                    canUp = true;
            }
            else
            {
                canUp = true;
            }
            if (!canUp)
            {
                tip.gameObject.SetActive(true);
                tip.GetComponent<UILabel>().text = GameTools.GetErrCodeText(1077);
                gird.gameObject.SetActive(false);
            }
            else
            {
                tip.gameObject.SetActive(false);
                gird.gameObject.SetActive(true);
                // A potion the player lacks still gets a slot: its id and count fall back to 0,
                // while quality, name and value1 are read from the item config whether or not the
                // item is held.
                items[0].InitModel(new object[] {new JingYanYaoShuiModel(
                    Singleton<PackageModel>.Instance.GetItemByItemId(20201) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20201).id
                        : 0,
                    20201, Singleton<PackageModel>.Instance.getItemVo(20201).quality,
                    Singleton<PackageModel>.Instance.GetItemByItemId(20201) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20201).num
                        : 0,
                    Singleton<PackageModel>.Instance.getItemVo(20201).name,
                    Singleton<PackageModel>.Instance.getItemVo(20201).value1)});
                items[1].InitModel(new object[] {new JingYanYaoShuiModel(
                    Singleton<PackageModel>.Instance.GetItemByItemId(20301) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20301).id
                        : 0,
                    20301, Singleton<PackageModel>.Instance.getItemVo(20301).quality,
                    Singleton<PackageModel>.Instance.GetItemByItemId(20301) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20301).num
                        : 0,
                    Singleton<PackageModel>.Instance.getItemVo(20301).name,
                    Singleton<PackageModel>.Instance.getItemVo(20301).value1)});
                items[2].InitModel(new object[] {new JingYanYaoShuiModel(
                    Singleton<PackageModel>.Instance.GetItemByItemId(20401) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20401).id
                        : 0,
                    20401, Singleton<PackageModel>.Instance.getItemVo(20401).quality,
                    Singleton<PackageModel>.Instance.GetItemByItemId(20401) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20401).num
                        : 0,
                    Singleton<PackageModel>.Instance.getItemVo(20401).name,
                    Singleton<PackageModel>.Instance.getItemVo(20401).value1)});
                items[3].InitModel(new object[] {new JingYanYaoShuiModel(
                    Singleton<PackageModel>.Instance.GetItemByItemId(20501) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20501).id
                        : 0,
                    20501, Singleton<PackageModel>.Instance.getItemVo(20501).quality,
                    Singleton<PackageModel>.Instance.GetItemByItemId(20501) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20501).num
                        : 0,
                    Singleton<PackageModel>.Instance.getItemVo(20501).name,
                    Singleton<PackageModel>.Instance.getItemVo(20501).value1)});
            }
        }
        //如果是改造面板
        else
        {
            // The reform tab wires both buttons to one handler; BtnClick tells them apart by
            // GameObject name.
            UIEventListener.Get(reformBtn.gameObject).onClick = BtnClick;
            UIEventListener.Get(reformGoBtn.gameObject).onClick = BtnClick;
        }
        Create();
    }

    //判断战魂是否能升级
    void OnEnable()
    {
        //如果是升级面板
        if (Singleton<SoulCtrl>.Instance.curTab == CurTab.LevelUp)
        {
            if (soul.level >= SystemDataContant.curSoulLevelLimit)
            {
                if (soul.exp >= Formula.GetSoulExp(soul.level))
                    canUp = false;
                else
                    canUp = true;
            }
            else
            {
                canUp = true;
            }
            // Here the tip text is written before the branch, so it is set whichever state
            // follows.
            tip.GetComponent<UILabel>().text = GameTools.GetErrCodeText(1077);
            if (!canUp)
            {
                tip.gameObject.SetActive(true);
                gird.gameObject.SetActive(false);
            }
            else
            {
                tip.gameObject.SetActive(false);
                gird.gameObject.SetActive(true);
                items[0].InitModel(new object[] {new JingYanYaoShuiModel(
                    Singleton<PackageModel>.Instance.GetItemByItemId(20201) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20201).id
                        : 0,
                    20201, Singleton<PackageModel>.Instance.getItemVo(20201).quality,
                    Singleton<PackageModel>.Instance.GetItemByItemId(20201) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20201).num
                        : 0,
                    Singleton<PackageModel>.Instance.getItemVo(20201).name,
                    Singleton<PackageModel>.Instance.getItemVo(20201).value1)});
                items[1].InitModel(new object[] {new JingYanYaoShuiModel(
                    Singleton<PackageModel>.Instance.GetItemByItemId(20301) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20301).id
                        : 0,
                    20301, Singleton<PackageModel>.Instance.getItemVo(20301).quality,
                    Singleton<PackageModel>.Instance.GetItemByItemId(20301) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20301).num
                        : 0,
                    Singleton<PackageModel>.Instance.getItemVo(20301).name,
                    Singleton<PackageModel>.Instance.getItemVo(20301).value1)});
                items[2].InitModel(new object[] {new JingYanYaoShuiModel(
                    Singleton<PackageModel>.Instance.GetItemByItemId(20401) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20401).id
                        : 0,
                    20401, Singleton<PackageModel>.Instance.getItemVo(20401).quality,
                    Singleton<PackageModel>.Instance.GetItemByItemId(20401) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20401).num
                        : 0,
                    Singleton<PackageModel>.Instance.getItemVo(20401).name,
                    Singleton<PackageModel>.Instance.getItemVo(20401).value1)});
                items[3].InitModel(new object[] {new JingYanYaoShuiModel(
                    Singleton<PackageModel>.Instance.GetItemByItemId(20501) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20501).id
                        : 0,
                    20501, Singleton<PackageModel>.Instance.getItemVo(20501).quality,
                    Singleton<PackageModel>.Instance.GetItemByItemId(20501) != null
                        ? Singleton<PackageModel>.Instance.GetItemByItemId(20501).num
                        : 0,
                    Singleton<PackageModel>.Instance.getItemVo(20501).name,
                    Singleton<PackageModel>.Instance.getItemVo(20501).value1)});
            }
        }
        //如果是改造面板
        else
        {
            UIEventListener.Get(reformBtn.gameObject).onClick = BtnClick;
            UIEventListener.Get(reformGoBtn.gameObject).onClick = BtnClick;
        }
        Create();
        // Both handlers only re-run Create, so a server reply to an upgrade or reform redraws the
        // labels and bars. The same method references are removed in OnDisable.
        GameMain.Instance.evt.AddListener((int) ENUM_MAINEVENT.RESP_UPGRADE_SOUL, resp_upgradeSoul);
        GameMain.Instance.evt.AddListener((int) ENUM_MAINEVENT.RESP_REFORM_SOUL, resp_reformSoul);
    }

    public void updataIcon()
    {
    }

    void OnDisable()
    {
        // Pairs with the AddListener calls in OnEnable, so a disabled view stops redrawing on
        // upgrade or reform responses.
        GameMain.Instance.evt.RemoveListener((int) ENUM_MAINEVENT.RESP_UPGRADE_SOUL, resp_upgradeSoul);
        GameMain.Instance.evt.RemoveListener((int) ENUM_MAINEVENT.RESP_REFORM_SOUL, resp_reformSoul);
    }

    void Update()
    {
    }

    void resp_upgradeSoul(object obj)
    {
        Create();
    }

    void resp_reformSoul(object obj)
    {
        Create();
    }

    void UpdataPanel()
    {
    }

    /// <summary>
    /// Writes the texts and bar values for the current tab. When the optional Leveltxt group is
    /// wired, it also writes the same level and experience readout into that group on either tab.
    /// </summary>
    public void Create()
    {
        if (Singleton<SoulCtrl>.Instance.curTab == CurTab.LevelUp)
        {
            desLab.text = FixTool.GetArrStringToString(GameTools.GetErrCodeText(2103), heroModel.soul.level.ToString());
            sliderLab.text = FixTool.GetArrStringToString(GameTools.GetErrCodeText(2104), heroModel.soul.exp.ToString(),
                "/",
                Formula.GetSoulExp(heroModel.soul.level).ToString().ToString());
            // Bar fill is experience over the amount required for the current level, so 30 of 120
            // gives 0.25. Both sides are cast to float so the division is not integer division.
            slider.value = (float) heroModel.soul.exp / (float) Formula.GetSoulExp(heroModel.soul.level);
        }

        else
        {
            // red is optional; it is shown when GameTools.GetHeroStrengSatisfy reports true for
            // this soul and hero.
            if (red != null)
            {
                red.SetActive(GameTools.GetHeroStrengSatisfy(heroModel.soul, heroModel.heroVo));
            }

            // At the top quality there is no next reform step, so the count label is hidden and
            // the bar is drawn full.
            if (heroModel.soul.quality == SystemDataContant.soulMaxQuality)
            {
                desLab.text = GameTools.GetErrCodeText(2105);
                sliderLab.gameObject.SetActive(false);
                slider.value = 1;
            }
            else
            {
                desLab.text = FixTool.GetArrStringToString(heroModel.heroVo.name, GameTools.GetErrCodeText(2106));
                // remould_num is a comma-separated list indexed by quality minus 1: with
                // "10,20,40" and quality 2 the target is 20.
                int needNum = int.Parse(heroModel.heroVo.remould_num.Split(',')[heroModel.soul.quality - 1]);
                int curNum = Singleton<DataPool>.Instance.GetHeroFragMentNum(heroModel.soul.soulId);
                sliderLab.gameObject.SetActive(true);
                sliderLab.text = curNum + " / " + needNum;
                // Holding more fragments than needed caps the bar at 1, so 25 of 20 shows full
                // while 5 of 20 shows 0.25.
                slider.value = curNum > needNum ? 1 : (float) curNum / (float) needNum;
            }
        }

        if (Leveltxt != null)
        {
            Leveltxt.text = FixTool.GetArrStringToString(GameTools.GetErrCodeText(2103), heroModel.soul.level.ToString());
            slidertxt.text = FixTool.GetArrStringToString(GameTools.GetErrCodeText(2104), heroModel.soul.exp.ToString(),
                "/",
                Formula.GetSoulExp(heroModel.soul.level).ToString().ToString());
            levelslider.value = (float) heroModel.soul.exp / (float) Formula.GetSoulExp(heroModel.soul.level);
        }

        UpdataPanel();
    }

    /// <summary>
    /// Dispatches on the clicked GameObject's name, so the button objects must be named "reformB"
    /// and "fromB"; any other name does nothing.
    /// </summary>
    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "reformB":
                Singleton<SoulCtrl>.Instance.AskGaiZao();

                break;
            case "fromB":
                // The hero config is read before the panel opens. The callback then sets
                // OriginPanel's itemId to that hero's fragment id once the panel unit is
                // available.
                ConfigHeroVo oldVo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroModel.soul.soulId);
                GameTools.OpenPanelID(PANEL_ID.OriginPanel, delegate(PanelUnit panelUnit)
                {
                    OriginPanel panel = panelUnit as OriginPanel;
                    panel.itemId = (int) oldVo.frag_id;
                });
                break;
        }
    }
}
