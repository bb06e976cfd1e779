/// <summary>
/// Row model for one diamond recharge gift: the entry, the player's recharged total and its claim
/// state.
/// </summary>
public class accumulativeRechargeDiamondInfo  {
    public enum AccumulativeRechargeState
    {
        CANNOT_GET,
        CAN_GET_NO_GET,
        ALREADY_GET
    };

    public com.torlebex.xxjn.proto.RechargeGiftItem unit;
    public float alreadyCharge = 0;
    public AccumulativeRechargeState state;
}
