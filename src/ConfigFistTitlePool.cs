/*
 * Maps a floor value to a title name from entries kept in row order, read as ascending by
 * fist_floor.
 */
using System.Collections.Generic;

public class ConfigFistTitlePool{
	private List<CfgFistTitleVo> _datapool;

	public ConfigFistTitlePool()
	{
		_datapool = new List<CfgFistTitleVo>();
	}
	
	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgFistTitleVo configVo = new CfgFistTitleVo(lineArray[i]);
			_datapool.Add(configVo);
		}
	}
	/// <summary>
	/// Walks entries until one's fist_floor exceeds vlue; e.g. floors 1, 10, 20 and vlue 15 stop at
	/// index 1 and return that name, while vlue 0 returns null.
	/// </summary>
	public string GetFistTitleVo(int vlue)
	{
		int indexD = -1;
		for (int i = 0; i <_datapool.Count ; i++)
		{
			if(vlue>=_datapool[i].fist_floor)
			{
				indexD++;

            }
            else
				break;
		}
		string strIndex = null;
		if (indexD != -1)
		{
            if (indexD == _datapool.Count)
				indexD=_datapool.Count-1;
			if (_datapool[indexD] != null)
				strIndex = _datapool[indexD].name;
		}
		return strIndex;
	}
}
