/*
 * Holds four ints from cells 0 to 3: heroid, openType, startStamp and endStamp. Unlike the other
 * rows, it has no id column.
 */
using UnityEngine;


//configs/cfg_medical_open.cfg_medical_open
public class ConfigMedicalOpenVo
{
	public int heroid;

	public int openType;

	public int startStamp;

	public int endStamp;

	public ConfigMedicalOpenVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.heroid = int.Parse(arr[0]);
			this.openType = int.Parse(arr[1]);
			this.startStamp = int.Parse(arr[2]);
			this.endStamp = int.Parse(arr[3]);
		}
	}
}
