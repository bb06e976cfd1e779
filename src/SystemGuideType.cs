/// <summary>
/// 玩法引导类型
/// </summary>
public enum SystemGuideType
{
    /// <summary>
    /// Starts at 1 and None is 5, not 0, so the default matches no member.
    /// </summary>
    Tip = 1,            //点击任意位置下一步无遮罩
    Click = 2,          //遮罩且高亮下一步
    Tip_WithChangeName = 3,  //特殊显示msgTitle
    Click_OnFight = 4, //战斗引导点击
    None = 5, //无任何显示
}
