/*
 * Stores plot animation rows in load order and by id. GetMedicalQuestionVo here returns the
 * ConfigPlotAnimationVo for an id, or null.
 */
using System.Collections.Generic;

public class ConfigPlotAnimationPool
{

    private List<ConfigPlotAnimationVo> _datapool = new List<ConfigPlotAnimationVo>();
    private Dictionary<int,ConfigPlotAnimationVo> _dataDic = new Dictionary<int, ConfigPlotAnimationVo>();
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++)
        {
            ConfigPlotAnimationVo vo = new ConfigPlotAnimationVo(lineArray[i]);
            _datapool.Add(vo);
            // Add throws on a duplicate id after the row is already in the list.
            _dataDic.Add(vo.id, vo);
        }
    }
    
    public ConfigPlotAnimationVo GetMedicalQuestionVo(int id)
    {
        if (_dataDic.ContainsKey(id) == false)
            return null;
        return _dataDic[id];
    }

    /// <summary>
    /// Returns the live list in file order, not a copy.
    /// </summary>
    public List<ConfigPlotAnimationVo> getList()
    {
        return _datapool;
    }
}
