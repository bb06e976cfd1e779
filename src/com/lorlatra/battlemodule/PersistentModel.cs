/*
 * Keeps battle formations per identity string: a Rows by Cols grid of cells plus the chosen mother
 * ship. Formations are cached in a static dictionary and saved to PlayerPrefs under a key built
 * from player id, role id and identity. getPersistInstance returns the cached model or builds one
 * from the saved string, and SaveItSelf writes it back in the same format. The matrix property
 * produces the comma list sent to the server. Edits go through SetMatrixUnit, ResetMarixUnit and
 * the mother-ship setters, each firing its optional signal after the data changes. Init clears
 * only the memory cache, not the saved data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 出征阵型：左侧格子里站的机娘(dbId/soulId/是否助战)和出征母舰，按 identity 存在本地，下次进入同类战斗时恢复。
    /// 空格子的 dbId 是 long.MinValue；没有母舰时 _curSelectMotherShip 也是 long.MinValue。
    /// </summary>
    public class PersistentModel
    {
        public enum Kind
        {
            Unspecified, Base, Arena, ARENA, Event, EvenUnit, Tower, TOWER_BATTLE, attackTower, TenThousandsWar, Fighting,
            Resurrection, TwoArrays, MilitaryFight, PK_BOSS, PersistConfig, WorldBossPKPeek, BBOSS_WORLD_WEAKENED,
            cacheSoulInBattle, fightingOutside
        }

        public class MatrixCell
        {
            /// <summary>
            /// long.MinValue marks an empty cell; the save string, the server matrix and the
            /// counters all skip such cells.
            /// </summary>
            public long dbId = long.MinValue;
            public int soulId;
            public bool isFriend;
        }

        public class ModelData
        {
            /// <summary>
            /// Keyed by GetMatrixIndex(row, column). The constructor creates a cell for every
            /// index, so a lookup by a valid row and column always finds one.
            /// </summary>
            public Dictionary<int, MatrixCell> _curSaveMatrix = new Dictionary<int, MatrixCell>();
            public long _curSelectMotherShip = long.MinValue;
            public long curSoulDbId;
        }

        public static string mName = "PersistentModel";
        /// <summary>
        /// Memory cache of models by identity, shared by all callers until Init or Reset removes
        /// entries.
        /// </summary>
        private static Dictionary<string, PersistentModel> instances = new Dictionary<string, PersistentModel>();

        public string identity;
        public ModelData modelData = new ModelData();

        public Action<int, int, long> setMatrixUnitSignal;
        public Action<int, int> reSetMatrixUnitSignal;
        public Action<long> setCurSelectMotherShipSignal;
        public Action<long> resetCurSelectMotherShipSignal;

        static int Rows { get { return GlobalFightConfig.MapConfig.GRID_ROW_NUM; } }
        static int Cols { get { return GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; } }

        public PersistentModel(string identity)
        {
            this.identity = identity;
            // Every grid position gets an empty cell up front, so later code can index the
            // dictionary without checking.
            for (int i = 0; i < Rows; i++)
                for (int j = 0; j < Cols; j++)
                    modelData._curSaveMatrix[GetMatrixIndex(i, j)] = new MatrixCell();
        }

        /// <summary>服务器下发的阵型：rsId 是母舰，matrix 是按服务器位置排列、逗号分隔的 dbId(0 为空)。</summary>
        public PersistentModel(long rsId, string identity, string matrix) : this(identity)
        {
            modelData._curSelectMotherShip = rsId;
            string[] ids = string.IsNullOrEmpty(matrix) ? new string[0] : matrix.Split(',');
            for (int i = 0; i < Rows; i++)
                for (int j = 0; j < Cols; j++)
                {
                    // The server string is ordered by server position, so each local cell reads
                    // the entry that LocalPos_To_ServerPos gives. A missing, unparsable or 0 entry
                    // leaves the cell empty.
                    int pos = GlobalFightConfig.MapConfig.LocalPos_To_ServerPos(i, j);
                    long dbId;
                    if (pos < ids.Length && long.TryParse(ids[pos], out dbId) && dbId != 0)
                    {
                        CacheSoul soul;
                        Singleton<DataPool>.Instance.herosDic.TryGetValue(dbId, out soul);
                        MatrixCell cell = modelData._curSaveMatrix[GetMatrixIndex(i, j)];
                        cell.dbId = dbId;
                        // A dbId not found in herosDic still occupies the cell, with soulId 0;
                        // isFriend stays false.
                        cell.soulId = soul != null ? soul.soulId : 0;
                    }
                }
        }

        public static void Init()
        {
            instances.Clear();
        }

        /// <summary>世界 boss 出击(PK_BOSS)和削弱(BBOSS_WORLD_WEAKENED)的机娘就是 boss 阵型里的机娘：三者是同一份阵型。军团战结算(cacheSoulInBattle)的机娘就是军团战出战(MilitaryFight)的阵型。</summary>
        public static string GetIdentity(Kind kind)
        {
            if (kind == Kind.cacheSoulInBattle)
                return Kind.MilitaryFight.ToString();
            // Example: PK_BOSS and BBOSS_WORLD_WEAKENED both give "WorldBossPKPeek"; any other
            // kind gives its own name.
            return (kind == Kind.BBOSS_WORLD_WEAKENED || kind == Kind.PK_BOSS ? Kind.WorldBossPKPeek : kind).ToString();
        }

        public static string GetIdentity(Kind kind, int id)
        {
            // Example: Kind.Tower with id 3 gives "Tower_3".
            return kind + "_" + id;
        }

        public static int GetMatrixIndex(int row, int column)
        {
            // Row-major: with 3 columns, row 2 column 1 gives 7.
            return row * Cols + column;
        }

        static string PrefsKey(object humanId, long roleId, string identity, string name)
        {
            // Example: name PersistentModel, player 42, role 7 and identity Arena give
            // "PersistentModel_42_7_Arena".
            return name + "_" + humanId + "_" + roleId + "_" + identity;
        }

        static string PrefsKey(string identity)
        {
            DataPool pool = Singleton<DataPool>.Instance;
            // With no player object the player part is empty, e.g. "PersistentModel__7_Arena".
            return PrefsKey(pool.loginVo.player != null ? (object)pool.loginVo.player.playerId : "", pool.roleId, identity, mName);
        }

        /// <summary>取 identity 的阵型：先找内存，再读本地存档，都没有就新建空阵型。localDrive 的(引导战斗)不读存档。</summary>
        public static PersistentModel getPersistInstance(bool localDrive, string identiy, params object[] args)
        {
            // A localDrive model is fresh and empty and is not put in the cache, so the next call
            // returns another new one.
            if (localDrive)
                return new PersistentModel(identiy);
            PersistentModel model;
            if (!instances.TryGetValue(identiy, out model))
            {
                model = new PersistentModel(identiy);
                // Saved text is read only on the first request for an identity. Later calls get
                // the cached object, including any unsaved edits.
                model.Load(PlayerPrefs.GetString(PrefsKey(identiy), ""));
                instances[identiy] = model;
            }
            return model;
        }

        /// <summary>Outside a fight: the formation kept in memory or in the local save, or null when neither holds one.</summary>
        public static PersistentModel getPersistInstanceFightingOutside(string identiy)
        {
            // Returns null only when the identity is neither cached nor has a non-empty saved
            // string; otherwise it goes through the normal cached path.
            if (!instances.ContainsKey(identiy) && string.IsNullOrEmpty(PlayerPrefs.GetString(PrefsKey(identiy), "")))
                return null;
            return getPersistInstance(false, identiy);
        }

        /// <summary>丢掉某个角色某类阵型的存档(例如爬塔重置后)。</summary>
        public static void Reset(object humanId, long roleID, string uid, string name)
        {
            // The key is built from the given name, while the cache entry is removed by uid alone.
            PlayerPrefs.DeleteKey(PrefsKey(humanId, roleID, uid, name));
            instances.Remove(uid);
        }

        void Load(string saved)
        {
            // With no saved text, every cell stays empty and no mother ship is selected.
            if (string.IsNullOrEmpty(saved))
                return;
            string[] parts = saved.Split('|');
            // The format is the one SaveItSelf writes. Parsing uses Parse, so a malformed string
            // throws. Indexes with no cell, e.g. from a larger grid, are skipped.
            modelData._curSelectMotherShip = long.Parse(parts[0]);
            for (int i = 1; i < parts.Length; i++)
            {
                string[] f = parts[i].Split(':');
                MatrixCell cell;
                if (modelData._curSaveMatrix.TryGetValue(int.Parse(f[0]), out cell))
                {
                    cell.dbId = long.Parse(f[1]);
                    cell.soulId = int.Parse(f[2]);
                    cell.isFriend = f[3] == "1";
                }
            }
        }

        public void SaveItSelf()
        {
            StringBuilder sb = new StringBuilder(modelData._curSelectMotherShip.ToString());
            foreach (var kv in modelData._curSaveMatrix)
            {
                // Only occupied cells are written, so "123|4:567:1001:0" means ship 123 and one
                // own unit at index 4, with dbId 567 and soulId 1001.
                if (kv.Value.dbId != long.MinValue)
                    sb.Append("|").Append(kv.Key).Append(":").Append(kv.Value.dbId).Append(":").Append(kv.Value.soulId).Append(":").Append(kv.Value.isFriend ? "1" : "0");
            }
            PlayerPrefs.SetString(PrefsKey(identity), sb.ToString());
        }

        /// <summary>发给服务器的阵型：按服务器位置排列、逗号分隔的 dbId，空位和助战机娘为 0。</summary>
        public string matrix
        {
            get
            {
                long[] ids = new long[Rows * Cols];
                for (int i = 0; i < Rows; i++)
                    for (int j = 0; j < Cols; j++)
                    {
                        MatrixCell cell = modelData._curSaveMatrix[GetMatrixIndex(i, j)];
                        int pos = GlobalFightConfig.MapConfig.LocalPos_To_ServerPos(i, j);
                        // Friend units and empty cells stay 0, and a server position past the end
                        // of the array is skipped.
                        if (cell.dbId != long.MinValue && !cell.isFriend && pos < ids.Length)
                            ids[pos] = cell.dbId;
                    }
                return string.Join(",", ids);
            }
        }

        public int curStandSoulNum
        {
            // Friend units are counted too, since this counts every occupied cell.
            get { return curMartixSoulDbIdNums.Count; }
        }

        public List<long> curMartixSoulDbIdNums
        {
            get
            {
                List<long> list = new List<long>();
                foreach (MatrixCell cell in modelData._curSaveMatrix.Values)
                    if (cell.dbId != long.MinValue)
                        list.Add(cell.dbId);
                return list;
            }
        }

        public bool hasFriendSoul
        {
            get
            {
                foreach (MatrixCell cell in modelData._curSaveMatrix.Values)
                    if (cell.dbId != long.MinValue && cell.isFriend)
                        return true;
                return false;
            }
        }

        public void SetMatrixUnit(int row, int col, long dbId, int soulId, bool isFriend = false)
        {
            MatrixCell cell = modelData._curSaveMatrix[GetMatrixIndex(row, col)];
            cell.dbId = dbId;
            cell.soulId = soulId;
            cell.isFriend = isFriend;
            if (setMatrixUnitSignal != null)
                setMatrixUnitSignal(row, col, dbId);
        }

        public void ResetMarixUnit(int row, int col)
        {
            MatrixCell cell = modelData._curSaveMatrix[GetMatrixIndex(row, col)];
            cell.dbId = long.MinValue;
            cell.soulId = 0;
            cell.isFriend = false;
            if (reSetMatrixUnitSignal != null)
                reSetMatrixUnitSignal(row, col);
        }

        public void ResetAllMarixUnit()
        {
            for (int i = 0; i < Rows; i++)
                for (int j = 0; j < Cols; j++)
                    if (modelData._curSaveMatrix[GetMatrixIndex(i, j)].dbId != long.MinValue)
                        ResetMarixUnit(i, j);
        }

        /// <summary>机娘在阵型中的 [行, 列]；不在阵型中时为空表。</summary>
        public List<int> GetCurSoulDbIdMartixPosition(long dbId)
        {
            for (int i = 0; i < Rows; i++)
                for (int j = 0; j < Cols; j++)
                    if (modelData._curSaveMatrix[GetMatrixIndex(i, j)].dbId == dbId)
                        return new List<int> { i, j };
            return new List<int>();
        }

        /// <summary>阵型中同一机娘(soulId)所在的 [行, 列]；没有时为 null。</summary>
        public int[] HasSameSoulId(int heroId)
        {
            for (int i = 0; i < Rows; i++)
                for (int j = 0; j < Cols; j++)
                {
                    MatrixCell cell = modelData._curSaveMatrix[GetMatrixIndex(i, j)];
                    // Compares soulId only on occupied cells, so the same hero under another dbId
                    // is found.
                    if (cell.dbId != long.MinValue && cell.soulId == heroId)
                        return new int[] { i, j };
                }
            return null;
        }

        public bool IsFriendSoul(long dbId)
        {
            List<int> pos = GetCurSoulDbIdMartixPosition(dbId);
            return pos.Count > 0 && modelData._curSaveMatrix[GetMatrixIndex(pos[0], pos[1])].isFriend;
        }

        public bool isInBattle(long dbId)
        {
            // True when the id is in any cell or is the selected mother ship.
            return GetCurSoulDbIdMartixPosition(dbId).Count > 0 || modelData._curSelectMotherShip == dbId;
        }

        public bool isMatrixZero()
        {
            return curStandSoulNum == 0;
        }

        public bool isReachLimit()
        {
            // Strictly greater, so a count equal to the limit returns false.
            return curStandSoulNum > Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.min);
        }

        /// <summary>将机娘或者母舰从阵型中移除</summary>
        public void RemoveHero(long dbId)
        {
            List<int> pos = GetCurSoulDbIdMartixPosition(dbId);
            if (pos.Count > 0)
                ResetMarixUnit(pos[0], pos[1]);
            // Checked independently of the cell lookup above, so an id that is both in a cell and
            // the selected ship is removed from both.
            if (modelData._curSelectMotherShip == dbId)
                ResetCurMotherShip();
        }

        public void SetCurMotherShip(long dbId)
        {
            modelData._curSelectMotherShip = dbId;
            if (setCurSelectMotherShipSignal != null)
                setCurSelectMotherShipSignal(dbId);
        }

        public void ResetCurMotherShip()
        {
            long old = modelData._curSelectMotherShip;
            // The signal receives the id that was selected before the reset.
            modelData._curSelectMotherShip = long.MinValue;
            if (resetCurSelectMotherShipSignal != null)
                resetCurSelectMotherShipSignal(old);
        }

        /// <summary>阵型中自己的机娘(不含助战)。</summary>
        public List<object> getListCacheSoul()
        {
            List<object> list = new List<object>();
            foreach (MatrixCell cell in modelData._curSaveMatrix.Values)
            {
                CacheSoul soul;
                // Friend units and dbIds missing from herosDic are left out.
                if (cell.dbId != long.MinValue && !cell.isFriend && Singleton<DataPool>.Instance.herosDic.TryGetValue(cell.dbId, out soul))
                    list.Add(soul);
            }
            return list;
        }

        public string powerNum()
        {
            int power = 0;
            // Sums GetSoulBattlePower over own units only, so friend units add nothing; the sum is
            // returned as text.
            foreach (CacheSoul soul in getListCacheSoul())
                power += Formula.GetSoulBattlePower(soul.id);
            return power.ToString();
        }
    }
}
