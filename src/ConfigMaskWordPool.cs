/*
 * Loads the masked-word list from rows, hands it to IllegalWordDetection, and forwards string
 * checks and replacement to that class.
 */
using System.Collections.Generic;
using System.Linq;

public class ConfigMaskWordPool
{
	public Dictionary<int, string> _datapool;

	public ConfigMaskWordPool ()
	{
		_datapool = new Dictionary<int, string>();
	}

	public void AddData(List<string[]> lineArray)
	{
		// Clearing first makes each AddData a full replacement, since keys restart at row index 0.
		_datapool.Clear();
		for (int i = 0; i < lineArray.Count; i++)
		{
			// Column 1 must parse as an int, or int.Parse throws; the stored text comes from
			// GameTools.GetErrCodeText.
			_datapool.Add(i, GameTools.GetErrCodeText(int.Parse(lineArray[i][1])));
		}
		IllegalWordDetection.Init(_datapool.Values.ToArray());
	}

	/// <summary>
	/// 检查字符串中是否含有屏蔽字
	/// </summary>
	/// <param name="value">要检查的字符串</param>
	public bool GetInMaskWordBeing(string value)
	{
		Dictionary<int, int> dic = IllegalWordDetection.DetectIllegalWords(value);
		// Any detected hit in the returned dictionary means the string holds a masked word.
		if (dic.Count == 0)
			return false;
		return true;
	}
	/// <summary>
	/// 将出现的屏蔽字 替换掉 并返回
	/// </summary>
	public string GetInMaskWordStr(string orginStr, string replaceChar = "*")
	{
		return IllegalWordDetection.Filter(orginStr, replaceChar);
	}
}
