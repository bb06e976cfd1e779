using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public enum MORRA
    {
        /// <summary>
        /// Fist starts at 1, so Cloth is 2, Scissor 3, and 0 names none.
        /// </summary>
        Fist = 1, //拳头
        Cloth,    //布
        Scissor,  //剪刀
    }
}
