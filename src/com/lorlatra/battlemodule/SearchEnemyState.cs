/*
 * Enemy search scopes numbered 0 to 2, so allEnemys is the default value.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 英雄索敌状态
    /// </summary>
    public enum SearchEnemyState
    {
        allEnemys,
        wallEnemys,
        plainEnemys
    }
}
