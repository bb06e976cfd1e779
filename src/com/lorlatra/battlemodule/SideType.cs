/*
 * Aliases with equal values compare equal, but ToString, used when SideControl names its army
 * objects, may print any alias of that value.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 阵营：左边是自己(进攻方)，右边是敌人(防守方)。各界面用自己的叫法，同一行的名字值相同，
    /// 值就是 ArmyManager.sides 的下标。
    /// </summary>
    public enum SideType
    {
        left = 0, Left = 0, LEFT = 0, LeftSide = 0, SIDE_TYPE_LEFT = 0, SELF = 0, player = 0, Blue = 0,
        right = 1, Right = 1, RIGHT = 1, RightSide = 1, rightSide = 1, SIDE_TYPE_RIGHT = 1, ENEMY = 1,
    }
}
