/*
 * Links a recharge entry to its billing codes. The id, recharge_id and recharge_type come from
 * cells 0 to 2, commodity_name stays a string, and cells 4 and 5 must parse as ints.
 */
using UnityEngine;

//smallGame
//cfg_recharge_code.cfg_recharge_code
public class CfgRechargeCodeVo
{
	public int id;				// id
	public int recharge_id;		// 关联充值id
	public int recharge_type;	// 充值类型
	public string commodity_name;// 计费点编码
	public int commodity_code;// 计费点编码
	public int coolPad_code;// 计费点编码

	public CfgRechargeCodeVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.recharge_id = int.Parse(arr[1]);
			this.recharge_type = int.Parse(arr[2]);
			this.commodity_name = arr[3];
			this.commodity_code = int.Parse(arr[4]);
			this.coolPad_code = int.Parse(arr[5]);
		}
	}
}
