/*
 * Stores cfg_soul_solidernum rows and finds the lowest level tied to a given skill index.
 */
using System.Collections.Generic;
using System.Linq;

public class ConfigSoulLevel_SoliderNumPoolV2 {
	public List<cfg_soul_solidernum> _datapool;
	public int GetRequireLv(int skillIndex)
	{
		// First throws when no entry has this skill; e.g. levels 5 and 2 for skill 3 give 2.
		cfg_soul_solidernum arrList = _datapool.Where(t => t.skill == skillIndex).OrderBy(t => t.level).First();
		return arrList.level;
	}
	public ConfigSoulLevel_SoliderNumPoolV2 ()
	{
		_datapool = new List<cfg_soul_solidernum>();
	}
	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			cfg_soul_solidernum configVo = new cfg_soul_solidernum(lineArray[i]);
			_datapool.Add(configVo);
		}
	}
}
