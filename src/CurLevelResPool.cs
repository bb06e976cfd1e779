/*
 * Caches the current level's assets in two dictionaries keyed by full resource path: prefabs
 * filled by the preload steps, and sound assets filled on demand. Init empties the prefab cache
 * for each loading run but keeps sound entries. ReleaseMusicResPoolRes drops the whole sound pool,
 * and the next sound load rebuilds it through InitMusic. A path whose entry is missing or null is
 * loaded again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 当前关卡的资源池：读条时预载的士兵、子弹和子弹爆炸特效，以及界面和战斗里用到的音效（按路径缓存）。
/// </summary>
public class CurLevelResPool
{
    static CurLevelResPool _instance;
    public static CurLevelResPool Instance
    {
        get
        {
            if (_instance == null) _instance = new CurLevelResPool();
            return _instance;
        }
    }

    //士兵、子弹、子弹特效
    Dictionary<string, GameObject> resPool = new Dictionary<string, GameObject>();
    //音效
    public Dictionary<string, Object> battelMusicPool;

    /// <summary>
    /// 开始读条时清空上一场的预设。
    /// </summary>
    public void Init()
    {
        resPool.Clear();
        InitMusic();
    }

    /// <summary>
    /// 音效池不存在时建一个；已有的缓存保留。
    /// </summary>
    public void InitMusic()
    {
        if (battelMusicPool == null)
            battelMusicPool = new Dictionary<string, Object>();
    }

    public AudioClip LoadMusicRes(musicType type, string musicName)
    {
        return LoadMusicRes<AudioClip>(type, musicName);
    }

    /// <summary>
    /// 机娘的语音在 Soul 目录，击杀特效音在 kills 目录，其余在 Sound 目录。没有这个资源时返回 null。
    /// </summary>
    public T LoadMusicRes<T>(musicType type, string musicName) where T : Object
    {
        // Rebuilds the pool here because ReleaseMusicResPoolRes may have set it to null.
        InitMusic();
        string prePath = ResourcePath.Music.sound_PrePath;
        if (type == musicType.Unit)
            prePath = ResourcePath.Music.soul_PrePath;
        else if (type == musicType.GUILD_killFx)
            prePath = ResourcePath.Music.kills_PrePath;
        // The key includes the folder prefix, so one name under two types is cached twice. For
        // example, type Unit and name "a" give soul_PrePath + "/a".
        string path = prePath + "/" + musicName;
        Object res;
        if (!battelMusicPool.TryGetValue(path, out res) || res == null)
        {
            res = HotResources.Load<T>(path);
            battelMusicPool[path] = res;
        }
        // Once a path is cached as one asset type, a request for it as another type returns null
        // and does not reload.
        return res as T;
    }

    /// <summary>
    /// 读条步骤：args = {阵营, 兵种 id}。
    /// </summary>
    public void PreLoadSoliderRes(object[] args)
    {
        // args[1] must be a boxed int; unboxing any other type throws. A failed load stores null,
        // so the next call tries again.
        Load(ResourcePath.Model.Solider.prePath + "/" + (int)args[1]);
    }

    /// <summary>
    /// 读条步骤：args = {子弹 id}。
    /// </summary>
    public void PreLoadBulletRes(object[] args)
    {
        Load(ResourcePath.Model.Bullet.prePath + "/" + (int)args[0]);
    }

    /// <summary>
    /// 读条步骤：args = {子弹 id}，子弹的爆炸特效。
    /// </summary>
    public void PreLoadBulletFxRes(object[] args)
    {
        // For bullet id 12 this loads Bullet.prePath + "/12_explosionFx".
        Load(ResourcePath.Model.Bullet.prePath + "/" + (int)args[0] + "_explosionFx");
    }

    /// <summary>
    /// 读条步骤：战斗结束时放掉音效池。
    /// </summary>
    public void ReleaseMusicResPoolRes(object[] args)
    {
        battelMusicPool = null;
    }

    void Load(string path)
    {
        if (!resPool.ContainsKey(path) || resPool[path] == null)
            resPool[path] = HotResources.Load<GameObject>(path);
    }
}
