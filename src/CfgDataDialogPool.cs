using System.Collections.Generic;

/// <summary>
/// Dating lines, one row per soul.
/// </summary>
public class CfgDataDialogPool
{
	private List<CfgDataDialogVo> _datapool;

	public CfgDataDialogPool()
	{
		_datapool = new List<CfgDataDialogVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			_datapool.Add(new CfgDataDialogVo(lineArray[i]));
		}
	}

	/// <summary>
	/// The first row of the soul, or null.
	/// </summary>
	public CfgDataDialogVo Getbysoulid(int soulId)
	{
		return _datapool.Find(t => t.soul_id == soulId);
	}
}
