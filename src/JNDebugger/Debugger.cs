namespace JNDebugger
{
    /// <summary>
    /// 调试输出(打到 Unity 日志)。
    /// </summary>
    public static class Debugger
    {
        public static void Log(string message)
        {
            UnityEngine.Debug.Log(message);
        }
    }
}
