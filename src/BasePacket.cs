using System.Collections;

/// <summary>
/// Base of every outgoing packet: pktType is the packet code written in front of the body, set in
/// each subclass's constructor. The protobuf packets carry their body in a data field that
/// ClientPacketMgr serialises by pktType; the old packets (CCreateRole) list their values in pktData.
/// </summary>
public class BasePacket
{
    public int pktType;
    public ArrayList pktData;

    /// <summary>
    /// 得到包数据
    /// </summary>
    public virtual ArrayList GetData()
    {
        return pktData;
    }
}
