using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Win is 1; Lose, DogfallThree and Dogfall follow as 2, 3 and 4.
    /// </summary>
    public enum MORRA_RESULT
    {
        Win = 1, //胜利
        Lose, //失败
        DogfallThree, //三战平局
        Dogfall,//平局
    }
}
