namespace GameUtil
{
    /// <summary>
    /// 计时器(远征里以 Timer 的名字引入)。
    /// </summary>
    public class Timer
    {
    }
}
