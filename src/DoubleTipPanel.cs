/*
 * Fills each cell from the weekly entry at the same index, so that pool needs at least
 * cells.Length entries, then shows activity 3's description.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class DoubleTipPanel : MonoBehaviour
{
    public DoubleTipCell[] cells;

    public UILabel txtTime;

    public UILabel txtDesc;

    void Start()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].Create(StaticDataPool.staticWealWeekPool._datapool[i]);
        }

        StaticActivityVo vo = StaticDataPool.staticActivityPool.GetStaticDataVo(3);
        txtDesc.text = vo.desc;
    }
}
