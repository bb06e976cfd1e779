/*
 * Builds a type-2 packet that carries the player type and then the player name.
 */
using System.Collections;

// 创建角色
public class CCreateRole : BasePacket
{
    public string playerName;
    public short playerType;

    public CCreateRole()
    {
        pktType = 2;
    }
    /// <summary>
    /// 得到包数据
    /// </summary>
    public override ArrayList GetData()
    {
        // A fresh list on each call keeps repeated calls from stacking entries.
        pktData = new ArrayList();
        pktData.Add(playerType);
        pktData.Add(playerName);
        return pktData;
    }
}
