/*
 * Keeps the list of cheering friends and the id of the friend the player picked; Init clears both.
 */
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class FightModel : Singleton<FightModel>
{
    public void Init()
    {
        zhuzheng_friends = null;
        curZhuZheng_friendbId = 0;
    }

    public List<CheerFriendInfoUnit> zhuzheng_friends;
    public long curZhuZheng_friendbId;

    /// <summary>
    /// The friend comes from curZhuZheng_friendbId, not from a parameter; dbId only selects the
    /// soul. A null list or an unmatched friend throws.
    /// </summary>
    public SimpleSoulUnit GetFriendSoulId(long dbId)
    {
        CheerFriendInfoUnit friendModel = zhuzheng_friends.Find(t=>t.rid==curZhuZheng_friendbId);

        SimpleSoulUnit unitModel = friendModel.soulUnit.Find(t=>t.soulDbId==dbId);

        return unitModel;
    }
}
