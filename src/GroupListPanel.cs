/*
 * Hosts one sub-panel at a time: showing the group opens the last chosen sub-panel and broadcasts
 * the group's panelId, and hiding the group closes that sub-panel.
 */
using UnityEngine;

public class GroupListPanel : PanelUnit
{
    public PANEL_ID default_panelId;
    public PanelUnit curOpenPanelUnit = null;

    public override void InitWidget()
    {
    }

    public override void RealseWidget()
    {
    }

    public override void OnEnable()
    {
        ShowSub(default_panelId);
        Messenger.Broadcast<PANEL_ID>(NotiConst.gameView_panel_show_signal.ToString(), panelId);
    }

    public override void OnDisable()
    {
        if (curOpenPanelUnit != null)
        {
            GameTools.ClosePanelID(curOpenPanelUnit.panelId);
            curOpenPanelUnit = null;
        }
    }

    public virtual void ShowSub(PANEL_ID newPanaleId)
    {
        // Null ids and the panel already open are ignored. The chosen id is stored in
        // default_panelId, so the group reopens on it.
        if (newPanaleId == PANEL_ID.PanelNull) return;
        if (curOpenPanelUnit != null && curOpenPanelUnit.panelId == newPanaleId) return;

        if (curOpenPanelUnit != null)
        {
            GameTools.ClosePanelID(curOpenPanelUnit.panelId);
            curOpenPanelUnit = null;
        }
        default_panelId = newPanaleId;
        curOpenPanelUnit = GameTools.OpenPanelID(newPanaleId, null);
    }

    public virtual void OnSubChanged() { }
}
