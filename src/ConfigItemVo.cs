/*
 * Describes one item row of 36 cells: identity, display text, trade data, a use payload and twenty
 * combat stats. The name and desc are looked up by numeric code through GameTools.GetErrCodeText,
 * and the stats are stored as ObscuredFloat. The value2 string is parsed into JSON only when
 * Value2Json is first read, and the result is then cached. getTypeName does not use the row at
 * all; it maps an ItemType to a fixed label.
 */
using System;
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;
using SimpleJSON;
using UnityEngine;

public class ConfigItemVo
{
	public int id;

	public string name;

	public int icon;

	public string desc;

	public int level;

	public int type;

	public int quality;

	public int skill_id;

	public int sell_price;

	public int overlay;

	public string origin;

	public int use_type;

	public int value1;

	public string value2;

	/// <summary>
	/// This is the cache behind Value2Json. It stays null until the first read and is never cleared
	/// afterwards.
	/// </summary>
	private JSONNode m_Value2Json;

	public ObscuredFloat hp_up_lv;

	public ObscuredFloat atk_up_lv;

	public ObscuredFloat def_up_lv;

	public ObscuredFloat light_resist_up_lv;

	public ObscuredFloat entity_resist_up_lv;

	public ObscuredFloat dec_damage_up_lv;

	public ObscuredFloat inc_damage_up_lv;

	public ObscuredFloat hp;

	public ObscuredFloat atk;

	public ObscuredFloat def;

	public ObscuredFloat crit;

	public ObscuredFloat dodge;

	public ObscuredFloat light_resist;

	public ObscuredFloat entity_resist;

	public ObscuredFloat dec_damage;

	public ObscuredFloat inc_damage;

	public ObscuredFloat fire_range;

	public ObscuredFloat move_speed;

	public ObscuredFloat atk_speed;

	public ObscuredFloat crit_multi;

	public int intensify_cons;

	public string server_name;

	/// <summary>
	/// Parses value2 once with JSONNode.Parse on first access and returns the cached node after
	/// that. Later changes to value2 are therefore not reflected.
	/// </summary>
	public JSONNode Value2Json
	{
		get
		{
			// The cast to object makes this a plain reference test, so any overloaded == on
			// JSONNode does not affect whether parsing happens again.
			if ((object)this.m_Value2Json == null)
			{
				this.m_Value2Json = JSONNode.Parse(this.value2);
			}
			return this.m_Value2Json;
		}
	}

	/// <summary>
	/// Maps an ItemType to one of 22 labels using its underlying integer. The enum order must match
	/// the array order, with index 0 being other.
	/// </summary>
	public string getTypeName(ItemType itemType)
	{
		string[] array = new string[]
		{
			"other",
			"weapon",
			"armoured",
			"shield",
			"core",
			"Upgrade Parts",
			"Appended Parts",
			"blueprints",
			"Equipment pieces",
			"gift",
			"box",
			"key",
			"agentia",
			"materials ",
			"Store Refresh Order ",
			"mothership drawing",
			"Energy core",
			"比武令",
			"支票",
			"母舰建造材料",
			"机娘经验芯片",
			"扫荡券"
		};
		// A value below 0 or above 21 throws an IndexOutOfRangeException. For example, an ItemType
		// whose integer is 5 returns Upgrade Parts.
		return array[(int)itemType];
	}

	/// <summary>
	/// Expects at least 36 cells. Columns map in field order, except that cell 34 is server_name
	/// and cell 35 is intensify_cons.
	/// </summary>
	public ConfigItemVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]), new string[0]);
			this.icon = int.Parse(arr[2]);
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[3]), new string[0]);
			this.level = int.Parse(arr[4]);
			this.type = int.Parse(arr[5]);
			this.quality = int.Parse(arr[6]);
			this.skill_id = int.Parse(arr[7]);
			this.sell_price = int.Parse(arr[8]);
			this.overlay = int.Parse(arr[9]);
			this.origin = arr[10];
			// Only the surrounding double quotes are stripped, so a quoted cell keeps its inner
			// content. Null or empty cells skip the trim.
			if (!string.IsNullOrEmpty(this.origin))
			{
				this.origin = this.origin.Trim(new char[]
				{
					'"'
				});
			}
			this.use_type = int.Parse(arr[11]);
			this.value1 = int.Parse(arr[12]);
			this.value2 = arr[13];
			// value2 is trimmed here, before any read of Value2Json can happen, so the cached JSON
			// is always parsed from the trimmed text.
			if (!string.IsNullOrEmpty(this.value2))
			{
				this.value2 = this.value2.Trim(new char[]
				{
					'"'
				});
			}
			// float.Parse uses the invariant culture, so these cells are read with a dot decimal
			// separator on any locale. The float is converted to ObscuredFloat implicitly on assignment.
			this.hp_up_lv = float.Parse(arr[14], CultureInfo.InvariantCulture);
			this.atk_up_lv = float.Parse(arr[15], CultureInfo.InvariantCulture);
			this.def_up_lv = float.Parse(arr[16], CultureInfo.InvariantCulture);
			this.light_resist_up_lv = float.Parse(arr[17], CultureInfo.InvariantCulture);
			this.entity_resist_up_lv = float.Parse(arr[18], CultureInfo.InvariantCulture);
			this.dec_damage_up_lv = float.Parse(arr[19], CultureInfo.InvariantCulture);
			this.inc_damage_up_lv = float.Parse(arr[20], CultureInfo.InvariantCulture);
			this.hp = float.Parse(arr[21], CultureInfo.InvariantCulture);
			this.atk = float.Parse(arr[22], CultureInfo.InvariantCulture);
			this.def = float.Parse(arr[23], CultureInfo.InvariantCulture);
			this.crit = float.Parse(arr[24], CultureInfo.InvariantCulture);
			this.dodge = float.Parse(arr[25], CultureInfo.InvariantCulture);
			this.light_resist = float.Parse(arr[26], CultureInfo.InvariantCulture);
			this.entity_resist = float.Parse(arr[27], CultureInfo.InvariantCulture);
			this.dec_damage = float.Parse(arr[28], CultureInfo.InvariantCulture);
			this.inc_damage = float.Parse(arr[29], CultureInfo.InvariantCulture);
			this.fire_range = float.Parse(arr[30], CultureInfo.InvariantCulture);
			this.move_speed = float.Parse(arr[31], CultureInfo.InvariantCulture);
			this.atk_speed = float.Parse(arr[32], CultureInfo.InvariantCulture);
			this.crit_multi = float.Parse(arr[33], CultureInfo.InvariantCulture);
			this.server_name = arr[34];
			this.intensify_cons = int.Parse(arr[35]);
		}
	}
}
