/*
 * Holds one parsed row of min and max bounds for attack, health, defense and light defense, plus
 * gold and diamond amounts, all stored as ObscuredInt.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class Cfg_Refactoring_Attribute
{
	public ObscuredInt id;
	public ObscuredInt attack_min;
	public ObscuredInt attack_max;
	public ObscuredInt health_min;
	public ObscuredInt health_max;
	public ObscuredInt defense_min;
	public ObscuredInt defense_max;
	public ObscuredInt light_def_min;
	public ObscuredInt light_def_max;
	public ObscuredInt gold;
	public ObscuredInt diamond;

	public Cfg_Refactoring_Attribute(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		// Each stat takes its min from an odd cell and its max from the next one, for example
		// attack from arr[1] and arr[2]. Nothing here requires min to be at most max.
		this.attack_min = int.Parse(arr[1]);
		this.attack_max = int.Parse(arr[2]);
		this.health_min = int.Parse(arr[3]);
		this.health_max = int.Parse(arr[4]);
		this.defense_min = int.Parse(arr[5]);
		this.defense_max = int.Parse(arr[6]);
		this.light_def_min = int.Parse(arr[7]);
		this.light_def_max = int.Parse(arr[8]);
		this.gold = int.Parse(arr[9]);
		this.diamond = int.Parse(arr[10]);
	}
}
