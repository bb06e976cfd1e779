/// <summary>
/// 战斗特效的资源名。UIId 的名字就是 FX/UI 下的预设名，也是界面里放这个特效的节点名。
/// </summary>
public static class BattleResourcePath
{
    public static class FxTmp
    {
        /// <summary>
        /// A static field rather than a const, so any code can reassign the effect folder at run
        /// time.
        /// </summary>
        public static string uiFxPrePath = "FX/UI";

        public enum UIId
        {
            build_ship_node_texture,
            build_ship_node_wait,
        }
    }
}
