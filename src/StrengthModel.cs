/*
 * Holds an item, its config and its use-count bounds.
 */
using com.torlebex.xxjn.proto;

public class StrengthModel
{
    public CacheItem item;
    public ConfigItemVo itemVo;
    public int maxUseNum;
    public int useNum = int.MinValue;
    public int minUseNum = 1;
}
