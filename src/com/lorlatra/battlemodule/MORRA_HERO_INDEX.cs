/*
 * Zero-based hero slots; HeroEnd equals 3, which is the number of real slots.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public enum MORRA_HERO_INDEX
    {
        Hero1 = 0,
        Hero2 = 1,
        Hero3 = 2,
        HeroEnd = 3,
    }
}
