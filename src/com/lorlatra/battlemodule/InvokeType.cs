namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// ILRuntimeManager.Invoke 调的是静态方法还是实例方法。
    /// </summary>
    public enum InvokeType
    {
        Static,
        Instance,
    }
}
