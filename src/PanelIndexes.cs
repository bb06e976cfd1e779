// 面板 BasePanel 各数组(btns/label/view/grid/normal_sprite)里控件的位置，每个数组各自从 0 数。

public enum emObj
{
    TowerInitPanel_resetBtn = 0,
    TowerInitPanel_upDiffBtn = 1,
    /// <summary>
    /// Shares the value 0 with TowerInitPanel_resetBtn without clashing, since the two count places
    /// in different arrays. The repeated 0 and 1 below work the same way.
    /// </summary>
    TowerInitPanel_upDiffBtn_lock = 0,
    TowerInitPanel_reset_diff_panel = 0,
    TowerInitPanel_restet_panel = 1,
    TowerInitPanel_2dmapBg = 2,
    TowerInitPanel_2dmapBgBg = 3,
}

public enum ScrambleForResourcePanelViews
{
    /// <summary>
    /// These have no explicit values, so they count up from 0 in order: leftView is 0 and litteMap
    /// is 4.
    /// </summary>
    leftView,
    rightView,
    jobAntiView,
    statisticView,
    litteMap,
}

public enum ScrambleForResourcePanelLabels
{
    fxLabel = 0,
}

public enum ScrambleForResourcePanelTimeWarches
{
    time = 1,
}

public enum ScrambleForResourceResultPanelLabels
{
    mvpName,
    mvpKillsNum,
    mvpDestroyNum,
    mvpDonateNum,
    myKillsNum,
    myDestroyNum,
    myDonateNum,
    getCrystalNum,
    getGoldNum,
}

public enum ScrambleForResourceResultPanelGrids
{
    soulGrid = 0,
}

public enum EnumMainUIBtn
{
    /// <summary>
    /// Position 25 in the btns array, so the main UI's array needs at least 26 entries.
    /// </summary>
    Boss = 25,
}
