/*
 * Tip categories coded 0, 1 and 2, so item is the default value.
 */
using UnityEngine;
using ixrinia.fastgame;
using LuaInterface;
using LuaFramework;
using Hotfix_LT.UI;
using DG.Tweening;

public enum TipsType
{
    item = 0,
    skill = 1,
    ship_equip = 2,
}
