/*
 * Holds medical question rows both in load order and by id. GetMedicalQuestionVo returns null on a
 * miss, and getList hands out the pool's own list.
 */
using System.Collections.Generic;

public class ConfigMedicalQuestionPool
{

    private List<CfgMedicalQuestionVo> _datapool = new List<CfgMedicalQuestionVo>();
    private Dictionary<int,CfgMedicalQuestionVo> _dataDic = new Dictionary<int, CfgMedicalQuestionVo>();
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++)
        {
            CfgMedicalQuestionVo vo = new CfgMedicalQuestionVo(lineArray[i]);
            _datapool.Add(vo);
            // Dictionary.Add throws on a repeated id, and by then the row has already been
            // appended to _datapool.
            _dataDic.Add(vo.id, vo);
        }
    }
    
    public CfgMedicalQuestionVo GetMedicalQuestionVo(int id)
    {
        if (_dataDic.ContainsKey(id) == false)
            return null;
        return _dataDic[id];
    }

    public List<CfgMedicalQuestionVo> getList()
    {
        return _datapool;
    }
}
