/*
 * Close button that ends the boss level with the justBack source, but only when the fight is not
 * driven locally.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class BossClosePanel : MonoBehaviour
    {

        void Awake()
        {
            GameTools.RegisterBtn(this.transform, "bg/quxiaoB", OnClose);
        }
        public void OnClose()
        {
            if (!DataPool.shareFightData.readyFightModel.isDriverByLocal)
            {
                CurBossManager.current.SwitchState(BossCurLevelState.end, CurLevelManager.ToEndSource.justBack);
            }
        }
    }
}
