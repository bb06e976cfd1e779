/*
 * Shop kinds with explicit values 1 to 6, so default(ShopType), zero, matches no shop.
 */
using UnityEngine;
using LuaFramework;
using ixrinia.fastgame;
using LuaInterface;

/// <summary>
/// 商店类型 对应商店array头文件表中的dwShopTitleId
/// </summary>
public enum ShopType
{
    BlakcStore = 1,
    AreanStore = 2,
    TowerStore = 3,
    GuanDaStore = 4,
    MorraStore = 5,
    GuildStore = 6,
}
