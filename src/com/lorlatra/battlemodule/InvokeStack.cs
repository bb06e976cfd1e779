/*
 * One reflection call: the method name, static or instance, and its arguments.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// ILRuntimeManager.Invoke 的一步：按名字调一个方法。
    /// </summary>
    public class InvokeStack
    {
        public string Name;
        public InvokeType invokeType;
        public object[] args;
    }
}
