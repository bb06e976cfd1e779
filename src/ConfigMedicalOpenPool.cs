/*
 * Maps each hero id to its medical-open row. AddData fills the map and GetMedicalOpenCfg reads it
 * back, returning null for an unknown id.
 */
using System.Collections.Generic;


public class ConfigMedicalOpenPool
{

    private Dictionary<int,ConfigMedicalOpenVo> _dataDic = new Dictionary<int,ConfigMedicalOpenVo>();

    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++)
        {
            ConfigMedicalOpenVo vo = new ConfigMedicalOpenVo(lineArray[i]);
            // Uses indexer assignment, so a later row with the same heroid replaces the earlier
            // one instead of throwing.
            _dataDic[vo.heroid] = vo;
        }
    }

    public ConfigMedicalOpenVo GetMedicalOpenCfg(int heroid)
    {
        if (_dataDic.ContainsKey(heroid) == false)
            return null;
        return _dataDic[heroid];
    }
}
