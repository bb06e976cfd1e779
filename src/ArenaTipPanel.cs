/*
 * Shows an arena opponent's details: avatar, head frame, level, name, rank, power, mothership
 * picture and item, and one hero frame per formation unit. The caller sets model before showing
 * the panel, because OnEnable reads it on every show. The only handled button, named Container,
 * hides the panel again.
 */
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// 点开看详情
/// </summary>
public class ArenaTipPanel : PanelUnit
{
    public int type; //1为挑战详情 2 为保卫详情 
    public ArenaUnit model;

    public override void InitWidget()
    {
        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item.gameObject).onClick += OnBtnClick;
        }
    }

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "Container":
                Hide();
                break;

        }

    }

    public  override void OnEnable()
    {
        GameTools.ShowSoulQIcon(basePanel.sprite[0], model.avatarId);//const
        GameTools.ShowHeadFrame(basePanel.sprite[1], model.headframe);//frame
        basePanel.label[0].text = model.level + "";//level
        basePanel.label[1].text = model.name ?? "" ;//name
        basePanel.label[2].text = model.rankNo+"";//rank
        basePanel.label[3].text = model.battlePower + "";//zhanli
        BoxItemGrid itemGrid = basePanel.view[0].GetComponent<BoxItemGrid>();//bOXITEMGRID
        UITexture uiMothershipShow = basePanel.view[1].GetComponent<UITexture>();//mothership view
        GameTools.ShowMotherShipPicIcon(uiMothershipShow, model.shipId);
        // The ship is shown as an item drop of type 2 with the ship level as its count; the name
        // line is built from the same drop without a count.
        itemGrid.InitModel(new object[] { BoxRewardType.ship, new ItemDrop() { type = 2, frag= 0, itemId = model.shipId ,num = model.ship_level} });
        itemGrid.ShowName(new object[] { BoxRewardType.ship, new ItemDrop() { type = 2, frag = 0, itemId = model.shipId} });
        List<MatrixUnit> units = model.unit;
        ArrayList curargs = new ArrayList();
        // Each spawned hero frame starts with only a fresh PropertyMgr; the real unit data is
        // applied afterwards in the spawn callback.
        for (int i = 0; i < units.Count; i++) 
            curargs.Add(new object[] { new PropertyMgr() });
        var path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        int n = 0;
        // The counter n pairs the nth spawned item with units[n], so the callback relies on items
        // being reported in curargs order. The coroutine runs on GameMain.Instance, not on this
        // panel.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], curargs, path, 0.8f, dragItemPanel => {
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Default);
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewDate(units[n]);
            n++;
        }));
    }
}
