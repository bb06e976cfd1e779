/*
 * Finds the unlock entry whose lv matches a ship level.
 */
using UnityEngine;
using Core.Prefabs.StaticManager;
using Core;

namespace Assets.Scripts.StaticPool
{
    public class StaticUnlockPoolEx:StaticUnlockPool
    {
        public StaticUnlockVo GetUnLockShipTipVo(int shipLV)
        {
            StaticUnlockVo statciUnlockVo = null;
            // The loop does not stop early, so the last match wins; with no match the method
            // returns null.
            foreach (var value  in _datapool)
            {
                if (value.lv == shipLV)
                    statciUnlockVo = value;
                
            }
            return statciUnlockVo;
        }
    }
}
