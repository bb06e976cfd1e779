/*
 * Sends a guild invite for whatever is typed in input 0 and leaves the panel open; the cancel
 * button closes it.
 */
using UnityEngine;
using Core;

public class InviteJoinGuildPanel : PanelUnit
{
    public override void InitWidget()
    {
		foreach (var item in basePanel.btns) {
			UIEventListener.Get(item).onClick += BtnClick;
		}
    }

    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "sureBtn":
                // The input text is sent as typed, with no empty check.
                GGameMsgProcess.GetInstance().SendInviteMessage(basePanel.inputs[0].value);
                break;
            case "cancleBtn":
                GameTools.ClosePanelID(PANEL_ID.Guild_Invite_Panel);
                break;
        }
    }
}
