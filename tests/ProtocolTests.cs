using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using com.torlebex.xxjn.proto;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void RequestIsSerialisedUnderItsCodeAndDecodesBack()
    {
        var p = new AtkArenaPacket();
        p.data.id = 77;
        p.data.matrix = "1:5,2:6";
        p.data.defRank = 3;
        p.data.forceAtk = 1;
        p.data.rsId = 9;

        MemoryStream ms = ClientPacketMgr.getInstance().ConvertClsToArr(p, p.pktType);
        ms.Position = 0;
        var back = ProtoBuf.Serializer.Deserialize<AtkArenaRequest>(ms);

        Assert.Equal(PktTypeDefine.CPktType_AtkArena, p.pktType);
        Assert.Equal(77, back.id);
        Assert.Equal("1:5,2:6", back.matrix);
        Assert.Equal(3, back.defRank);
        Assert.Equal(1, back.forceAtk);
        Assert.Equal(9, back.rsId);
    }

    // Every packet whose sender can fill a field must reach a ClientPacketMgr case under its own code (a
    // class whose code had no case, or the case of another class, would send nothing or throw), and no two
    // packets share a code (CCreateRole is the old form of CreateRolePacket). GetLongCardState and
    // GetyuehuiPacket have no case; their senders fill nothing.
    [Fact]
    public void EveryPacketWithDataReachesItsCaseAndCodesAreUnique()
    {
        var noCase = new[] { "GetLongCardState", "GetyuehuiPacket" };
        var codes = new Dictionary<int, string>();
        foreach (Type t in typeof(ClientPacketMgr).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BasePacket))))
        {
            ConstructorInfo ctor = t.GetConstructors()[0];
            var p = (BasePacket)ctor.Invoke(ctor.GetParameters().Select(x => (object)1).ToArray());
            if (t.Name != "CCreateRole")
            {
                Assert.False(codes.ContainsKey(p.pktType), t.Name + " shares code " + p.pktType + " with " + (codes.ContainsKey(p.pktType) ? codes[p.pktType] : ""));
                codes[p.pktType] = t.Name;
            }
            FieldInfo dataField = t.GetField("data");
            if (dataField == null || noCase.Contains(t.Name)) continue;
            object data = dataField.GetValue(p);
            PropertyInfo prop = data.GetType().GetProperties().FirstOrDefault(x => x.CanWrite && (x.PropertyType == typeof(int) || x.PropertyType == typeof(long) || x.PropertyType == typeof(string)));
            if (prop == null) continue;
            prop.SetValue(data, prop.PropertyType == typeof(string) ? (object)"x" : Convert.ChangeType(1, prop.PropertyType));

            MemoryStream ms = ClientPacketMgr.getInstance().ConvertClsToArr(p, p.pktType);

            Assert.True(ms.Length > 0, t.Name + " (code " + p.pktType + ") sends an empty body");
        }
    }

    // A reply frame from the game socket goes through LoginNetLogicHandler under the code of its request + 2000
    // and reaches the handler GGameMsgProcess registered at start-up, which puts the enemies into DataPool.
    [Fact]
    public void ReplyFrameReachesItsRegisteredHandlerWhichUpdatesDataPool()
    {
        StartGameMain();
        var request = new GetArenaEnemyPacket();
        var reply = new GetArenaEnemyResponse { defer = new BattleRole() };
        reply.defer.unit.Add(new BattleUnit());
        reply.defer.unit.Add(new BattleUnit());
        var ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, reply);

        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(request.pktType + 2000, 0, ms.ToArray());

        Assert.Equal((int)PacketTid.SC_GET_ARENA_ROBOT_RESPONSE, request.pktType + 2000);
        Assert.Equal(2, DataPool.shareFightData.enemyBattleUnits.Count);
        Assert.IsType<BattleUnit>(DataPool.shareFightData.enemyBattleUnits[0]);
    }

    // The morra info reply (code 2210, its request being 210) must not be taken for the server's maintenance
    // notice, which quits the game.
    [Fact]
    public void MorraInfoReplyIsNotTakenForTheMaintenanceNotice()
    {
        StartGameMain();
        new ServerMessageModel();
        NetworkManager.Instance.isAllopatric = false;
        var request = new GetFistInfoPacket();

        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(request.pktType + 2000, 0, new byte[0]);

        Assert.False(NetworkManager.Instance.isAllopatric);
    }

    static void StartGameMain()
    {
        if (GameMain.Instance == null)
        {
            var main = new UnityEngine.GameObject("GameMain");
            main.AddComponent<DebugManager>();
            main.AddComponent<GameMain>();
        }
    }
}
