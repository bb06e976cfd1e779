/*
 * Holds the client-side state of the expedition feature: the selected chapter, expedition and
 * ship, and the heroes assigned to numbered lineup slots. The chapter and ship setters and the
 * slot mutators raise callbacks so that views can redraw. Running expeditions are not stored here;
 * lookups scan DataPool's expeditionDic by expeditionId. Hero eligibility depends on heroBoxIndex
 * and curSelectExpedition being set first, as the slot click handler does.
 */
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class ExpeditionModel
{
    /// <summary>
    /// Slot number of the hero slot clicked most recently; isMeetConditions uses it to pick the
    /// soultype_N rule.
    /// </summary>
    public int heroBoxIndex;
    /// <summary>
    /// Invoked with the previous and the new chapter on every assignment, even when the same
    /// chapter is assigned again.
    /// </summary>
    public System.Action<EctypeChapterInfo, EctypeChapterInfo> curSelectChapterChangeSignal;

    public bool isRentShip = false;
    
    private Ship _ship;
    private EctypeChapterInfo _curSelectChapter;
    private ExpeditionInfo _curExpeditionInfo;
    /// <summary>
    /// Keyed by slot number; each hero box view looks up its own index here.
    /// </summary>
    Dictionary<int, CacheSoul> _expeditionHeroList = new Dictionary<int, CacheSoul>();
  
    public EctypeChapterInfo curSelectChapter
    {
        get { return _curSelectChapter; }
        set 
        {
            EctypeChapterInfo temp = _curSelectChapter;
            _curSelectChapter = value;
            if (curSelectChapterChangeSignal != null)
                curSelectChapterChangeSignal(temp,_curSelectChapter);
        }
    }

    public ExpeditionInfo curSelectExpedition
    {
        get { return _curExpeditionInfo; }
        set { _curExpeditionInfo = value; }
    }

    public System.Action<int> onExpeditionHeroListChange;
    public System.Action onCurSelectShipChange;

    public Ship curSelectShip
    {
        get { return _ship; }
        set
        {
            _ship = value;
            if (onCurSelectShipChange != null)
                onCurSelectShipChange();
        }
    }

    /// <summary>
    /// Builds one ExpeditionInfo per static row of the chapter, marked unlocked when the row's
    /// checkpoint stage has been passed. The optional panel is stored so that items can report back
    /// to it.
    /// </summary>
    public List<ExpeditionInfo> getExpeditionList(int chapterId,ExpeditionPanel expeditionPanel = null)
    {
        List<ExpeditionInfo> expeditionList = new List<ExpeditionInfo>();
        List<StaticExpeditionVo> list = StaticDataPool.staticExpeditionPool.GetChapterExpeditionListVo(chapterId);
        foreach (StaticExpeditionVo vo in list)
        {
            expeditionList.Add(new ExpeditionInfo
                {
                    vo = vo , 
                    isUnlock = Util.isAlreadyPassEctype(vo.checkpoint), 
                    parentExpeditionPanel = expeditionPanel
                });
        }
        return expeditionList;
    }
    
    public List<EctypeChapterInfo> getChapterList()
    {
        List<CfgEctypeChapterVo> listA = StaticDataPool.chapterConfigPool.configs;
        List<EctypeChapterInfo> listB = new List<EctypeChapterInfo>();
        foreach (CfgEctypeChapterVo vo in listA)
        {
            EctypeChapterInfo temp = new EctypeChapterInfo(vo.id);
            listB.Add(temp);
        }
        //是否第一次远征
        string info = FixTool.GetArrStringToString(new string[] {Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "IS_FIRST_EXPEDITION"});
        // The key is the role id followed by IS_FIRST_EXPEDITION, so each role has its own flag.
        // On a first visit, the flag is saved and the lowest chapter is selected even if one was
        // already chosen. Later visits pick the highest attackable chapter only when nothing is
        // selected. Find returns null when no chapter has that id, and the setter then raises its
        // signal with null.
        if (PlayerPrefs.HasKey(info) && PlayerPrefs.GetInt(info)==1)
        {
            if (curSelectChapter==null)
                curSelectChapter = listB.Find(t => t.chapterId == Util.GetMaxCanAttackChapterId());
        }
        else
        {
            PlayerPrefs.SetInt(info,1);
            curSelectChapter = listB.Find(t => t.chapterId == StaticDataPool.chapterConfigPool.MinChapterId);
        }
        return listB;
    }

    /// <summary>
    /// Linear scan over the expeditionDic values; the first entry with a matching expeditionId
    /// wins.
    /// </summary>
    public bool hasExpedition(int expeditionId)
    {
        foreach (var kv in Singleton<DataPool>.Instance.expeditionDic)
        {
            if (kv.Value.expeditionId == expeditionId)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null when nothing matches, which ExpeditionItem.InitView treats as the idle state.
    /// </summary>
    public CacheExpedition getExpedition(int expeditionId)
    {
        foreach (var kv in Singleton<DataPool>.Instance.expeditionDic)
        {
            if (kv.Value.expeditionId == expeditionId)
                return kv.Value;
        }
        return null;
    }
	
    public Dictionary<int, CacheSoul> expeditionHeroList
    {
        get { return _expeditionHeroList; }
    }

    /// <summary>
    /// Replaces any hero already in the slot and notifies listeners with the slot number.
    /// </summary>
    public void setExpeditionHeroList(int key,CacheSoul value)
    {
        _expeditionHeroList[key] = value;
        if (onExpeditionHeroListChange != null)
            onExpeditionHeroListChange(key);
    }

    /// <summary>
    /// Listeners are notified even when the slot was already empty.
    /// </summary>
    public void removeExpeditionHero(int key)
    {
        _expeditionHeroList.Remove(key);
        if (onExpeditionHeroListChange != null)
            onExpeditionHeroListChange(key);
    }
    /// <summary>
    /// Returns the last slot whose hero compares equal with ==, or -1 when the hero is in no slot.
    /// </summary>
    public int getExpeditionHeroKey(CacheSoul soul)
    {
        int key = -1;
        foreach (var kv in _expeditionHeroList)
        {
            if (kv.Value == soul)
                key = kv.Key;
        }
        return key;
    }

    /// <summary>
    /// Clears the lineup without raising onExpeditionHeroListChange, so listeners are not told.
    /// </summary>
    public void clearExpeditionHeroList()
    {
        _expeditionHeroList.Clear();
    }

    /// <summary>
    /// Sums the battle power of each assigned hero by its id; an empty lineup gives 0.
    /// </summary>
    public int getExpeditionHeroPower()
    {
        int power = 0;
        foreach (CacheSoul soul in _expeditionHeroList.Values)
        {
            power += Formula.GetSoulBattlePower(soul.id);
        }
        return power;
    }

    /// <summary>
    /// Returns true as soon as any owned hero passes isMeetConditions for the current heroBoxIndex.
    /// </summary>
    public bool hasMeetConditionsHero()
    {
        foreach (CacheSoul herovo in Singleton<DataPool>.Instance.herosDic.Values)
        {
            if (isMeetConditions(herovo))
                return true;
        }
        return false;
    }
    
    /// <summary>
    /// A hero fails when it is below the expedition's level, when the slot's soultype_N is nonzero
    /// and differs from the hero's type, or when battleState is 2. A slot type of 0 accepts any
    /// type; for example, slot 2 requiring type 3 rejects a type-4 hero. An index outside 1 to 6
    /// skips the type check.
    /// </summary>
    public bool isMeetConditions(CacheSoul soul)
    {
        ConfigHeroVo heroConfig = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
        if (soul.level < Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.level)
            return false;

        switch(Singleton<DataPool>.Instance.expeditionModel.heroBoxIndex)
        {
            case 1:
                if (heroConfig.type != Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_1 
                    && Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_1 != 0)
                    return false;
                break;
            case 2:
                if (heroConfig.type != Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_2
                    && Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_2 != 0)
                    return false;
                break;
            case 3:
                if (heroConfig.type != Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_3
                    && Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_3 != 0)
                    return false;
                break;
            case 4:
                if (heroConfig.type != Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_4
                    && Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_4 != 0)
                    return false;
                break;
            case 5:
                if (heroConfig.type != Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_5
                    && Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_5 != 0)
                    return false;
                break;
            case 6:
                if (heroConfig.type != Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_6
                    && Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_6 != 0)
                    return false;
                break;

        }
        if (soul.battleState == 2) 
            return false;

        return true;
    }

}
