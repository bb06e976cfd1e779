/*
 * Gathers game-wide limits and tuning numbers in one static class. Some members are computed
 * properties that read live state on every access. The soul and equipment caps come from the role
 * model's level, and several ship values are forwarded to the cfg_ship_const singleton, so those
 * sources must exist before these are read. The rest are plain static fields with literal
 * defaults, which any code can read or overwrite.
 */
using System.Collections.Generic;
using UnityEngine;

public class SystemDataContant
{
	/// <summary>
	/// The soul cap and the equipment cap both return the same role level. A level 30 role, for
	/// example, gets 30 for each.
	/// </summary>
	public static int curSoulLevelLimit
	{
		get
		{
			return Singleton<RoleModel>.Instance.level;
		}
	}

	public static int curEquipLevelLimit
	{
		get
		{
			return Singleton<RoleModel>.Instance.level;
		}
	}

	/// <summary>
	/// Each ship property reads cfg_ship_const.Instacne on every call instead of caching the value,
	/// so a later change to that object shows up on the next read.
	/// </summary>
	public static int curMaxShipLevel
	{
		get
		{
			return cfg_ship_const.Instacne.curMaxShipLevel;
		}
	}

	public static float curMotherShipMoraleLimit
	{
		get
		{
			return cfg_ship_const.Instacne.curMotherShipMoraleLimit;
		}
	}

	public static int curMotherShipSkillNum
	{
		get
		{
			return cfg_ship_const.Instacne.curMotherShipSkillNum;
		}
	}

	public static int curMotherShipEquipSlotNum
	{
		get
		{
			return cfg_ship_const.Instacne.curMotherShipEquipSlotNum;
		}
	}

	public static int min_Ecm
	{
		get
		{
			return cfg_ship_const.Instacne.min_Ecm;
		}
	}

	public static int max_Ecm
	{
		get
		{
			return cfg_ship_const.Instacne.max_Ecm;
		}
	}

	public static float calShipFireMixLimit
	{
		get
		{
			return cfg_ship_const.Instacne.calShipFireMixLimit;
		}
	}

	public static int server_show_fragment = 10;

	public static int soulMaxQuality = 5;

	public static int soulMaxStrengthLv = 7;

	public static int heCheng_equipNum = 50;

	public static int curChatInitMaxLimit = 500;

	public static int curChatMainPanelMaxLimit = 3;

	public static int curTopChatMaxNum = 100;

	public static int curChatUnitMaxLimit = 100;

	public static int chat_WORLD_Max = 500;

	public static int chat_Guild_Max = 200;

	public static int chat_private_Max = 200;

	public static int curMaxShipNum = 6;

	public static int ectypeMaxStartNum = 3;

	public static int chapterMaxBoxNum = 3;

	public static int curChapterEventsLimit = 6;

	public static int curMotherShipId = 19501;

	/// <summary>
	/// This field holds one shared List instance. Adding or removing items through it changes the
	/// list for every reader.
	/// </summary>
	public static List<int> curUseMotherShipSkills = new List<int>
    {
        10101,
        10201,
        10301,
        10401
    };

	public static int maxSoulSkillLevel = 10;

	public static int maxSoulSkillNum = 5;

	public static int maxCheerNum = 5;

	public static int maxSoulUseNum = 6;

	public static int maxSoulDefendNumOfArena = 6;

	public static int maxSoulUseType = 6;

	public static int maxSoulEquipNum = 6;

	public static float critCoefficient = 10f;

	public static float dodgeCoefficient = 10f;

	public static float fireRangeCoefficient = 40f;

	public static float moveSpeedCoefficient = 25f;

	public static float atkSpeedCoefficient = 570f;

	public static float critMultiCoefficient = 100f;

	/// <summary>
	/// These four multipliers fall in order, 1.5, 1.15, 1.05 and 1.0, with one value for each named
	/// outcome.
	/// </summary>
	public static float PERFECT_WIN = 1.5f;

	public static float WIN = 1.15f;

	public static float LITTLE_WIN = 1.05f;

	public static float DRAW = 1f;

	public static int Cardinal = 1000;

	public static int defShipPower = 20;

	public static int errorBanGame = 165;

	public static int tipsOneBuildNum = 0;

	public static int tipsTenBuildNum1 = 0;

	public static int tipsTenBuildNum2 = 1;

	public static int tipsMotherShipId = 19501;

	public static int tipsMotherShipSkillIndex = 1;

	/// <summary>
	/// The values 19501 and 19506 bound the mother ship item ids. curMotherShipId and
	/// tipsMotherShipId both hold the lower bound, 19501.
	/// </summary>
	public static int minMotherShipItemId = 19501;

	public static int maxMotherShipItemId = 19506;

	public static int maxShipSkillLevel = 20;

	public static int maxColorSoulRefactorAttribute = 5;

	public static int maxArenaTitle = 26;

	public static int minShipBuff = 6;
}
