/*
 * Static helpers used by the battle code: loading and parenting prefabs in the fight scene,
 * reading an enemy formation from JSON, grouping arrays, drawing distinct random indexes and
 * listing unit types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗模块的小工具：数组分组、随机挑选、配置里的敌方阵型解析、战斗场景里加载和挂预设。
    /// </summary>
    public static class FixUtil
    {
        public static class FightSceneLogic
        {
            public static T LoadAsset<T>(string path) where T : UnityEngine.Object
            {
                return HotResources.Load<T>(path);
            }

            /// <summary>实例化 prefab 挂到 parent 下，保持 prefab 自己的本地位置、旋转和缩放。</summary>
            public static GameObject AddPrefab_AsChild(GameObject parent, GameObject prefab)
            {
                GameObject go = UnityEngine.Object.Instantiate(prefab);
                // Passing false keeps local values, which are then set from the prefab so the copy
                // sits at the prefab's own offset under the parent.
                go.transform.SetParent(parent.transform, false);
                go.transform.localPosition = prefab.transform.localPosition;
                go.transform.localRotation = prefab.transform.localRotation;
                go.transform.localScale = prefab.transform.localScale;
                // Only the root takes the parent's layer; children keep their own.
                go.layer = parent.layer;
                return go;
            }
        }

        public static class JsonLogic
        {
            /// <summary>配置里的敌方阵型：[{"pos":服务器位置,"id":机娘id}, ...]。</summary>
            public static List<ReadyFightModel.MatrixUnit> parseSouls(string json)
            {
                List<ReadyFightModel.MatrixUnit> list = new List<ReadyFightModel.MatrixUnit>();
                JSONArray array = JSON.Parse(json).AsArray;
                // Input that is not a JSON array gives an empty list.
                if (array == null)
                    return list;
                for (int i = 0; i < array.Count; i++)
                    list.Add(new ReadyFightModel.MatrixUnit() { pos = array[i]["pos"].AsInt, soulId = array[i]["id"].AsInt });
                return list;
            }
        }

        /// <summary>每 cols 个一组(最后一组可以不满)。</summary>
        public static T[][] SpliteToArrays_CertainCols<T>(this T[] array, int cols)
        {
            List<T[]> result = new List<T[]>();
            // For 7 items and cols 3 the groups are 3, 3 and 1; an empty array gives no groups.
            for (int i = 0; i < array.Length; i += cols)
            {
                T[] row = new T[Math.Min(cols, array.Length - i)];
                Array.Copy(array, i, row, 0, row.Length);
                result.Add(row);
            }
            return result.ToArray();
        }

        /// <summary>每 rows 个一组(一竖列)，最后一组可以不满。</summary>
        public static List<List<T>> SpliteToArrays_CertianRows<T>(T[] array, int rows)
        {
            List<List<T>> result = new List<List<T>>();
            // Same grouping with rows as the group size: 5 items and rows 3 give [0,1,2] and
            // [3,4].
            foreach (T[] group in SpliteToArrays_CertainCols(array, rows))
                result.Add(new List<T>(group));
            return result;
        }

        /// <summary>从 0 到 length-1 里随机挑 num 个不同的下标(最多 length 个)。</summary>
        public static List<int> RandomSelect(int length, int num)
        {
            List<int> all = new List<int>();
            for (int i = 0; i < length; i++)
                all.Add(i);
            List<int> result = new List<int>();
            // Each pick leaves the pool, so indexes never repeat; num above length stops at
            // length, so length 3 with num 5 gives all three in random order.
            while (result.Count < num && all.Count > 0)
            {
                int k = UnityEngine.Random.Range(0, all.Count);
                result.Add(all[k]);
                all.RemoveAt(k);
            }
            return result;
        }

        /// <summary>全部兵种 1 到 6。</summary>
        public static List<int> getAllSoulType()
        {
            List<int> types = new List<int>();
            // The upper bound comes from SystemDataContant.maxSoulUseType and is inclusive.
            for (int i = 1; i <= SystemDataContant.maxSoulUseType; i++)
                types.Add(i);
            return types;
        }

        public static bool isLock(List<int> pos_lock_array, int pos)
        {
            return pos_lock_array.Contains(pos);
        }
    }
}
