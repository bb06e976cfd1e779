/*
 * Star counts 0 to 3, each aliased by an equal-valued *Start name; challenge modes 0–1; difficulty
 * levels 1–3.
 */
using UnityEngine;

public enum mStarNum
{
    zero =0,
    one,
    two,
    three,
    ZeroStart = zero, OneStart = one, TwoStart = two, ThreeStart = three
}

public enum mchallengeMode
{
    challenge = 0,
    saodang
}

public enum mlevel
{
    easy = 1,
    normal,
    hard
}
