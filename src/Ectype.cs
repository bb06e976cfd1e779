/*
 * Builds the stage-select model from the static config pools and from the live per-stage cache in
 * DataPool. EctypeModel's constructor makes one EctypeChapterInfo per chapter config. Each chapter
 * makes one EctypeUnitInfo per stage with its chapter_id, in ascending id order, and then its
 * ChapterBoxInfo. Stage and box properties look up the config and cache again on every read, so
 * they always reflect the current pools; a stage with no cache entry reports zero for challenges,
 * resets and stars. Changing curSelectChapter raises curSelectChapterChangeSignal with the
 * previous and the new chapter.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using com.lorlatra.battlemodule;

/// <summary>
/// 实体关卡信息
/// </summary>
[System.Serializable]
public class EctypeUnitInfo
{
    #region data

    public int ectypeId;
    public int curSweepDiff;

    public StaticEctypeVo vo {
        get {
            return StaticDataPool.staticEctypePool.GetVoData(ectypeId);
        }
    }

    /// <summary>
    /// Returns null when the cache has no entry for this stage, and the count properties below then
    /// fall back to 0.
    /// </summary>
    public com.torlebex.xxjn.proto.CacheEctype cacheEctype {
        get {
            com.torlebex.xxjn.proto.CacheEctype res = null;
            Singleton<DataPool>.Instance.ectypeDic.TryGetValue(ectypeId, out res);
            return res;
        }
    }

    public bool needShowCreateEffect = false;

    /// <summary>
    /// A stage is unlocked when its id is at most the highest attackable stage id, so this
    /// comparison treats ids as increasing along progression.
    /// </summary>
    public bool canClick {
        get {
            return ectypeId <= Util.GetMaxCanAttackEctypeId();
        }
    }
    
    /// <summary>
    /// The daily limit from config minus the attacks used today; for example, day_atk_num 5 with
    /// dayAtkNum 2 gives 3.
    /// </summary>
    public int leftChallengeNum {
        get {
            return vo.day_atk_num - challengeNum;
        }
    }

    public int challengeNum {
        get {
            if (cacheEctype != null) {
                return cacheEctype.dayAtkNum;
            }
            return 0;
        }
    }

    public int resetNum {
        get {
            com.torlebex.xxjn.proto.CacheEctype tempEctype;
            Singleton<DataPool>.Instance.ectypeDic.TryGetValue(ectypeId, out tempEctype);
            if (tempEctype != null) {
                return tempEctype.dayResetNum;
            }
            return 0;
        }
    }

    /// <summary>
    /// The reset cap comes from the VIP config row for the player's current VIP level, and every
    /// read writes a log line.
    /// </summary>
    public int CanResetNum {
        get {
            int vip = Singleton<DataPool>.Instance.roleInfo.vipLv;
            int num = StaticDataPool.configVipPool.GetConfigVipVo(vip).ectype_reset_num;
            Debug.Log("curVip " + vip + "可重置上限是"+num);
            return num;
        }
    }

    /// <summary>
    /// For example, a cap of 3 with dayResetNum 1 leaves 2.
    /// </summary>
    public int leftResetNum {
        get {
            return CanResetNum - resetNum;
        }
    }

    public int starNum {
        get {
            com.torlebex.xxjn.proto.CacheEctype temp;
            Singleton<DataPool>.Instance.ectypeDic.TryGetValue(ectypeId, out temp);
            if (temp != null) {
                return temp.star;
            }
            return 0;
        }
    }


    #endregion

    /// <summary>
    /// Only the id is stored; every other value is resolved when it is read.
    /// </summary>
    public EctypeUnitInfo(int ectypeId) {
        this.ectypeId = ectypeId;
    }
}

/// <summary>
/// 章节信息
/// </summary>
public class EctypeChapterInfo
{
    #region data

    public int chapterId;
   
    //当前选择的EctypeUnitInfo
    public EctypeUnitInfo select_ectype = null;
    /// <summary>
    /// A linear search of the chapter configs on every read, giving null when no config has this
    /// id.
    /// </summary>
    public CfgEctypeChapterVo vo {
        get {
            return StaticDataPool.chapterConfigPool.configs.Find(t => t.id == chapterId);
        }
    }

    /// <summary>
    /// Sorting by ascending id makes index 0 the lowest-id reward, and ChapterBoxInfo assigns its
    /// boxes in that order.
    /// </summary>
    public List<CfgEctypeChapterRewardVo> rewardVos {
        get {
            return StaticDataPool.ectypeChapterRewardDatatPool.configs.Where(IsOwnReward).OrderBy(t => t.id).ToList();
        }
    }

    public List<EctypeUnitInfo> ectypes = new List<EctypeUnitInfo>();

    /// <summary>
    /// Reads vo for each reward row, so every row repeats the chapter config search.
    /// </summary>
    private bool IsOwnReward(CfgEctypeChapterRewardVo t) {
        return t.chapter_id == vo.id;
    }
    public ChapterBoxInfo chapterBoxInfo;
    /// <summary>
    /// Throws IndexOutOfRangeException when the chapter has no stages; firstEctype does the same.
    /// </summary>
    public EctypeUnitInfo lastEctype {
        get {
            return ectypes.OrderByDescending(t => t.ectypeId).ToArray()[0];
        }
    }

    public EctypeUnitInfo firstEctype {
        get {
            return ectypes.OrderBy(t => t.ectypeId).ToArray()[0];
        }
       
    }

    /// <summary>
    /// Steps one id forward or back and clamps the result to the chapter's id range. With stages
    /// 101..110 and current 110, stepping forward gives Clamp(111, 101, 110) = 110, which returns
    /// the last stage itself. A missing id inside the range makes Find return null.
    /// </summary>
    public EctypeUnitInfo NextEctypeUnitInfo(int curEctypeId,bool isNext) {
        int nextIndex = Mathf.Clamp(curEctypeId + (isNext ? 1 : -1), firstEctype.ectypeId, lastEctype.ectypeId);
        return ectypes.Find(t => t.ectypeId == nextIndex);
    }
    public bool needShowEffect = false;

    public bool canClick {
        get {
            return chapterId <= Util.GetMaxCanAttackChapterId();
        }
    }

    public int allStartNum {
        get {
            int num = 0;
            foreach (var item in ectypes) {
                num += item.starNum;
            }
            return num;
        }
    }

    /// <summary>
    /// Counts three possible stars per stage, so 10 stages give 30.
    /// </summary>
    public int curAllVoStarNum {
        get {
            int num = 0;
            for (int i = 0; i < ectypes.Count; i++) {
                num += 3;
            }
            return num;
        }
    }

    #endregion

    public EctypeChapterInfo(int chapterId) {
        this.chapterId = chapterId;
        // The first chapter is flagged for its effect only while no stage has been attacked yet.
        if (this.chapterId == 1 && Util.GetMaxAttackedEctypeId() == 0) {
            needShowEffect = true;
        }
        List<StaticEctypeVo> tempVos = StaticDataPool.staticEctypePool._datapool.Where(t => t.chapter_id == chapterId).OrderBy(t => t.id).ToList();

        foreach (var item in tempVos) {
            ectypes.Add(new EctypeUnitInfo(item.id));
        }
        
        // Built after chapterId is set, because the ChapterBoxInfo constructor reads this
        // chapter's rewardVos.
        chapterBoxInfo = new ChapterBoxInfo(this);
    }
}

/// <summary>
/// 章节中的宝箱信息
/// </summary>
public class ChapterBoxInfo
{
    public ChapterBoxUnitInfo[] infos = new ChapterBoxUnitInfo[3];

    /// <summary>
    /// Box i takes the i-th reward in ascending id order. The chapter needs at least
    /// chapterMaxBoxNum reward rows; with fewer, the list index throws.
    /// </summary>
    public ChapterBoxInfo(EctypeChapterInfo info) {
        for (int i = 0; i < SystemDataContant.chapterMaxBoxNum; i++) {
            CfgEctypeChapterRewardVo temp = info.rewardVos[i];
            infos[i] = new ChapterBoxUnitInfo() { chapterInfo = info, index = i ,rewardId = temp.id};

        }
    }
}

/// <summary>
/// Keeps a back reference to its chapter and the reward id, and rewardVo looks up the config on
/// every read, giving null if the id is absent.
/// </summary>
public class ChapterBoxUnitInfo
{
    public EctypeChapterInfo chapterInfo;
    public int index;
    public int rewardId;

    public CfgEctypeChapterRewardVo rewardVo {
        get {
            return StaticDataPool.ectypeChapterRewardDatatPool.configs.Find(t => t.id == rewardId);
        }
    }
}


public class EctypeModel : Singleton<EctypeModel>
{
    public int saoDangNum = 0;
    public EctypeUnitInfo saoDangEctypeUnitInfo = null;
    public mlevel saoDangDiff= mlevel.easy;
    public long saoDangshipDbId = 0;

    public List<EctypeChapterInfo> chapters = new List<EctypeChapterInfo>();

    /// <summary>
    /// The curSelectChapter assignment runs the setter, but the signal field of a new instance is
    /// still null, so nothing fires here.
    /// </summary>
    public EctypeModel() {

        List<CfgEctypeChapterVo> configs = StaticDataPool.chapterConfigPool.configs;

        chapters = new List<EctypeChapterInfo>();
        foreach (var item in configs) {
            EctypeChapterInfo tempInfo = new EctypeChapterInfo(item.id);
            chapters.Add(tempInfo);
        }

        curSelectChapter = chapters.Find(t => t.chapterId == Util.GetMaxCanAttackChapterId());
        // Throws NullReferenceException when no chapter matches the highest attackable chapter id.
        // select_ectype stays null when that stage is not in the chapter.
        curSelectChapter.select_ectype = curSelectChapter.ectypes.Find(t => t.ectypeId == Util.GetMaxCanAttackEctypeId());

    }

    private EctypeChapterInfo _curSelectChapter;
    // 切换选择的章节
    public Action<EctypeChapterInfo, EctypeChapterInfo> curSelectChapterChangeSignal;
    /// <summary>
    /// The setter notifies even when the new value is the current chapter.
    /// </summary>
    public EctypeChapterInfo curSelectChapter {
        get {
            return _curSelectChapter;
        }
        set {
            EctypeChapterInfo pre = _curSelectChapter;
            _curSelectChapter = value;
            if (curSelectChapterChangeSignal != null) curSelectChapterChangeSignal(pre, _curSelectChapter);
        }
    }
   
    /// <summary>
    /// Replaces the singleton with a freshly built instance; this instance is not changed, and
    /// subscribers on the old signal are not carried over.
    /// </summary>
    public void Init() {
        Singleton<EctypeModel>.Instance = new EctypeModel();
    }

    /// <summary>
    /// At the lowest or highest chapter id the clamp returns the same id, so the current chapter
    /// comes back.
    /// </summary>
    public EctypeChapterInfo NextChapter(int chapterId,bool isNext) {
        int nextIndex = Mathf.Clamp(chapterId + (isNext ? 1 : -1), StaticDataPool.chapterConfigPool.MinChapterId, StaticDataPool.chapterConfigPool.MaxChapterId);
        return chapters.Find(t => t.chapterId == nextIndex);
    }

    //Previsou last next
    public void SwitchNextSelectChapter(bool isNext) {
        // At either end this reassigns the current chapter if it is clickable, which raises the
        // signal with the same chapter twice.
        EctypeChapterInfo tempInfo = NextChapter(curSelectChapter.chapterId, isNext);
        if(tempInfo.canClick)
            curSelectChapter = tempInfo;
    }


    /// <summary>
    /// Searches the chapters of the singleton instance rather than this one, and returns null when
    /// no stage has the id.
    /// </summary>
    public EctypeChapterInfo getChapter(int ectypeId) {
        foreach (var item in Singleton<EctypeModel>.Instance.chapters)
        {
            foreach (var ectype in item.ectypes)
            {
                if (ectype.ectypeId == ectypeId) 
                    return item;
            }
        }

        return null;
    }
}
