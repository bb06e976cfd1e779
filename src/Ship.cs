/*
 * Represents one player ship: server fields such as ids, level and durability, plus arrays of
 * skill slots and equipment slots. Nothing is cached, so every property read recomputes from live
 * sources. Config rows come from StaticDataPool, equipped items come from ShipEquipPackage through
 * each ShipEquipSlot, and skills come from ShipSkillMgr. Each stat property collects the ids of
 * equipped items and passes them to Formula with the current level, or with level + 1 for the
 * next-level preview. Skill-slot unlocking first checks the unlock level from config, then the
 * affordability flags that GetUnLockItems builds.
 */
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class Ship
{
    public int index;
    public long dbId;
    public int shipId;
    public bool onBattle;
    public bool onExpedition;

    /// <summary>
    /// server side data, current durable
    /// </summary>
    public int durable;
    public int level;

    /// <summary>
    /// Looks up the config row by shipId on every read.
    /// </summary>
    public CfgShipVo vo
    {
        get
        {
            return StaticDataPool.configShipPool.GetConfigShipVo(shipId);
        }
    }


    /// <summary>
    /// 飞船身上装载的配件增幅Buff
    /// </summary>
    public Dictionary<ShipBuffType, List<int>> ShipEquipBuffList
    {
        get
        {
            // The dictionary starts with five buff types, each with an empty list. Every buff type
            // on equipped items must be one of these five, or the indexer below throws
            // KeyNotFoundException.
            Dictionary<ShipBuffType, List<int>> buffList = new Dictionary<ShipBuffType, List<int>>();
            buffList.Add(ShipBuffType.atk_power, new List<int>());
            buffList.Add(ShipBuffType.atk_ship_power, new List<int>());
            buffList.Add(ShipBuffType.ecm, new List<int>());
            buffList.Add(ShipBuffType.hp_recover, new List<int>());
            buffList.Add(ShipBuffType.resist_ecm, new List<int>());

            // The slot elements start as null (see the array fields), so equip_slots must be
            // filled before this or any other slot-walking property is read.
            foreach (var item in this.equip_slots)
            {
                // Locked slots and slots with id 0 return null from shipEquip and add nothing.
                if (item.shipEquip != null)
                {
                    var shipEquip = item.shipEquip;
                    var equipBuffList = shipEquip.vo.BuffList;
                    foreach (var kv in equipBuffList.Keys)
                    {
                        buffList[kv].AddRange(equipBuffList[kv]);
                    }
                }
            }

            return buffList;
        }
    }


    public float AtkShipPower
    {
        get
        {
            // Collects shipEquipId from each occupied slot in slot order and passes the list to
            // Formula at the current level.
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();

            return Formula.GetAtkShipPower(this.vo.id, this.level, equipIDList);
        }
    }

    /// <summary>
    /// 下一等级的AtkShipPower
    /// </summary>
    public float nextLevelAtkShipPower
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();

            // Same inputs as AtkShipPower, but at level + 1 to preview the next level; the other
            // next-level properties follow the same pattern.
            return Formula.GetAtkShipPower(this.vo.id, this.level + 1, equipIDList);
        }
    }

    public float AtkPower
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();
            return Formula.GetAtkPower(this.vo.id, this.level, equipIDList);
        }
    }
    public float nextLevelAtkPower
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();
            return Formula.GetAtkPower(this.vo.id, this.level + 1, equipIDList);
        }
    }
    public float Recover
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();
            return Formula.Recover(this.vo.id, this.level, equipIDList);
        }
    }
    public float nextLevelRecover
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();
            return Formula.Recover(this.vo.id, this.level + 1, equipIDList);
        }
    }
    public float ECM
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();
            return Formula.GetECM(this.vo.id, this.level, equipIDList);
        }
    }
    public float nextLevelECM
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();
            return Formula.GetECM(this.vo.id, this.level + 1, equipIDList);
        }
    }
    public float ResistECM
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();
            return Formula.GetResistECM(this.vo.id, this.level, equipIDList);
        }
    }
    public float nextLevelResistECM
    {
        get
        {
            List<int> equipIDList = this.equip_slots.Where((t) => t.shipEquip != null).Select((t) => t.shipEquip.shipEquipId).ToList();
            return Formula.GetResistECM(this.vo.id, this.level + 1, equipIDList);
        }
    }


    // 剩余的舰船装配空间
    public int LeftSpace
    {
        get
        {
            // This can go negative: a capacity of 30 with 35 space used gives -5.
            return AllCanUseSpace - AllEquip_SlotSpace;
        }
    }

    // 已经装载的舰船装配占用的空间
    public int AllEquip_SlotSpace
    {
        get
        {
            // Adds up the config space of each equipped item; empty or locked slots count 0.
            int spaceUse = 0;
            for (int i = 0; i < equip_slots.Length; i++)
            {
                if (equip_slots[i].shipEquip != null)
                    spaceUse += equip_slots[i].shipEquip.vo.space;
            }
            return spaceUse;
        }
    }

    //当前能承载的空间
    public int AllCanUseSpace
    {
        get
        {
            // Each config value is cast to int before the multiply. For example, basics_space 10,
            // basics_space_lvup 2 and level 5 give 10 + 4 * 2 = 18 base space, before adding each
            // item's spaceUpNum.
            int baseSpace = (int)vo.basics_space + (level - 1) * (int)vo.basics_space_lvup;
            var addSpace = 0;
            for (int i = 0; i < this.equip_slots.Length; i++)
            {
                if (this.equip_slots[i].shipEquip != null)
                    addSpace += this.equip_slots[i].shipEquip.spaceUpNum;
            }
            return baseSpace + addSpace;
        }
    }

    public int nextLevelAllCanUseSpace
    {
        get
        {
            // (level + 1 - 1) is just level, so with the same config, level 5 gives 10 + 5 * 2 =
            // 20 base space.
            int baseSpace = (int)vo.basics_space + (level + 1 - 1) * (int)vo.basics_space_lvup;
            var addSpace = 0;
            for (int i = 0; i < this.equip_slots.Length; i++)
            {
                if (this.equip_slots[i].shipEquip != null)
                    addSpace += this.equip_slots[i].shipEquip.spaceUpNum;
            }
            return baseSpace + addSpace;
        }
    }

    /// <summary>
    /// The arrays are sized from SystemDataContant, and their elements start null until assigned.
    /// </summary>
    public ShipSkillSlot[] skill_slots = new ShipSkillSlot[SystemDataContant.curMotherShipSkillNum];

    public ShipEquipSlot[] equip_slots = new ShipEquipSlot[SystemDataContant.curMotherShipEquipSlotNum];

    /// <summary>
    /// 解锁等级
    /// </summary>
    public int GetRequireSkillSlotUnLockLevel(int pos)
    {
        // Slot positions are 0-based, and field_number is 1-based. A config row must exist for
        // this ship and slot, because up_level is read without a check.
        var vo = StaticDataPool.configShipSkillSlotUnlockPool._datapool.Find((t) => t.ship_id == this.shipId && t.field_number == pos + 1);

        return vo.up_level;
    }

    //解锁，战力
    public double BattlePower
    {
        get
        {

            // Adds up the levels of skills in unlocked, non-empty slots; a skill that cannot be
            // found is logged and adds 0. For example, skills at levels 3 and 5 give 1 + 8 * 0.005
            // = 1.04.
            int lv = 0;

            foreach (var d in skill_slots)
            {
                if (d.isLock == false && d.skillDbId != 0)
                {
                    var ssk = Singleton<ShipSkillMgr>.Instance.GetByDBID(d.skillDbId);

                    if (ssk != null)
                        lv += ssk.skillLv;
                    else
                    {
                        Debug.LogError("服务器数据异常");
                    }
                }
            }
            return 1 + (double)(lv) * 0.005;
        }
    }

    public bool IsLock(int pos)
    {
        // A slot counts as locked while the ship is below the unlock level. After that it counts
        // as locked while any resource requirement is unmet.
        int unLockLevel = GetRequireSkillSlotUnLockLevel(pos);

        if (this.level < unLockLevel)
            return true;

        List<object[]> items = this.GetUnLockItems(pos);

        // Items come in pairs, so the affordability flags sit at the odd indices. Gold plus one
        // item gives four entries, and flags are checked at 1 and 3.
        for (int i = 1; i < items.Count; i = i + 2)
        {
            if (!(bool)items[i][0])
                return true;
        }

        return false;
    }

    /// <summary>
    /// Builds pairs in the order gold, diamond, item 1, item 2, item 3, and skips any cost of zero.
    /// The even entry holds {BoxRewardType, amount or ItemDrop}, and the odd entry holds {whether
    /// the player has enough}. With no costs the list is empty, so IsLock then depends only on
    /// level.
    /// </summary>
    public List<object[]> GetUnLockItems(int pos)
    {
        var vo = StaticDataPool.configShipSkillSlotUnlockPool._datapool.Find((t) => t.ship_id == this.shipId && t.field_number == pos + 1);

        List<object[]> items = new List<object[]>();

        if (vo.gold != 0)
        {
            items.Add(new object[] { BoxRewardType.gold, vo.gold });
            items.Add(new object[] { DataPool.Instance.roleInfo.gold >= vo.gold });
        }
        if (vo.diamond != 0)
        {
            items.Add(new object[] { BoxRewardType.diamond, vo.diamond });
            items.Add(new object[] { DataPool.Instance.roleInfo.diamond >= vo.diamond });
        }
        if (vo.item_id1 != 0)
        {
            items.Add(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = vo.item_id1, num = vo.item_num1 } });
            // Only the first stack returned for the item id is compared with the required count;
            // the Count check guards the index.
            items.Add(new object[] { DataPool.Instance.getItemsById(vo.item_id1).Count > 0 && DataPool.Instance.getItemsById(vo.item_id1)[0].num >= vo.item_num1 });
        }
        if (vo.item_id2 != 0)
        {
            items.Add(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = vo.item_id2, num = vo.item_num2 } });
            items.Add(new object[] { DataPool.Instance.getItemsById(vo.item_id2).Count > 0 && DataPool.Instance.getItemsById(vo.item_id2)[0].num >= vo.item_num2 });
        }

        if (vo.item_id3 != 0)
        {
            items.Add(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = vo.item_id3, num = vo.item_num3 } });
            items.Add(new object[] { DataPool.Instance.getItemsById(vo.item_id3).Count > 0 && DataPool.Instance.getItemsById(vo.item_id3)[0].num >= vo.item_num3 });
        }

        return items;
    }
}

/// <summary>
/// A skill slot; shipSkill resolves the skill through ShipSkillMgr by db id on every read.
/// </summary>
public class ShipSkillSlot
{
    public bool isLock;
    /// <summary>
    /// skill db id
    /// </summary>
    public long skillDbId;

    public ShipSkill shipSkill
    {
        get
        {
            return Singleton<ShipSkillMgr>.Instance.GetByDBID(skillDbId);
        }
    }
}

public class ShipEquipSlot
{
    public bool isLock;
    public ShipEquipType shipEquipType;
    public long shipEquipDbId = 0;

    /// <summary>
    /// Returns null for a locked slot or an id of 0 before any package lookup.
    /// </summary>
    public ShipEquip shipEquip
    {
        get
        {
            if (isLock) return null;
            if (shipEquipDbId == 0) return null;
            return Singleton<ShipEquipPackage>.Instance.GetByDBID(shipEquipDbId);
        }
    }

    public List<ShipEquip> backList
    {
        get
        {
            // The items of this slot's equipment type are copied into a new list, so changes to
            // the list do not touch the package's collection.
            List<ShipEquip> list = new List<ShipEquip>();
            list.AddRange(Singleton<ShipEquipPackage>.Instance.getCountByShipEquipType(this.shipEquipType));
            return list;
        }
    }
}
