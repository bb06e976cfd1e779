/*
 * Holds the setup of a pending battle: which battle it is, the enemy formation and locked
 * positions, and the player's heroes and mother ships that are still available to pick.
 * SetSelectHeroList rebuilds the hero lists from the player's cached heroes, filtered by type. The
 * constructor fills the ship list from every owned ship. After that, AddOneHero, RemoveOneHero and
 * RemoveOneMotherShip change only the id lists and raise the matching callback, so a list view
 * subscribed to those actions can add or drop a row.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗准备界面的数据：这次是什么战斗、对手阵型，以及可选(不在阵型里)的机娘和母舰列表。
    /// 机娘上阵时 RemoveOneHero，下阵时 AddOneHero，列表界面跟着信号增删。
    /// </summary>
    public class ReadyFightModel
    {
        /// <summary>
        /// Display row for one of the player's heroes, built only by SetSelectHeroList; soul keeps
        /// the cached hero it was made from.
        /// </summary>
        public class HeroInfo
        {
            public long dbId;
            public int heroId;
            public string name;
            public int quality;
            public CacheSoul soul;

            /// <summary>兵种：机娘配置里的 type（敌方和好友的只给了 heroId）。</summary>
            public int type
            {
                get
                {
                    // Looked up again on every read, and 0 when the hero id has no config entry.
                    ConfigHeroVo vo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroId);
                    return vo == null ? 0 : vo.type;
                }
            }
        }

        /// <summary>
        /// One enemy formation slot: a position and the hero config id standing there.
        /// </summary>
        public class MatrixUnit
        {
            public int pos;
            public int soulId;
        }

        public int battleType;
        public BingZhongType type = BingZhongType.ALL;
        public bool isDriverByLocal;
        public bool isToSaveJJCMatrix;
        public bool isClickOrDragHero = true;  // taps and drags on the hero list are allowed until a drag starts
        public int mapIndex;
        public int initEnergy;

        public int ectype_ectypeId;
        public int ectype_diff;
        public int event_id;
        public int event_diff;
        public int event_reward_point;
        public long arena_atkId;
        public int arena_rankNo;
        public SaveDefMatrixRequest curDefendMatrix;

        public List<MatrixUnit> enemyMatrix = new List<MatrixUnit>();
        public string enemyName;
        public int enemyPower;

        /// <summary>禁用站位，"1,3," 这样的服务器位置表。</summary>
        public string pos_lock = "";
        public List<int> pos_lock_array
        {
            // Strips the trailing comma and wraps the text in brackets before parsing, so "1,3,"
            // becomes "[1,3]" and the default empty string becomes "[]"; a new list is built on
            // every read.
            get { return GameTools.GetListByStringToInt("[" + pos_lock.TrimEnd(',') + "]"); }
        }
        public List<int> allowedSoulTypes = new List<int>();

        public bool isTowerMode
        {
            get { return battleType == (int)BattleType.BATTLE_TOWER; }
        }

        /// <summary>
        /// Ids in the order they were added; the dictionary below uses the same ids but is filled
        /// only by SetSelectHeroList, so AddOneHero and RemoveOneHero leave it untouched and a
        /// re-added hero still finds its info.
        /// </summary>
        public List<long> _curSelectHeroList = new List<long>();
        public Dictionary<long, HeroInfo> _curSelectHeroInfosList = new Dictionary<long, HeroInfo>();
        public List<long> _curSelectMotherShipList = new List<long>();

        /// <summary>新建的出征数据：自己所有的母舰都可出征（引导战斗不再另选）。</summary>
        public ReadyFightModel()
        {
            // Runs during construction, so a model built before ShipMgr holds any ships starts
            // with an empty ship list until SetSelectMotherShipList is called again.
            SetSelectMotherShipList();
        }

        public Action<long> addHeroDataSignal;
        public Action<long> removeHeroDataSignal;
        public Action<long> addMotherShipSignal;
        public Action<long> removeMotherShipSignal;

        /// <summary>从自己的机娘里选出类型在 soulTypes 中的，作为可上阵列表。</summary>
        public void SetSelectHeroList(List<int> soulTypes)
        {
            _curSelectHeroList.Clear();
            _curSelectHeroInfosList.Clear();
            foreach (CacheSoul soul in Singleton<DataPool>.Instance.herosDic.Values)
            {
                ConfigHeroVo vo = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
                // Heroes whose id has no config are skipped, as are types not in soulTypes; an
                // empty soulTypes leaves both collections empty, and rebuilding raises no add
                // callbacks.
                if (vo == null || !soulTypes.Contains(vo.type))
                    continue;
                HeroInfo info = new HeroInfo();
                info.dbId = soul.id;
                info.heroId = soul.soulId;
                info.name = vo.name;
                info.quality = soul.quality;
                info.soul = soul;
                _curSelectHeroInfosList[soul.id] = info;
                _curSelectHeroList.Add(soul.id);
            }
        }

        /// <summary>自己所有的母舰都可出征。</summary>
        public void SetSelectMotherShipList()
        {
            _curSelectMotherShipList.Clear();
            foreach (Ship ship in Singleton<ShipMgr>.Instance.ships.Values)
                _curSelectMotherShipList.Add(ship.dbId);
        }

        public void AddOneHero(long dbId)
        {
            // A duplicate returns without a callback, so listeners only ever see real additions.
            if (_curSelectHeroList.Contains(dbId))
                return;
            _curSelectHeroList.Add(dbId);
            if (addHeroDataSignal != null)
                addHeroDataSignal(dbId);
        }

        public void RemoveOneHero(long dbId)
        {
            // Remove reports whether the id was present; an absent id raises no callback.
            if (!_curSelectHeroList.Remove(dbId))
                return;
            if (removeHeroDataSignal != null)
                removeHeroDataSignal(dbId);
        }

        public void RemoveOneMotherShip(long dbId)
        {
            if (!_curSelectMotherShipList.Remove(dbId))
                return;
            if (removeMotherShipSignal != null)
                removeMotherShipSignal(dbId);
        }
    }
}
