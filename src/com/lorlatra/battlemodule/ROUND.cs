/*
 * Round markers: None is 0, Round1 to Round6 are 1 to 6, and End follows as 7.
 */
using DG.Tweening;
using UnityEngine;
using LuaFramework;
using ixrinia.fastgame;
using LuaInterface;
using Hotfix_LT.UI;

namespace com.lorlatra.battlemodule
{
    public enum ROUND
    {
        None = 0,
        Round1 = 1,
        Round2,
        Round3,
        Round4,
        Round5,
        Round6,
        End
    }
}
