using System.Collections.Generic;

/// <summary>
/// Soul skill levels, indexed by id (skill * 100 + level). Filled from FixTool.LoadDataToArr.
/// </summary>
public class ConfigSkillPoolV2
{
	public Dictionary<int, cfg_skill_value> _datapoolv2;

	public ConfigSkillPoolV2()
	{
		_datapoolv2 = new Dictionary<int, cfg_skill_value>();
	}

	public void AddData(string[][] lineArray)
	{
		for (int i = 0; i < lineArray.Length; i++)
		{
			cfg_skill_value configVo = new cfg_skill_value(lineArray[i]);
			// A duplicate id throws here.
			_datapoolv2.Add(configVo.id, configVo);
		}
	}
}
