/*
 * Shows one character portrait at a time. The manager removes the previous unit, lets GameTools
 * spawn the new portrait under root, and records the newest child of the LiHui or LiHuiBreak node
 * as the current unit. The fashion chosen for each soul is kept in PlayerPrefs and decides the
 * resource name.
 */
using UnityEngine;

/// <summary>
/// 立绘显示在哪个界面(决定位置、缩放和层级)。
/// </summary>
public enum UI_LiHui_Source
{
    SoulPanel, FROM_SoulDetail, Recruit, WealMonth, Wineshop, ExamplePanel, JiNiangTab, BreakSoulMainUINewer, ContantData,
    BossNpcDailoguePanel, BOSSBOSS_WORLD_BEAT_ANIM, BOSS_WORLD_KILL_ANIM, FightEnd, HeroInfo, JinBan, Local_1, MorraPK,
    RoleFriend_PromoteClassPanel, UILiHuiSource_Theater,
}

/// <summary>
/// 一个已生成的立绘：liHui 是实例，resPrefabUnit 是它的预设；动态(Spine)立绘还带一组可点的按钮区域。
/// </summary>
public class LiHuiShowUnit
{
    public int soulId;
    public bool isBreak;
    public bool isDynamic;
    public GameObject liHui;
    public GameObject resPrefabUnit;
    public Object dynamic_lihui_btns;

    /// <summary>立绘上可点击的区域(摸头之类)，放在立绘下面。</summary>
    public void LoadBtnArea(UI_LiHui_Source ui_lihui_source)
    {
        GameObject prefab = HotResources.Load<GameObject>(FixTool.GetArrStringToString("Model/LiHui/BtnArea", "/", soulId.ToString()));
        // When no prefab loads for this soul id, no button area is added.
        if (prefab != null)
            dynamic_lihui_btns = NGUITools.AddChild(liHui, prefab);
    }

    public void OnRemove()
    {
        NGUITools.Destroy(liHui);
        if (isDynamic && dynamic_lihui_btns != null)
            NGUITools.Destroy(dynamic_lihui_btns);
    }
}

/// <summary>
/// 界面上同时只显示一个机娘立绘：生成新的之前先移除旧的。机娘选择的时装存在本地。
/// </summary>
public class UILiHuiManager
{
    /// <summary>
    /// Created lazily on first access, so every caller of Instance shares the same showUnit.
    /// </summary>
    private static UILiHuiManager _instance;
    public static UILiHuiManager Instance
    {
        get
        {
            if (_instance == null)
                _instance = new UILiHuiManager();
            return _instance;
        }
    }

    public LiHuiShowUnit showUnit;

    public void SpawnJiNiangLiHui(GameObject root, int soulId, UI_LiHui_Source ui_lihui_source, bool isBreak = false)
    {
        // Removing first keeps only one portrait on screen and drops the old record before
        // showUnit is replaced.
        RemoveCurShowUnit();
        GameTools.SpawnJiNiangLiHui(root, soulId, ui_lihui_source, isBreak);
        // GameTools 把新立绘放在 root 的 LiHui(或 LiHuiBreak)下面的最后一个
        Transform parent = root.transform.Find(isBreak ? "LiHuiBreak" : "LiHui");
        showUnit = new LiHuiShowUnit();
        showUnit.soulId = soulId;
        showUnit.isBreak = isBreak;
        // Only non-break portraits are marked dynamic, and OnRemove checks this flag before
        // destroying the button area.
        showUnit.isDynamic = !isBreak;
        showUnit.liHui = parent.GetChild(parent.childCount - 1).gameObject;
    }

    /// <summary>fashion 为机娘的爆衣状态(1 = 爆衣),选中的时装由 SaveHeroSelectFashion 另记。</summary>
    public void SpawnJiNiangLiHui(GameObject root, int soulId, UI_LiHui_Source ui_lihui_source, int fashion)
    {
        // Only fashion 1 selects the break portrait; 0, 2 or any other value shows the normal one.
        SpawnJiNiangLiHui(root, soulId, ui_lihui_source, fashion == 1);
    }

    public void ShowGetSoul(GameObject root, int soulId)
    {
        SpawnJiNiangLiHui(root, soulId, UI_LiHui_Source.Recruit, false);
    }

    public void RemoveCurShowUnit()
    {
        if (showUnit != null)
        {
            showUnit.OnRemove();
            showUnit = null;
        }
    }

    public int GetHeroSelectFashion(int soulId)
    {
        // The key is per soul, so soul 1001 reads HeroSelectFashion_1001, and the result is 0 when
        // nothing was ever saved.
        return PlayerPrefs.GetInt("HeroSelectFashion_" + soulId, 0);
    }

    public void SaveHeroSelectFashion(int soulId, int fashion)
    {
        PlayerPrefs.SetInt("HeroSelectFashion_" + soulId, fashion);
    }

    /// <summary>立绘资源名：没换时装时是机娘 id，换了时是时装 id。</summary>
    public string GetHeroFashionName(int soulId)
    {
        int fashion = GetHeroSelectFashion(soulId);
        // Example: with nothing saved, soul 1001 gives "1001", and with fashion 5 saved it gives
        // "5". Zero or a negative value also falls back to the soul id.
        return fashion > 0 ? fashion.ToString() : soulId.ToString();
    }
}
