/*
 * Pairs a growth-fund config entry with its purchase and claim state, defaulting to not bought.
 */
using UnityEngine;

public class GrowUpFundInfo
{
    public CfgActGrowUpFundVo vo = null;
    public GrowUpFundState state = GrowUpFundState.NO_BUY;
    public enum GrowUpFundState
    {
        NO_BUY = 0,
        BUY_CANNOT_GET = 1,
        BUY_CAN_GET_NO_GET = 2,
        BUY_ALREADY_GET = 3
    }
}
