/*
 * Holds fixed data for a scripted battle guide and loads its config rows. The model's constructor
 * builds two three-unit lineups, each unit pairing a position with a soul id, and isLeft tells
 * whether an id belongs to the left lineup. The pool turns each string row into a
 * CfgNewBattleGuideVo.
 */
using com.lorlatra.battlemodule;
using System.Collections.Generic;
//新战斗引导--modle层
//支持分多部引导 各部引导可以试用不同的武将小队
public class NewBattleGuideUnit
{
    public int net_pos;
    public int soulId;
}

public class NewBatteGuideModel : Singleton<NewBatteGuideModel>
{
    /// <summary>
    /// Declared as object lists, but every element added here is a NewBattleGuideUnit.
    /// </summary>
    public List<object> left_list;
    public List<object> right_list;

    public NewBatteGuideModel()
    {
        List<object> l_list = new List<object>();
        l_list.Add(new NewBattleGuideUnit() { net_pos = 8, soulId = 5103 });
        l_list.Add(new NewBattleGuideUnit() { net_pos = 4, soulId = 6202 });
        l_list.Add(new NewBattleGuideUnit() { net_pos = 6, soulId = 3101 });
        left_list = l_list;

        List<object> r_list = new List<object>();
        r_list.Add(new NewBattleGuideUnit() { net_pos = 8, soulId = 3303 });
        r_list.Add(new NewBattleGuideUnit() { net_pos = 4, soulId = 4201 });
        r_list.Add(new NewBattleGuideUnit() { net_pos = 6, soulId = 3302 });
        right_list = r_list;
    }

    public bool isLeft(int avatorId)
    {
        // These ids match the left lineup built in the constructor, so the two must change
        // together.
        if (avatorId == 5103 || avatorId == 6202 || avatorId == 3101)
            return true;
        return false;
    }
}


//cfg-- class


public class CfgNewBattleGuideVo
{
    public int index;
    public int triggerCondition;
    public int guideTaskType;
    public string para1;
    public string para2;
    public string para3;

    public TirggCondition condition
    {
        get { return (TirggCondition)triggerCondition; }
    }

    /// <summary>
    /// Expects at least six columns. Columns 0 to 2 and 4 must parse as integers, and column 4 is
    /// stored as the text GetErrCodeText returns for it, not as the raw number.
    /// </summary>
    public CfgNewBattleGuideVo(string[] arr)
    {
        index = int.Parse(arr[0]);
        triggerCondition = int.Parse(arr[1]);
        guideTaskType = int.Parse(arr[2]);
        para1 = arr[3];
        para2 = GameTools.GetErrCodeText(int.Parse(arr[4]));
        para3 = arr[5];
    }
}

public class ConfignNewBattleGuidePool
{
    public List<CfgNewBattleGuideVo> _datapool;
    public Dictionary<int, CfgNewBattleGuideVo> _dataDic = new Dictionary<int, CfgNewBattleGuideVo>();

    public ConfignNewBattleGuidePool()
    {
        _datapool = new List<CfgNewBattleGuideVo>();
    }

    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; ++i)
        {
            CfgNewBattleGuideVo cfg = new CfgNewBattleGuideVo(lineArray[i]);
            // Rows are appended in order, and rows with duplicate index values are all kept.
            _datapool.Add(cfg);
        }
    }
}
