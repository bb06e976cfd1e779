/*
 * Lists every union-emblem config in a UIWrapContent. On each enable, argList is rebuilt from
 * configUnionEmblemPool and the index range is set to run from -(count-1) up to 0. InitItem maps
 * the wrap content's non-positive index back to a list position by negating it.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;

public class GuildEmblemPanel : PanelUnit
{
    private UIWrapContent wrapContent;
    private ArrayList argList = new ArrayList();

	public override void InitWidget()
	{
        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item).onClick += BtnClick;
        }
        wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
        wrapContent.onInitializeItem = InitItem;
	}

    public override void OnEnable()
	{
   		// Cleared before refilling, so reopening the panel does not duplicate the emblems.
   		argList.Clear();
        initEmblemList();
    }

    public void initEmblemList()
    {
        List<CfgUnionEmblemVo> guildEmblemList = StaticDataPool.configUnionEmblemPool.GetList();
        for (int i = 0; i < guildEmblemList.Count; i++)
        {
            argList.Add(guildEmblemList[i]);
        }

        // For a single emblem the range becomes -1 to 0. Index -1 maps to position 1, which
        // InitItem hides.
        if (argList.Count - 1 == 0)
        {
            wrapContent.minIndex = -1;
            wrapContent.maxIndex = 0;
        }
        else
        {
            wrapContent.minIndex = -((argList.Count - 1));
            wrapContent.maxIndex = 0;
        }

        wrapContent.enabled = true;
    }

    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "btnClose":
                GameTools.ClosePanelID(PANEL_ID.Guild_Emblem_Panel);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// nIndex runs 0, -1, -2, …, so -nIndex is the list position. Indices beyond the list
    /// deactivate their item.
    /// </summary>
    private void InitItem(GameObject go, int wrapIndex, int nIndex)
    {
        if (-nIndex < argList.Count)
        {
            go.SetActive(true);
            go.GetComponent<EmblemListItrm>().InitModel(argList[-nIndex]);
        }
        else
        {
            go.SetActive(false);
        }
    }
}
