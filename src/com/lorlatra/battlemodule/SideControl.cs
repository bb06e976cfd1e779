/*
 * Owns one side's army objects plus a cache of armies pre-built per grid cell. During loading,
 * PreSpawnArmyControlV2 goes through the current ArmyManager's side to create an empty
 * ArmyControlV2 GameObject for a cell. SpawnArmy later takes the cached object for the army's
 * starting cell, drops it from the cache, initialises it and records it in allArmyList. A cell
 * that was never pre-built gets a fresh object at spawn time.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 一方的全部部队。读条时 PreSpawnArmyControlV2 先按格子建好部队对象，出场(SpawnArmy)时按 ArmyData 的格子取用，
    /// 没有预建的就当场建。
    /// </summary>
    public class SideControl
    {
        public SideType sideType;
        public List<ArmyControlV2> allArmyList = new List<ArmyControlV2>();
        Dictionary<int, ArmyControlV2> preArmys = new Dictionary<int, ArmyControlV2>();

        public SideControl(SideType sideType)
        {
            this.sideType = sideType;
        }

        /// <summary>
        /// 读条步骤：args = {阵营, 行, 列}。
        /// </summary>
        public static void PreSpawnArmyControlV2(object[] args)
        {
            GetPreArmy((SideType)args[0], (int)args[1], (int)args[2]);
        }

        public static ArmyControlV2 GetPreArmy(SideType side, int row, int column)
        {
            return ArmyManager.Current.sides[(int)side].GetOrCreateArmy(row, column);
        }

        ArmyControlV2 GetOrCreateArmy(int row, int column)
        {
            // Packs the cell into one key, so row 2, column 5 gives 205; keys stay distinct only
            // while columns stay between 0 and 99.
            int key = row * 100 + column;
            ArmyControlV2 army;
            if (!preArmys.TryGetValue(key, out army))
            {
                GameObject go = new GameObject("army_" + sideType + "_" + row + "_" + column);
                go.transform.SetParent(ArmyManager.Current.transform, false);
                army = go.AddComponent<ArmyControlV2>();
                preArmys.Add(key, army);
            }
            return army;
        }

        public ArmyControlV2 SpawnArmy(ArmyData armyData)
        {
            ArmyControlV2 army = GetOrCreateArmy(armyData.init_rowIndex, armyData.init_columnIndex);
            // Clearing the cache entry means a later army on the same cell gets a new object
            // instead of this one.
            preArmys.Remove(armyData.init_rowIndex * 100 + armyData.init_columnIndex);
            army.Init(this, armyData);
            allArmyList.Add(army);
            return army;
        }

        public bool isAllDead
        {
            // Also true when no army has spawned, because TrueForAll returns true for an empty
            // list.
            get { return allArmyList.TrueForAll(t => t.isAllDead); }
        }
    }
}
