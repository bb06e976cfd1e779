/*
 * Displays one item's details and where it can be obtained. Each time the panel is enabled it
 * reads the item's config for itemId and fills the icon, quality frame and name. When the config's
 * origin string lists sources, it spawns one OriginItem per comma-separated entry into the first
 * grid. Its only button hides the panel.
 */
using System;
using System.Collections;
using UnityEngine;

public class OriginPanel : PanelUnit
{
    /// <summary>
    /// OnEnable reads this value, so it must be assigned before the panel is shown.
    /// </summary>
    public int itemId;

    public override void InitWidget()
    {
        UIEventListener.Get(basePanel.btns[0].gameObject).onClick += OnBtnClick;
    }

    public void OnBtnClick(GameObject btn)
    {
        Hide();
    }

    public override void OnEnable()
    {
        InitView();
    }

    private void InitView()
    {
        ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
        GameTools.ShowItemIcon(basePanel.sprite[0], itemId);
        GameTools.ShowItemQualityIcon(basePanel.sprite[1], itemId);
        basePanel.label[0].text = configItemVo.name;
        if (configItemVo.type == 8 || configItemVo.type == 7 || configItemVo.type == 19)
        {
            mRoot.transform.Find("Sprite/suipian").gameObject.SetActive(true);
        }
        else
        {
            mRoot.transform.Find("Sprite/suipian").gameObject.SetActive(false);
        }

        bool isHaveData = !string.IsNullOrEmpty(configItemVo.origin);
        // SetStar(0) is used when origin has data, and SetStar(1) when origin is null or empty;
        // starts[1] holds the fallback text set next.
        basePanel.view[0].GetComponent<selectManager>().SetStar(isHaveData ? 0 : 1);
        basePanel.view[0].GetComponent<selectManager>().starts[1].transform.GetChild(1).GetComponent<UILabel>().text =
            LanguageMgr.Get("txtObtainedbybuildsandshops");
        if (isHaveData)
        {
            ArrayList arrayList = new ArrayList();
            // int.Parse throws on a blank or non-numeric entry, so an origin such as "3,,5" stops
            // here before any item spawns.
            foreach (var val in configItemVo.origin.Split(','))
            {
                arrayList.Add(new object[]
                {
                    int.Parse(val)
                });
            }

            string prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.originItem;
            GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], arrayList, prefabPath, 1f, delegate(DragItemPanel dragItemPanel)
            {
                OriginItem originItem = dragItemPanel as OriginItem;
                // Each spawned item gets the panel's itemId; its own source id comes from the
                // one-element args array built above.
                originItem.SetItemID(itemId);
            }));
        }
    }
}
