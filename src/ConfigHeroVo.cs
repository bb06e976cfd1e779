//Data/cfg_soul
/// <summary>
/// One soul (hero). The *_up_lv cells are comma lists indexed by quality - 1, the *_up_streng_lv
/// cells comma lists indexed by strengthen level - 1, remould_num/remould_gold comma lists indexed by
/// quality - 1; skill_ids is a comma list; dogface lists troop ids, the first one is used.
/// </summary>
public class ConfigHeroVo
{
	public int id;
	public string name;
	public string desc;
	public string ability_description;
	public string manu_word;
	public int type;
	public int quality;
	public int damage_type;
	public AIType ai_Type;
	public int avatar_id;
	public int frag_id;
	public int frag_num;
	public int compose_frag_num;
	public int compose_gold;
	public string remould_num;
	public string remould_gold;
	public float hp;
	public float atk;
	public float def;
	public float crit;
	public float dodge;
	public float light_resist;
	public float fire_range;
	public float move_speed;
	public float atk_speed;
	public float crit_multi;
	public string hp_up_lv;
	public string atk_up_lv;
	public string def_up_lv;
	public string light_resist_up_lv;
	public string hp_up_streng_lv;
	public string atk_up_streng_lv;
	public string def_up_streng_lv;
	public string light_resist_up_streng_lv;
	public int[] skill_ids;
	public string dogface;
	public int fashion_restrict_lv;
	public int fashion_restrict_deads;
	public int appointment_lv;
	public int tntimacy;

	public ConfigHeroVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode; ability_description holds the five values of the ability chart.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
			this.ability_description = arr[3];
			this.manu_word = GameTools.GetErrCodeText(int.Parse(arr[4]));
			this.type = int.Parse(arr[5]);
			this.quality = int.Parse(arr[6]);
			this.damage_type = int.Parse(arr[7]);
			this.ai_Type = (AIType)int.Parse(arr[8]);
			this.avatar_id = int.Parse(arr[9]);
			this.frag_id = int.Parse(arr[10]);
			this.frag_num = int.Parse(arr[11]);
			this.compose_frag_num = int.Parse(arr[12]);
			this.compose_gold = int.Parse(arr[13]);
			this.remould_num = arr[14];
			this.remould_gold = arr[15];
			this.hp = float.Parse(arr[16]);
			this.atk = float.Parse(arr[17]);
			this.def = float.Parse(arr[18]);
			this.crit = float.Parse(arr[19]);
			this.dodge = float.Parse(arr[20]);
			this.light_resist = float.Parse(arr[21]);
			this.fire_range = float.Parse(arr[22]);
			this.move_speed = float.Parse(arr[23]);
			this.atk_speed = float.Parse(arr[24]);
			this.crit_multi = float.Parse(arr[25]);
			this.hp_up_lv = arr[26];
			this.atk_up_lv = arr[27];
			this.def_up_lv = arr[28];
			this.light_resist_up_lv = arr[29];
			this.hp_up_streng_lv = arr[30];
			this.atk_up_streng_lv = arr[31];
			this.def_up_streng_lv = arr[32];
			this.light_resist_up_streng_lv = arr[33];
			string[] skills = arr[34].Split(',');
			this.skill_ids = new int[skills.Length];
			for (int i = 0; i < skills.Length; i++)
			{
				this.skill_ids[i] = int.Parse(skills[i]);
			}
			this.dogface = arr[35];
			this.fashion_restrict_lv = int.Parse(arr[36]);
			this.fashion_restrict_deads = int.Parse(arr[37]);
			this.appointment_lv = int.Parse(arr[38]);
			this.tntimacy = int.Parse(arr[39]);
		}
	}
}
