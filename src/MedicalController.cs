/*
 * Keeps the player's per-hero treatment records received from the server and derives progress by
 * combining each record's accumulated rate with the hero's static chapter configs. InitServerData
 * replaces the whole list, and FreshAddRate updates one record's rate after a server push. The
 * getters turn that total into chapter, star and leftover rate, or into completed chapters and
 * attribute bonus. curCostItem is shared with the panel: the panel stores a pending item use in
 * it, and FreshAddRate trims its gain to what the server actually added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class MedicalManager : Singleton<MedicalManager>
{
    /// <summary>
    /// 当前章节选中相关内容
    /// </summary>
    /// <value>The select chapter.</value>
    public SelectChapter selectChapter { get; set; }
    /// <summary>
    /// 当前操作的武将id
    /// </summary>
    public int selectSoulId { get; set; }
    /// <summary>
    /// 当前使用的物品类型所对应的数量
    /// </summary>
    public Vector2 curCostItem = Vector2.zero;

    public bool questOpenPanel = false;
    private List<OneMedicalInfo> allList;

    #region 数据定义

    public MedicalManager()
    {
        allList = new List<OneMedicalInfo>();
    }

    /// <summary>
    /// 初始化服务器数据
    /// </summary>
    /// <param name="datas">Datas.</param>
    public void InitServerData(SC_MedicalList datas)
    {
        allList.Clear();
        // Clear empties the old list object before a new one replaces it, so a caller still
        // holding the old reference sees it empty.
        allList = new List<OneMedicalInfo>();
        for (int i = 0; i < datas.onelist.Count; i++)
        {
            OneMedicalInfo oneMedicalInfo = datas.onelist[i];
            allList.Add(oneMedicalInfo);
        }     
    }

    /// <summary>
    /// 刷新增加的档次
    /// </summary>
    /// <param name="datas">Datas.</param>
    public void FreshAddRate(SC_addRate datas)
    {
        OneMedicalInfo onedata = GetSoulMedicalData(datas.soulId);
        if(onedata != null)
        {
            int addRate = datas.rate - onedata.rate;
            // The pending gain is capped at the real increase. For example, an item promising 30
            // while rate goes from 90 to 100 leaves y at 10, so the panel animates only what was
            // actually added.
            if(DataPool.medicalManager.curCostItem != Vector2.zero)
            {
                DataPool.medicalManager.curCostItem = new Vector2(DataPool.medicalManager.curCostItem.x, Mathf.Min(addRate, DataPool.medicalManager.curCostItem.y));
            }
            onedata.rate = datas.rate;
        }
    }
    #endregion

    #region 数据获取

    /// <summary>
    /// 获取武将医疗data
    /// </summary>
    /// <returns>The soul medical data.</returns>
    /// <param name="soulId">Soul identifier.</param>
    public OneMedicalInfo GetSoulMedicalData(int soulId)
    {
        if (allList != null)
        {
            return allList.Find(x => x.soulId == soulId);
        }
        return null;
    }

    /// <summary>
    /// 获取进度数据
    /// </summary>
    /// <returns>The progress data.</returns>
    /// <param name="souldId">Soul identifier.</param>
    /// <param name="totalRate">Total rate.</param>
    public Vector3 GetProgressData(int souldId,int totalRate)
    {
        int curChapter = 0;
        int curStar = 0;
        int curRate = totalRate;

        int curMaxRate = 0;
        List<CfgMedicalVo> list = GetSoulMedicalCfgs(souldId);
        // Each config row is one chapter whose maxRate lists one '|' separated threshold per star,
        // and thresholds are subtracted in order until the remainder falls short. For example,
        // maxRate "10|20|30" and a total of 35 leave 25 after star one and 5 after star two, then
        // return (1, 2, 5): chapter, stars completed in it, and rate toward the next star.
        for (int i = 0; i < list.Count; i++)
        {
            curChapter = i+1;
            var oneChapter = list[i];
            List<string> starList = oneChapter.maxRate.Split('|').ToList();
            for (int j = 0; j < starList.Count; j++)
            {
                curStar = j;
                curMaxRate = int.Parse(starList[j]);
                if (curRate >= curMaxRate)//当前档次满
                {
                    curRate -= curMaxRate;
                    curStar = j + 1;
                    // At chapter 4 star 3 the full last threshold is reported instead of the zero
                    // remainder, so a finished bar reads full.
                    if (curChapter == 4 && curStar == 3)//治疗完成
                    {
                        curRate = int.Parse(starList[j]);
                    }
                }
                else
                    return new Vector3(curChapter, curStar, curRate);
            }
        }

        // Reached only when the total covers every threshold; the result carries the last chapter
        // and its star count.
        return new Vector3(curChapter, curStar, curRate);
    }

    /// <summary>
    /// 获取列表
    /// </summary>
    /// <returns>The recent medical list.</returns>
    public List<OneMedicalInfo> GetRecentMedicalList()
    {
        // Entries with timetype 1 come first, then timetype 0; timetype 2 entries are returned by
        // GetAgoMedicalList instead.
        List<OneMedicalInfo> recentList= allList.FindAll(x => x.timetype == 1);
        List<OneMedicalInfo> curList = allList.FindAll(x => x.timetype == 0);
        recentList.AddRange(curList);
        return recentList;
    }

    public List<OneMedicalInfo> GetAgoMedicalList()
    {
        List<OneMedicalInfo> agoList = allList.FindAll(x => x.timetype == 2);
        return agoList;
    }

    /// <summary>
    /// 获取特定武将的医疗配置
    /// </summary>
    /// <returns>The soul medical cfgs.</returns>
    /// <param name="soulId">Soul identifier.</param>
    public List<CfgMedicalVo> GetSoulMedicalCfgs(int soulId)
    {
        var cfgList = StaticDataPool.configMedicalPool.GetOneHeroList(soulId);
        // An empty list is turned into null, so callers need only a null check.
        if (cfgList != null && cfgList.Count > 0)
        {
            return cfgList;
        }
        return null;
    }

    /// <summary>
    /// 获取题目配置
    /// </summary>
    /// <returns>The medical question cfg.</returns>
    /// <param name="questionId">Question identifier.</param>
    public CfgMedicalQuestionVo GetMedicalQuestionCfg(int questionId)
    {
        return StaticDataPool.configMedicalQuestionPool.GetMedicalQuestionVo(questionId);
    }

    public float GetAttrAddNum(int soulId)
    {
        var data = GetSoulMedicalData(soulId);
        if (data == null)
            return 0;

        var cfgList = GetSoulMedicalCfgs(soulId);
        if (cfgList == null)
            return 0;

        var curData = GetProgressData(soulId, data.rate);
        int curChapter = 0;
        // Chapter x is still in progress, so only x - 1 chapters count, while 4,3 counts all four.
        // For example, progress (3,1,…) with attrNum 50 and 70 sums to 120 and returns 1.2.
        if (curData.x == 4 && curData.y == 3)
            curChapter = 4;
        else
            curChapter = (int)curData.x -1;

        int attr = 0;
        for (int i = 0; i < curChapter; i++)
        {
            attr += cfgList[i].attrNum;
        }

        return attr / 100f;
    }

    /// <summary>
    /// 获取当前数据章节
    /// </summary>
    /// <returns>The soul medical chapter.</returns>
    /// <param name="soulId">Soul identifier.</param>
    public int GetSoulMedicalChapter(int soulId)
    {
        var data = GetSoulMedicalData(soulId);
        if (data == null)
            return 0;

        var cfgList = GetSoulMedicalCfgs(soulId);
        if (cfgList == null)
            return 0;

        var curData = GetProgressData(soulId, data.rate);
        int curChapter = 0;
        // Uses the same completed-chapter rule as GetAttrAddNum.
        if (curData.x == 4 && curData.y == 3)
            curChapter = 4;
        else
            curChapter = (int)curData.x -1;

        return curChapter;
    }
    #endregion
}

/// <summary>
/// Holds the selection handed to MedicalPanel, which reads souldId and config in Start.
/// </summary>
public class SelectChapter
{
    public int souldId { get; set; }
    public CfgMedicalVo config{ get; set; }

    public SelectChapter()
    {
    }
}
