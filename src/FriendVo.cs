using com.torlebex.xxjn.proto;

public class FriendVo
{
    /// <summary>
    /// Which list this entry belongs to; 3 marks a search result.
    /// </summary>
    public int type;//0好友 1 申请好友 2我的黑名单 3搜索的好友

    /// <summary>
    /// 0 is normal; other values flag cross-server, friend limits reached, or being deleted.
    /// </summary>
    public int specialState;//特殊状态 0正常，1跨服，2好友数量上限，3他的好友数量上限，4正在删除的好友

    public FriendInfoUnit unit;

    public FriendPanel_FriendListPanel friendPanel = null;


}
