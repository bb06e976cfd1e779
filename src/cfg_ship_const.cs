/*
 * Loads a single-row constant table once and exposes it through the static Instacne property. The
 * first read fetches the Data/cfg_ship_const lines from StaticDataPool, takes the second line,
 * splits it on tabs and builds the instance. Later reads return that same object.
 */
using System;
using UnityEngine;

//[cfg_ship_const.cfg_ship_const]

//无尽母舰全局常量配置表V1.0
//ID	当前最大舰船等级	当前母舰最大士气值	当前母舰技能开启数	开启设备插槽数	出航能量消耗下限	出航能量消耗上限	火力值平衡上限

public class cfg_ship_const
{
    private static cfg_ship_const _instacne;
    public int curMaxShipLevel;   //当前最大舰船等级
    public int curMotherShipMoraleLimit;  //当前母舰最大士气上限
    public int curMotherShipSkillNum;     //当前母舰技能开启数
    public int curMotherShipEquipSlotNum; //开启设备插槽数
    public int min_Ecm;           //出航能量消耗下限
    public int max_Ecm;           //出航能量消耗上限
    public float calShipFireMixLimit;    //火力值平衡上限

    public static cfg_ship_const Instacne
    {
        get
        {
            if (_instacne == null)
            {
                string[] arrs = StaticDataPool.LoadData("Data/" + "cfg_ship_const");
                // Only arrs[1] is read, so the first line is skipped. Removing carriage returns
                // keeps a line ending from sticking to the last cell.
                arrs[1] = arrs[1].Replace("\r", "");
                // The index takes the tab character out of the one-character string, so the line
                // is split on tabs.
                string[] arr = arrs[1].Split("\t"[0]);
                _instacne = new cfg_ship_const(arr);
            }
            return _instacne;
        }
    }

    /// <summary>
    /// There is no null check. arr must hold at least seven cells.
    /// </summary>
    public cfg_ship_const(string[] arr)
    {
        this.curMaxShipLevel = int.Parse(arr[0]);
        this.curMotherShipMoraleLimit = int.Parse(arr[1]);
        this.curMotherShipSkillNum = int.Parse(arr[2]);
        this.curMotherShipEquipSlotNum = int.Parse(arr[3]);
        this.min_Ecm = int.Parse(arr[4]);
        this.max_Ecm = int.Parse(arr[5]);
        this.calShipFireMixLimit = float.Parse(arr[6]);
    }
}
