/*
 * Appends one grow-fund entry per parsed row to a public list in row order; repeated AddData calls
 * keep appending.
 */
using System.Collections.Generic;

public class CfgGrowFundPool
{
	public List<CfgGrowFundVo> _datapool = new List<CfgGrowFundVo>();
	
	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgGrowFundVo configVo = new CfgGrowFundVo(lineArray[i]);
			_datapool.Add(configVo);

		}
	}
}
