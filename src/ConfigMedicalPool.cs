/*
 * Parses medical rows into a flat list and a per-hero grouping, so callers can read every row or
 * only one hero's rows.
 */
using System.Collections.Generic;

public class ConfigMedicalPool
{

    private List<CfgMedicalVo> _datapool = new List<CfgMedicalVo>();
    private Dictionary<int,List<CfgMedicalVo>> _dataDic = new Dictionary<int,List<CfgMedicalVo>>();
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++)
        {
            CfgMedicalVo vo = new CfgMedicalVo(lineArray[i]);
            _datapool.Add(vo);
            // The first row for a hero creates its list and later rows append in file order, so
            // repeated entries are kept.
            if(_dataDic.ContainsKey(vo.heroid) == false)
            {
                _dataDic[vo.heroid] = new List<CfgMedicalVo>();
            }
            _dataDic[vo.heroid].Add(vo);
        }
    }

    public List<CfgMedicalVo> getList()
    {
        return _datapool;
    }

    /// <summary>
    /// Returns null rather than an empty list for an unknown hero. The list returned is the pool's
    /// own.
    /// </summary>
    public List<CfgMedicalVo> GetOneHeroList(int heroid)
    {
        if (_dataDic.ContainsKey(heroid) == false)
            return null;
        return _dataDic[heroid];
    }
}
