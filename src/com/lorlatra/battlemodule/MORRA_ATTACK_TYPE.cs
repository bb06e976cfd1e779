/*
 * Morra role codes: -1 none, 0 attack, 1 defense; the default value is MorraAttack.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public enum MORRA_ATTACK_TYPE
    {
        MorraNone = -1,
        MorraAttack = 0,
        MorraDefense = 1,
    }
}
