/*
 * Caches bullet and bullet explosion prefabs by bullet id. Loading steps call InitBulletPool and
 * InitBulletFxPool with the id, SpawnBulletFx looks the explosion up later, and Release empties
 * both caches. arrowPool is neither filled nor cleared here.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗里子弹和子弹爆炸特效的预设，读条时按子弹 id 准备好；arrowPool 是联盟战按子弹 id 的子弹对象池。
    /// </summary>
    public class GameBttlePoolMgr
    {
        static GameBttlePoolMgr _instance;
        public static GameBttlePoolMgr Instance
        {
            get
            {
                if (_instance == null) _instance = new GameBttlePoolMgr();
                return _instance;
            }
        }

        public Dictionary<int, PoolMgr> arrowPool = new Dictionary<int, PoolMgr>();
        Dictionary<int, GameObject> bulletPrefabs = new Dictionary<int, GameObject>();
        Dictionary<int, GameObject> bulletFxPrefabs = new Dictionary<int, GameObject>();

        public void Init()
        {
            bulletPrefabs.Clear();
            bulletFxPrefabs.Clear();
        }

        /// <summary>
        /// 读条步骤：args = {子弹 id}。
        /// </summary>
        public void InitBulletPool(object[] args)
        {
            // args[0] must be a boxed int; loading the same id again replaces the entry.
            int bulletId = (int)args[0];
            bulletPrefabs[bulletId] = HotResources.Load<GameObject>(ResourcePath.Model.Bullet.prePath + "/" + bulletId);
        }

        /// <summary>
        /// 读条步骤：args = {子弹 id}，子弹的爆炸特效。
        /// </summary>
        public void InitBulletFxPool(object[] args)
        {
            int bulletId = (int)args[0];
            // The effect prefab is stored under the bullet's id, with _explosionFx appended only
            // to the load path.
            bulletFxPrefabs[bulletId] = HotResources.Load<GameObject>(ResourcePath.Model.Bullet.prePath + "/" + bulletId + "_explosionFx");
        }

        /// <summary>
        /// 在 center 放一次子弹 bulletId 的特效 fxName；特效一秒后销毁。
        /// </summary>
        public void SpawnBulletFx(int bulletId, string fxName, Vector3 center)
        {
            GameObject prefab;
            // Ids never loaded, or whose load gave null, spawn nothing.
            if (!bulletFxPrefabs.TryGetValue(bulletId, out prefab) || prefab == null) return;
            GameObject fx = (GameObject)Object.Instantiate(prefab);
            fx.name = fxName;
            fx.transform.position = center;
            // Removed after one second, whatever the effect's own length.
            Object.Destroy(fx, 1f);
        }

        /// <summary>
        /// 读条步骤：战斗结束时放掉。
        /// </summary>
        public void Release(object[] args)
        {
            // Ignores args and empties only the two prefab tables.
            Init();
        }
    }
}
