/*
 * Three power tiers coded 1 to 3; zero, the default value, names no tier.
 */
using UnityEngine;
using LuaFramework;
using Hotfix_LT.UI;
using ixrinia.fastgame;

public enum ShipEquipType
{
    lowerPower = 1,
    middlePower = 2,
    highPower = 3,
}
