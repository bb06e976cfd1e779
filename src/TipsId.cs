/*
 * Integer tip ids for TipsPanel.GetTipsString, which replaces SHOP_SUCCESS with looked-up text and
 * returns the given description for every other id.
 */
using UnityEngine;

public class TipsId
{
	public const int SHOP_SUCCESS = 1;
	/// <summary>
	/// The only negative id.
	/// </summary>
	public const int SHOP_FAIL = -1;
	public const int ITEM_NONE = 2;
	public const int LEVEL_NONE = 3;
	public const int ITEM_IN_ROLE = 4;
	public const int SELL_SUCCESS = 5;
	public const int MAKE_SUCCESS = 6;
	public const int RESOURCE_NONE = 7;
	public const int CD_ERROR = 8;
	public const int UP_SUCCESS = 9;
	public const int GOLD_NONE = 10;
	public const int ZHAOMU_SUCCESSS = 11;
	public const int USE_SUCCESS = 12;
	public const int BUZHEN_SUCCESS = 13; //布阵成功
	public const int CAIKUANG_SUCCESS = 14;
	public const int TILI_NONE = 15;
	public const int LUEDUO_LEVEL_10 = 16; //掠夺到达10级
	public const int LUEDUO_SUNSHI = 17; //掠夺损失仙币
	public const int BUZHEN_NONE = 18;
	public const int ROLENAME_ERROR = 19;
	public const int CITY_REWARD = 20;
	public const int JJC_REWARD = 21;
}
