/*
 * Bundles one flash-sale entry with its per-role and server-wide counts, its parent panel and the
 * current activity day.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// 限时抢购面板t_timebuy表的每一条记录的封装类.
/// </summary>
public class LimitedTimeBuyItemInfo {
    /** 限时抢购物品 */
    public TimeBuyItem item;
    public RoleNum roleNum;
    public MultiNum multiNum;
    public LimitedTimeBuyPanel timeBuyPanel;
    public int time;
}
