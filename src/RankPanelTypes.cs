/*
 * Four leaderboard tabs that differ only in the RankType they return. BaseRankPanel sends that
 * type in its request and uses it to choose the row layout and the refresh-label behaviour.
 */
using com.torlebex.xxjn.proto;

public class RankPanel_ZongZhanLi : BaseRankPanel
{
    public override RankType type
    {
        get
        {
            return RankType.Role_BattleTower;
        }
    }
}

public class RankPanel_JiNiangZongXingShu : BaseRankPanel
{
    public override RankType type
    {
        get
        {
            return RankType.Role_SoulStars;
        }
    }
}


public class RankPanel_RealTimePanel : BaseRankPanel
{
    public override RankType type
    {
        get
        {
            return RankType.Arena_RealTime;
        }
    }

}

public class RankPanel_MeiRiPanel : BaseRankPanel
{
    public override RankType type
    {
        get
        {
            return RankType.Arena_Daily;
        }
    }

}
