namespace com.torlebex.xxjn.config
{
    /// <summary>
    /// 配置资源的路径(QuickBeStrongPanel 以 Path 的名字引入)。
    /// </summary>
    public static class Path
    {
    }
}
