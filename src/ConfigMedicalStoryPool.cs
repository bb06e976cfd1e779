/*
 * Groups medical story rows under a composite string key built from story type and star type.
 * GetHeroStoryList fetches every row of one combination and returns null when that key was never
 * loaded.
 */
using System.Collections.Generic;


public class ConfigMedicalStoryPool
{
    private Dictionary<string, List<CfgMedicalStoryVo>> _dataDic = new Dictionary<string, List<CfgMedicalStoryVo>>();

    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++)
        {
            CfgMedicalStoryVo vo = new CfgMedicalStoryVo(lineArray[i]);
            // For story_type 2 and star_type 4 the key is "2_4", and callers must build their keys
            // in this same format.
            string key = vo.story_type + "_" + vo.star_type;
            if (_dataDic.ContainsKey(key) == false)
            {
                _dataDic[key] = new List<CfgMedicalStoryVo>();
            }
            // Rows that share a key stay in file order inside their list.
            _dataDic[key].Add(vo);
        }
    }


    // MedicalStoryConditionType |MedicalStoryHeroStarType (HeroStar)
    public List<CfgMedicalStoryVo> GetHeroStoryList(string key)
    {
        if (_dataDic.ContainsKey(key) == false)
            return null;
        return _dataDic[key];
    }
   
}
