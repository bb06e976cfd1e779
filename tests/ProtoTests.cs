/*
 * Serialises a OneKeyEquipRequest with protobuf-net, rewinds the stream and reads it back,
 * checking that the soul id and both equipment ids return in order.
 */
using System.IO;
using com.torlebex.xxjn.proto;
using Xunit;

public class ProtoTests
{
    [Fact]
    public void RequestRoundTripsThroughProtobuf()
    {
        var req = new OneKeyEquipRequest { soulDbId = 42 };
        req.equip_db_id.Add(7);
        req.equip_db_id.Add(9);
        var ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, req);
        ms.Position = 0;
        var back = ProtoBuf.Serializer.Deserialize<OneKeyEquipRequest>(ms);
        Assert.Equal(42, back.soulDbId);
        Assert.Equal(new long[] { 7, 9 }, back.equip_db_id);
    }
}
