/*
 * Snapshots the sorting order of every renderer under the model, inactive ones included, and
 * writes those values back on reset.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 管模型下所有渲染器(含特效)的绘制顺序：SetInitRenderOrder 记下初始顺序，ResetRenderOrder 恢复。
    /// </summary>
    public class CFX_LayerMgr : MonoBehaviour
    {
        Renderer[] renderers;
        int[] initOrders;

        public void SetInitRenderOrder()
        {
            renderers = GetComponentsInChildren<Renderer>(true);
            initOrders = new int[renderers.Length];
            for (int i = 0; i < renderers.Length; i++)
                initOrders[i] = renderers[i].sortingOrder;
        }

        public void ResetRenderOrder()
        {
            // A reset before the snapshot does nothing; renderers destroyed since are skipped, and
            // ones added later are not covered.
            if (renderers == null) return;
            for (int i = 0; i < renderers.Length; i++)
                if (renderers[i] != null)
                    renderers[i].sortingOrder = initOrders[i];
        }
    }
}
