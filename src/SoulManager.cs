using UnityEngine;
using ixrinia.fastgame;
using LuaInterface;
using LuaFramework;

/// <summary>
/// SoulBattleState and SoulListType share member names but are separate types, and their numbers
/// agree only for NORMAL, 0.
/// </summary>
public enum SoulBattleState
{
    NORMAL,            //normal
    ARENADEFENSE,      //竞技场防守选魂环
    EXPEDITION,        //远征战防守
    GUILDRESDEF        //军团建筑  boss防守
}
/// <summary>
/// 魂环列表类型
/// </summary>
public enum SoulListType
{
    NORMAL,            //魂环界面
    EXPEDITION,        //远征战
    GUILDRESDEF        //军团建筑  boss
}
