/*
 * Keeps the owned ship equipment keyed by database id, plus two lookup indexes that group the same
 * objects by equipment id and by vo.use_type. Init must run first, since every dictionary starts
 * null. AddItem writes an item into all three collections and DeleteByDbID takes it out of all
 * three, dropping any index list that becomes empty. The two queries read an index and return only
 * items whose ownerId is 0.
 */
using System.Collections.Generic;

//母舰装备包
public class ShipEquipPackage : Singleton<ShipEquipPackage>
{
    /// <summary>
    /// Primary store; Dictionary.Add throws on a repeated database id, so AddItem rejects
    /// duplicates before either index is touched.
    /// </summary>
    private Dictionary<long, ShipEquip> items = null;
    /// <summary>
    /// 根据装备ID组织的装备列表。
    /// </summary>
    private Dictionary<int, List<ShipEquip>> equipIdListDic;

    /// <summary>
    /// Groups items by their static vo.use_type, which getCountByShipEquipType matches against the
    /// integer value of a ShipEquipType.
    /// </summary>
    private Dictionary<int, List<ShipEquip>> equipEquipTypeListDic;

    public void AddItem(ShipEquip item)
    {
        items.Add(item.shipEquipDbId, item);
        if (!equipIdListDic.ContainsKey(item.shipEquipId))
            equipIdListDic.Add(item.shipEquipId, new List<ShipEquip>());
        equipIdListDic[item.shipEquipId].Add(item);

        if (!equipEquipTypeListDic.ContainsKey(item.vo.use_type))
            equipEquipTypeListDic.Add(item.vo.use_type, new List<ShipEquip>());
        equipEquipTypeListDic[item.vo.use_type].Add(item);
    }

    public void DeleteByDbID(long shipEquipDbid)
    {
        // The indexer throws KeyNotFoundException for an unknown id, so callers must pass an id
        // that is stored.
        var equip = items[shipEquipDbid];
        items.Remove(shipEquipDbid);

        //索引
        if (equipIdListDic.ContainsKey(equip.shipEquipId))
        {
            var tmpList = equipIdListDic[equip.shipEquipId];
            int tmpIndex = tmpList.FindIndex(p => p.shipEquipDbId == shipEquipDbid);
            tmpList.RemoveAt(tmpIndex);//移除
            // Empty lists are removed so that a key still present in an index always has at least
            // one item.
            if (tmpList.Count == 0)
                equipIdListDic.Remove(equip.shipEquipId);
        }

        if (equipEquipTypeListDic.ContainsKey(equip.vo.use_type))
        {
            var tmpList = equipEquipTypeListDic[equip.vo.use_type];
            int tmpIndex = tmpList.FindIndex(p => p.shipEquipDbId == shipEquipDbid);
            tmpList.RemoveAt(tmpIndex);//移除
            if (tmpList.Count == 0)
                equipEquipTypeListDic.Remove(equip.vo.use_type);
        }
    }

    public void Init()
    {
        items = new Dictionary<long, ShipEquip>();
        equipIdListDic = new Dictionary<int, List<ShipEquip>>();
        equipEquipTypeListDic = new Dictionary<int, List<ShipEquip>>();
    }

    public ShipEquip GetByDBID(long dbId)
    {
        ShipEquip item = null;
        if (items.ContainsKey(dbId))
        {
            item = items[dbId];
        }
        return item;
    }
    /// <summary>
    /// 拥有的数量。
    /// </summary>
    /// <param name="shipEquipId"></param>
    /// <returns></returns>
    public List<ShipEquip> getCountByShipEquipId(int shipEquipId)
    {
        if (!equipIdListDic.ContainsKey(shipEquipId))
            return new List<ShipEquip>();
        // Returns a new list of the matching items whose ownerId is 0, not a number; an unknown id
        // gives an empty list, never null.
        return equipIdListDic[shipEquipId].FindAll(t => t.ownerId == 0L);
    }
    public List<ShipEquip> getCountByShipEquipType(ShipEquipType shipEquipType)
    {
        // The enum is cast because the index is keyed by the int use_type from static data.
        var intType = (int) shipEquipType;
        if (!equipEquipTypeListDic.ContainsKey(intType))
            return new List<ShipEquip>();
        return equipEquipTypeListDic[intType].FindAll(t => t.ownerId == 0L);
    }
}
