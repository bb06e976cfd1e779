/*
 * Holds guild browsing data and the state of a resource war. Hero picks live in two PkData arrays:
 * tempPkDatas is the staged copy that the lineup screen edits, and pkData is committed from it by
 * SavePkData. InitResWarData fills any missing slots and copies the committed picks into staging.
 * initReadyModelData loads a war snapshot into the soul, position and role dictionaries, and
 * ClearResWarData empties them. Setters and mutators raise the matching Action callbacks when
 * subscribed.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-attacker stats keyed by role id in attakeRoles, with souls holding the pid of each of that
/// role's souls.
/// </summary>
public class attakeRoleInfo{
    public long roleId = 0;
    public string roleName = null;
    public int totleKillNum = 0;//英雄击杀总人数
    public int totleDestroy = 0;//总破坏次数
    public int maxMultiKill = 0;//最大连杀人数
    public int curAttakeNum = 0;//当前连续击杀数
    public List<long> souls = new List<long>();
}

public class GuildModel : Singleton<GuildModel>
{
    public int currentPage = 0;
    public GetUnionInfoReponse mineGuildInfo;
    public List<UnionMemberUnit> memberList;
    public List<MessageUnit> messageList;
    public List<SimpleUnionUnit> guildRandomList;
    public bool isAlreadyGetAllGuild = false;
    //guildDic[1]记录军团数据的列表，对应GetUnionNameListReq的guild_id_list=1，要查数据就要请求获取对应的guild_id_list,通过SendGetGuildList
    public Dictionary<int, List<SimpleUnionUnit>> guildDic = new Dictionary<int, List<SimpleUnionUnit>>();
    public SimpleUnionUnit searchedGuild;//搜索军团
    private float lastRandomGuildTime = 0;
    /// <summary>
    /// 可以随机军团
    /// 刷新间隔3秒
    /// </summary>
    public bool isCanRandomGuild {
        // Same consuming pattern as the friend checks, with a 3-second interval.
        get {
            bool isCan = false;
            if (lastRandomGuildTime == 0 || RealTime.time - lastRandomGuildTime >= 3) {
                isCan = true;
                lastRandomGuildTime = RealTime.time;
            }

            return isCan;
        }
    }

    /// <summary>
    /// Resets only the random-guild timer.
    /// </summary>
    public void Init() {
        lastRandomGuildTime = 0f;
    }

    //种族战数据
    public int resDefIndex = 0;//0：空闲 1：准备防守阵容 2：已经阵容
    public List<DefenceSoul> resDefInfo;
    /// <summary>
    /// Keyed by defence slot index. Writes made straight through resDefSoulDic bypass
    /// onResDefHeroListChange.
    /// </summary>
    private Dictionary<int, DefenceSoul> _resDefSoulDic = new Dictionary<int, DefenceSoul>();
    public Dictionary<int, DefenceSoul> resDefSoulDic { get { return _resDefSoulDic; } }
    public long curAddSoulDbId = 0;
    public void setResDefHeroList(int index, DefenceSoul value) {
        _resDefSoulDic[index] = value;
        if (onResDefHeroListChange != null)
            onResDefHeroListChange(index);
    }
    /// <summary>
    /// Notifies even when the index was not present.
    /// </summary>
    public void removeResDefHero(int index) {
        _resDefSoulDic.Remove(index);
        if (onResDefHeroListChange != null)
            onResDefHeroListChange(index);
    }
    /// <summary>
    /// Returns the slot holding the soul, or -1. If the same pid sits in several slots, the last
    /// one enumerated wins.
    /// </summary>
    public int getResDefHeroKey(long soulDbId) {
        int key = -1;
        foreach (var item in _resDefSoulDic) {
            if (item.Value.pid == soulDbId) key = item.Key;
        }
        return key;
    }
    /// <summary>
    /// Clears without notifying.
    /// </summary>
    public void clearResDefHeroList() {
        _resDefSoulDic.Clear();
    }
    public Action<int> onResDefHeroListChange;

    public GetMainResponse mainResWarInfo;
    public WarGuild curSelectmodel;

    public ResWarInfo readyBattleInfo;   //准备战斗的信息
    public bool isClickOrDragHero = true; //真表示对头像进行点击操作，假表示进行拖拽操作,true默认
    ///<summary>
    ///是否是队长
    ///</summary>
    public bool isCaptain = false;

    /// <summary>
    /// 战斗
    /// </summary>
    private PkData[] pkData = new PkData[4];//战斗时用的，提前保存为上阵的英雄数据
    public PkData[] tempPkDatas = new PkData[4];//预备上阵的英雄数据
    public BingZhongType type = BingZhongType.BZ_ZhanShen_BingZhong;
    public int atkTotleNum = 0;
    public int defTotleNum = 0;
    public UnionMemberUnit memberUnit;

    private GameObject GameObjectLight;

    public Dictionary<long, attakeRoleInfo> attakeRoles = new Dictionary<long, attakeRoleInfo>();
    private Dictionary<long, WarSoul> _defWarSouls = new Dictionary<long, WarSoul>();
    public Dictionary<long, WarSoul> defWarSouls { get { return _defWarSouls; } }
    private Dictionary<long, WarSoul> _attakeWarSouls = new Dictionary<long, WarSoul>();
    public Dictionary<long, WarSoul> attakeWarSouls { get { return _attakeWarSouls; } }
    private Dictionary<int, WarPos> _defWarpos = new Dictionary<int, com.torlebex.xxjn.proto.WarPos>();
    public Dictionary<int, WarPos> defWarpos { get { return _defWarpos; } }
    public void setDefWarPos(int pos_idx, WarPos warPos) {
        _defWarpos[pos_idx] = warPos;
        if (onDefWarPosChange != null) onDefWarPosChange();
    }
    public void removeDefWarPos(int pos_idx) {
        _defWarpos.Remove(pos_idx);
        if (onDefWarPosChange != null) onDefWarPosChange();

    }
    private Dictionary<int, WarPos> _atkWarpos = new Dictionary<int, com.torlebex.xxjn.proto.WarPos>();
    public Dictionary<int, WarPos> atkWarpos { get { return _atkWarpos; } }

    public string defGuildName = null;

    public Dictionary<int, List<GuildFightHeroModel>> inBattleHeroModels = new Dictionary<int, List<GuildFightHeroModel>>();

    /// <summary>
    /// Creates a directional light named onlyLight when GameObject.Find returns none; Find only
    /// sees active objects. Slots that are still null get an empty marker (ids -1, name null). The
    /// committed picks are then copied into staging, so this must run before the staging methods,
    /// whose slots are null until then.
    /// </summary>
    public void InitResWarData()
    {
        GameObject onlyLight = GameObject.Find("onlyLight");
        if(onlyLight == null)
        {
            GameObjectLight = new GameObject("onlyLight");
            Light light = GameObjectLight.AddComponent<Light>();
            light.type = LightType.Directional;
            light.intensity = 1;
        }

        for (int i = 0; i < 4; i++)
        {
            if(pkData[i] == null)
            {
                pkData[i] = new PkData();
                pkData[i].dbID = -1;
                pkData[i].heroID = -1;
                pkData[i].heroName = null;
            }
            if(tempPkDatas[i] == null)
            {
                tempPkDatas[i] = new PkData();
            }

            tempPkDatas[i].dbID = pkData[i].dbID;
            tempPkDatas[i].heroID = pkData[i].heroID;
            tempPkDatas[i].heroName = pkData[i].heroName;
        }
    }

    /// <summary>
    /// A null obj is ignored. Each child is passed to NGUITools.Destroy, and DetachChildren then
    /// unparents any child still attached.
    /// </summary>
    public void ClearAllChildren(GameObject obj)
    {
        if (obj == null) return;
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            NGUITools.Destroy(obj.transform.GetChild(i).gameObject);
        }
        obj.transform.DetachChildren();
    }

    /// <summary>
    /// Copies fields into the staged slot rather than storing data. Indices outside 0-3 are logged
    /// and ignored, and a null data throws.
    /// </summary>
    public void SetPkLeftPlayerData(int index, PkData data)
    {
        if (index < 0 || index > 3)
        {
            Debug.Log("拖拽英雄的索引值超出0-3的范围 传入值为" + index);
            return;
        }

        tempPkDatas[index].dbID = data.dbID;

        string aa =  string.Format("Set1111111111111111111111111111111111pkData[{0}].dbID = {1};", index, data.dbID);
        Debug.Log(aa);

        tempPkDatas[index].heroID = data.heroID;
        tempPkDatas[index].heroName = data.heroName;
    }

    /// <summary>
    /// Returns the staged object itself, so the caller's edits change staging directly.
    /// </summary>
    public PkData GetPkLeftPlayerData(int index)
    {
        if (index < 0 || index > 3)
        {
            Debug.Log("拖拽英雄的索引值超出0-3的范围 传入值为" + index);
            return null;
        }
        return tempPkDatas[index];
    }

    //点击开战
    public void SavePkData()
    {
        for (int i = 0; i < 4; i++)
        {
            pkData[i].dbID = tempPkDatas[i].dbID;
            pkData[i].heroID = tempPkDatas[i].heroID;
            pkData[i].heroName = tempPkDatas[i].heroName;
        }
    }

    /// <summary>
    /// Returns the live committed array, not a copy.
    /// </summary>
    public PkData[] GetPKData()
    {
        return pkData;
    }

    /// <summary>
    /// Has no bounds check, so an index outside 0-3 throws.
    /// </summary>
    public void SetInitializePKData(int index)
    {
        tempPkDatas[index].dbID = -1;
        tempPkDatas[index].heroID = -1;
        tempPkDatas[index].heroName = null;
    }

    /// <summary>
    /// Resets only committed slots; the next InitResWarData copies these empties into staging.
    /// </summary>
    public void clearPkData()
    {
        if (pkData != null)
        {
            for (int i = 0; i < pkData.Length; i++)
            {
                if (pkData[i] != null)
                {
                    pkData[i].dbID = -1;
                    pkData[i].heroID = -1;
                    pkData[i].heroName = null;
                }
            }
        }
    }

    /// <summary>
    /// Needs readyBattleInfo set beforehand, because the attack roles come from it. Current and
    /// total crystals both start at the received values, and soul_speed is scaled by 10, so 1.5
    /// becomes 15. Dictionary entries are assigned by key without clearing first, so entries from
    /// an earlier war remain unless ClearResWarData ran.
    /// </summary>
    public void initReadyModelData(PushWarReady res)
    {
        hasFirstBlood = true;
        defTotleNum = 0;
        atkTotleNum = 0;
        leftTotalKill = 0;
        rightTotalKill = 0;
        atkTotleCrystalNum = res.atk_crystal;
        atkCrystalNum = res.atk_crystal;
        defTotleCrystalNum = res.def_crystal;
        defCrystalNum = res.def_crystal;
        soulSpeed = res.soul_speed * 10f;
        curKillFxRole = null;
        foreach (var role in readyBattleInfo.attack_roles)
        {
            attakeRoleInfo roleInfo = new attakeRoleInfo();
            roleInfo.roleId = role.role_id;
            roleInfo.roleName = role.role_name;
            roleInfo.curAttakeNum = 0;
            // A repeated role id replaces the earlier entry with the new one.
            attakeRoles[role.role_id] = roleInfo;
            foreach (var soul in role.souls)
            {
                roleInfo.souls.Add(soul.pid);
            }
        }
        foreach (var soul in res.def_souls)
        {
            _defWarSouls[soul.pid] = soul;
        }
        foreach (var soul in res.atk_souls)
        {
            _attakeWarSouls[soul.pid] = soul;
        }
        foreach (var pos in res.def_pos)
        {
            _defWarpos[pos.idx] = pos;
        }
        foreach (var pos in res.atk_pos)
        {
            _atkWarpos[pos.idx] = pos;
        }
    }

    /// <summary>
    /// Leaves the kill totals and tempPkDatas as they are. The two crystal assignments each raise
    /// onCrystalNumChange.
    /// </summary>
    public void ClearResWarData()
    {
        hasFirstBlood = true;
        isCaptain = false;
        defTotleNum = 0;
        atkTotleNum = 0;
        atkTotleCrystalNum = 0;
        atkCrystalNum = 0;
        defTotleCrystalNum = 0;
        defCrystalNum = 0;
        soulSpeed = 0;
        curKillFxRole = null;
        _defWarSouls.Clear();
        _attakeWarSouls.Clear();
        _defWarpos.Clear();
        _atkWarpos.Clear();
        inBattleHeroModels.Clear();
        attakeRoles.Clear();
        clearPkData();
    }

    /// <summary>
    /// Matches the four-slot PkData arrays and their 0-3 index checks.
    /// </summary>
    public const int nPosMax = 4;//队伍最多人数

    public const int killNumFx = 10;
    public attakeRoleInfo curKillFxRole = null;

    public float soulSpeed;
    public PushWarReady readyModel;

    private int _leftTotalKill = 0;
    /// <summary>
    /// Notifies on every assignment, including an unchanged value; rightTotalKill does the same.
    /// </summary>
    public int leftTotalKill {
        get { return _leftTotalKill; }
        set {
            _leftTotalKill = value;
            if (onTotalKillChange != null) onTotalKillChange();
        }
    }

    private int _rightTotalKill = 0;
    public int rightTotalKill {
        get { return _rightTotalKill; }
        set {
            _rightTotalKill = value;
            if (onTotalKillChange != null) onTotalKillChange();
        }
    }

    /// <summary>
    /// These keep the starting values from initReadyModelData, and only the counters below raise
    /// onCrystalNumChange.
    /// </summary>
    public int atkTotleCrystalNum = 0;
    public int defTotleCrystalNum = 0;
    private int _atkCrystalNum = 0;
    public int atkCrystalNum {
        get { return _atkCrystalNum; }
        set { _atkCrystalNum = value;
            if (onCrystalNumChange != null) onCrystalNumChange();
        }
    }
    private int _defCrystalNum = 0;
    public int defCrystalNum {
        get { return _defCrystalNum; }
        set { _defCrystalNum = value;
            if (onCrystalNumChange != null) onCrystalNumChange();
        }
    }
    public Action onCrystalNumChange;
    public Action startCDsignal;
    public Action endCDsignal;
    public Action onTotalKillChange;

    public bool hasFirstBlood = false; //是否出现了第一滴血

    public Action onDefWarPosChange;
}
