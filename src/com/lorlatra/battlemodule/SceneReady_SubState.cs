/*
 * Picks one of the ready screen's two panels; LeftPanel is the enum's default value 0.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 回到准备界面时打开哪一块。
    /// </summary>
    public enum SceneReady_SubState
    {
        LeftPanel,
        RightPanel,
    }
}
