/*
 * Strengthen counts coded 1 and 2; Ten is stored as 2, and zero names neither.
 */
using UnityEngine;
using ixrinia.fastgame;
using LuaInterface;

public enum strenthType
{
    One = 1,
    Ten = 2
}
