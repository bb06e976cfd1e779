/*
 * Destroys its object once accumulated frame time reaches lifeTime milliseconds.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 特效到时间自己销毁：curTimer(毫秒)走到 lifeTime 就销毁；把 curTimer 设回 0 重新计时。
    /// </summary>
    public class CFx_DestroyByTimer : MonoBehaviour
    {
        public int lifeTime = 1000;
        public int curTimer = 0;

        void Update()
        {
            // Truncation drops fractions: at 60 fps each frame adds 16 ms.
            curTimer += (int)(Time.deltaTime * 1000);
            if (curTimer >= lifeTime)
                Destroy(gameObject);
        }
    }
}
