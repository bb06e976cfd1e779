/*
 * Fills one VIP level's privilege list: InitModel takes {vip level, description row}, clears the
 * grid, adds one label row per used description/number pair out of ten, and flags the grid for
 * re-layout.
 */
using System;
using UnityEngine;

public class VipPrevilegeItem : DragItemPanel
{
    public CfgVipDescVo vo { get; set; }
    public int vipid;

    public UILabel vip_index;
    public UILabel vip_content;

    public UIGrid grid;
    public GameObject item;
    public override void InitModel(object curargs)
    {
        var param = (object[])curargs;
        vipid = (int)param[0];
        vo = (CfgVipDescVo)param[1];
        
        vip_index.text = "VIP" + vipid;
        int childCount = grid.transform.childCount;
        // Old rows are destroyed first, so a reused item does not keep lines from a previous
        // level; Unity removes them at the end of the frame.
        if (childCount > 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                UnityEngine.Object.Destroy(grid.transform.GetChild(i).gameObject);
            }
        }
        addItem(grid.gameObject, item, vo.des1, vo.num1);
        addItem(grid.gameObject, item, vo.des2, vo.num2);
        addItem(grid.gameObject, item, vo.des3, vo.num3);
        addItem(grid.gameObject, item, vo.des4, vo.num4);
        addItem(grid.gameObject, item, vo.des5, vo.num5);
        addItem(grid.gameObject, item, vo.des6, vo.num6);
        addItem(grid.gameObject, item, vo.des7, vo.num7);
        addItem(grid.gameObject, item, vo.des8, vo.num8);
        addItem(grid.gameObject, item, vo.des9, vo.num9);
        addItem(grid.gameObject, item, vo.des10, vo.num10);
        grid.repositionNow = true;
    }

    private void addItem(GameObject gridObj, GameObject itemObj ,string desc, string num)
    {
        // A description of "0" marks an unused slot and adds no row; when only num is "0" the row
        // shows the description alone, otherwise num is passed along with the [ffff00] tag.
        if (desc.Equals("0")) return;
        GameObject temp = NGUITools.AddChild(gridObj, itemObj);
        temp.SetActive(true);
        temp.GetComponent<UILabel>().enabled = true;

        if (!desc.Equals("0") && num.Equals("0")) temp.GetComponent<UILabel>().text = FixTool.GetArrStringToString(desc);
        else temp.GetComponent<UILabel>().text = FixTool.GetArrStringToString(desc, "[ffff00]", num);
        
    }
}
