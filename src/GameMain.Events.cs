/// <summary>
/// The reply codes the ship panels and the sweep panels listen on (request code + 2000).
/// </summary>
public partial class GameMain
{
    public enum Event
    {
        HttpRequestSucceed_DressShipEquip = 2107,
        HttpRequestSucceed_MakeShipEquip = 2108,
    }
    public enum LogicEvent
    {
        SweepEctypeResponse = 2063,
        SweepEventResponse = 2083,
    }
}
