/*
 * Holds the ships keyed by database id and gives each one a running index as it is added. Lookups
 * go by key for the database id and by a linear scan for shipId or index. The constructor calls
 * Init, and a later Init call empties the registry and restarts the counter at 0.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 母舰管理器
/// </summary>
public class ShipMgr : Singleton<ShipMgr>
{
    public Dictionary<long, Ship> ships = null;
    public int index = 0;
    public ShipMgr()
    {
        Init();
    }

    public bool isHasFreeShip() {
        // Reads the singleton's ships rather than this instance's; it is true when any ship is not
        // on an expedition and false when there are none.
        foreach (Ship ship in Singleton<ShipMgr>.Instance.ships.Values)
        {
            
            if (!ship.onExpedition)
            {
                return true;
            }
        }
        return false;
    }

    public void Init()
    {
        ships = new Dictionary<long, Ship>();
        index = 0;
    }
    public Ship GetByShipId(int shipId) {
        foreach (var item in ships)
        {
            if (item.Value.shipId == shipId)
                return item.Value;
        }
        return null;
    }
    public void Add(long dbId, Ship ship)
    {
        // Indexes follow the order of adding, so the first ship gets 0 and the second 1; Remove
        // does not reuse them, so gaps can appear.
        ship.index = index;
        index++;
        ships.Add(dbId, ship);
    }

    public Ship GetByIndex(int _index)
    {
        int foreachStart = 0;
        foreach (var p in ships)
        {
            if (foreachStart == 0)
            {
                return p.Value;//返回第一艘母舰
            }
            foreachStart++;
        }
        return null;
    }
    public Ship GetByShipIndex(int _index)
    {
        foreach (var p in ships)
        {
            if (p.Value.index == _index)
                return p.Value; 
        }
        return null;
    }

    public Ship GetByDBID(long dbId)
    {
        Ship ship = null;
        if (ships.ContainsKey(dbId))
        {
            ship = ships[dbId];
        }
        // A missing id is logged and null is returned, not an exception.
        if (ship == null)
            Debug.Log("母舰dbid为" + dbId + "的母舰找不到");
        return ship;
    }

    public void Remove(long dbId)
    {
        ships.Remove(dbId);
    }
}
