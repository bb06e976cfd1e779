/*
 * Caches loaded prefabs by resource path for the battle scene, behind one lazily created shared
 * instance. Hero, boss and stand-base prefabs all go through the same Load. Each path is fetched
 * from HotResources once and reused until Init clears the cache or the entry is removed. Loading
 * steps take an object[] argument list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗里机娘相关的预设：读条时预先加载，之后按机娘 id 取用。Init 清空上一场的缓存。
    /// </summary>
    public class HeroResUnitPool
    {
        static HeroResUnitPool _instance;
        public static HeroResUnitPool Instance
        {
            get
            {
                if (_instance == null) _instance = new HeroResUnitPool();
                return _instance;
            }
        }

        Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();

        public void Init()
        {
            cache.Clear();
        }

        GameObject Load(string path)
        {
            GameObject go;
            // A null entry is loaded again: a failed load stores null and is retried on the next
            // call, and a destroyed Unity object also compares equal to null.
            if (!cache.TryGetValue(path, out go) || go == null)
            {
                go = HotResources.Load<GameObject>(path);
                cache[path] = go;
            }
            return go;
        }

        public GameObject LoadHeroRes(int soulID)
        {
            // The path is the hero folder plus the id, e.g. id 1001 gives prePath/1001.
            return Load(ResourcePath.Model.Hero.prePath + "/" + soulID);
        }

        public GameObject LoadDragHeroRes(int heroID)
        {
            return Load(ResourcePath.Model.Hero.prePath + "/" + heroID);
        }

        public GameObject Load_ReadyFight_HeroGroundStand()
        {
            return Load(ResourcePath.Model.Hero.preTopPath + "/readyFight_heroGroundStand");
        }

        /// <summary>
        /// 把机娘的 Spine 动画模型挂到 parent 下。
        /// </summary>
        public GameObject AddHeroAnimModelGameObject(int soulID, GameObject parent)
        {
            return FixUtil.FightSceneLogic.AddPrefab_AsChild(parent, Load(ResourcePath.Model.HeroAnim.prePath + "/" + soulID));
        }

        /// <summary>
        /// 头顶的名字。
        /// </summary>
        public GameObject AddHeroNameGameObject(GameObject parent)
        {
            return FixUtil.FightSceneLogic.AddPrefab_AsChild(parent, Load(ResourcePath.Model.HeroAnim.prePathHeroName));
        }

        /// <summary>
        /// 读条步骤：args = {机娘 id}。
        /// </summary>
        public void PreLoadHeroRes(object[] args)
        {
            // args[0] must be a boxed int; any other type throws on the cast.
            LoadHeroRes((int)args[0]);
        }

        /// <summary>
        /// 读条步骤：世界 boss 的模型。
        /// </summary>
        public void LoadBossRes(object[] args)
        {
            Load(ResourcePath.Model.Boss.prePath + "/boss");
        }

        /// <summary>
        /// 读条步骤：释放准备界面的站位底座。
        /// </summary>
        public void ReleaseStandGroundRes(object[] args)
        {
            // Only forgets the cached reference; a later Load_ReadyFight_HeroGroundStand loads the
            // prefab again.
            cache.Remove(ResourcePath.Model.Hero.preTopPath + "/readyFight_heroGroundStand");
        }
    }
}
