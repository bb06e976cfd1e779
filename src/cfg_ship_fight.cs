/*
 * Holds one row of eleven cells: an ID, the floats ratio_max and ratio_min, and four ObscuredInt
 * values for each of sides A and B, in the same order for both.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

//[cfg_ship_fight.cfg_ship_fight]
public class cfg_ship_fight
{
	public int ID;

	public float ratio_max;//浮区上限 

	public float ratio_min;//浮区下限

	public ObscuredInt A_power_correct_value;//A方战力矫正值

	public ObscuredInt A_lock_skill_probability;//A方锁技概率

	public ObscuredInt A_lock_skill_value_min;//A方锁技时长下限

	public ObscuredInt A_lock_skill_value_max;//A方锁技时长上限

	public ObscuredInt B_power_correct_value;//B方战力矫正值

	public ObscuredInt B_lock_skill_probability;//B方锁技概率

	public ObscuredInt B_lock_skill_value_min;//B方锁技时长下限

	public ObscuredInt B_lock_skill_value_max;//B方锁技时长上限

    /// <summary>
    /// Unlike the optional-array rows, a null array throws a NullReferenceException here. Each
    /// parsed int converts implicitly to ObscuredInt, and the two floats use the current culture.
    /// </summary>
    public cfg_ship_fight(string[] arr)
	{
		this.ID = int.Parse(arr[0]);
		this.ratio_max = float.Parse(arr[1]);
		this.ratio_min = float.Parse(arr[2]);
		this.A_power_correct_value = int.Parse(arr[3]);
		this.A_lock_skill_probability = int.Parse(arr[4]);
		this.A_lock_skill_value_min = int.Parse(arr[5]);
		this.A_lock_skill_value_max = int.Parse(arr[6]);
		this.B_power_correct_value = int.Parse(arr[7]);
		this.B_lock_skill_probability = int.Parse(arr[8]);
		this.B_lock_skill_value_min = int.Parse(arr[9]);
		this.B_lock_skill_value_max = int.Parse(arr[10]);
    }
}
