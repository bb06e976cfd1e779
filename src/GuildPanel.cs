/*
 * Top-level guild window that hosts the guild sub-panels and a row of tab buttons. InitWidget
 * chooses the starting sub-panel from roleInfo.union_id: 0 shows the guild list for players
 * outside a guild, and any other value shows their own guild. Each choice sets cell[0] and cell[1]
 * to opposite states. Tab clicks call ShowSub for the matching panel id, then UpdateBtn highlights
 * the clicked tab. While enabled, the panel listens to DataPool.updataReddot and shows or hides
 * the red dots in view[2] and view[3]; some tab clicks write per-role PlayerPrefs markers that
 * feed those dots.
 */
using Core;
using System;
using UnityEngine;

public class GuildPanel : GroupListPanel
{
    public bool isJoin;
    public override void Init()
    {
        // Replaced in InitWidget by either the guild list panel id or the my-guild panel id.
        default_panelId = PANEL_ID.PanelNull;
    }

    public override void InitWidget()
    {
        foreach (GameObject item in basePanel.btns)
        {
            UIEventListener.Get(item).onClick += BtnClick;
        }
        isJoin = Singleton<DataPool>.Instance.roleInfo.union_id == 0 ? false : true;
        if (isJoin)
        {
            showMyGuild();
        }
        else
        {
            showGuildList();
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
        Singleton<DataPool>.Instance.updataReddot += showRuby;
        // Called once right away so the dots are correct before the first updataReddot event
        // arrives.
        showRuby(null);
        SetPlayerPrefsByGuildAddFinish();
    }
    public override void OnDisable()
    {
        base.OnDisable();
        // Unsubscribing here pairs with OnEnable, so repeated enables do not stack handlers.
        Singleton<DataPool>.Instance.updataReddot -= showRuby;
    }

    public void showGuildList()
    {
        default_panelId = PANEL_ID.Guild_noJoin_Panel;
        ShowSub(default_panelId);
        basePanel.cell[0].SetActive(false);
        UpdateBtn("consortia");
        basePanel.cell[1].SetActive(true);
    }

    public void showMyGuild()
    {
        default_panelId = PANEL_ID.Guild_mine_Panel;
        ShowSub(default_panelId);
        basePanel.cell[0].SetActive(true);
        UpdateBtn("myConsortia");
        basePanel.cell[1].SetActive(false);
    }

    protected void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "consortia"://工会
                ShowSub(PANEL_ID.Guild_noJoin_Panel);
                break;
            case "guildList"://公会列表
                ShowSub(PANEL_ID.Guild_Join_Panel);
                break;
            case "guildMessage"://公会消息
                ShowSub(PANEL_ID.Guild_Message_Panel);
                // Opening guild messages clears both dissolve markers; myMessage clears only the
                // finish marker.
                SetPlayerPrefsByGuildDissolve();//设置 公会解散的红点提示  
                SetPlayerPrefsByGuildDissolveFinish();//设置 延迟解散红点
                break;
            case "guildResDef"://工会资源战防守
                ShowSub(PANEL_ID.Guild_Res_Def_Panel);
                break;
            case "myConsortia"://我的工会
                ShowSub(PANEL_ID.Guild_mine_Panel);
                break;
            case "myMessage"://我的消息
                ShowSub(PANEL_ID.Guild_Message_Panel);
                SetPlayerPrefsByGuildDissolveFinish();//设置 延迟解散红点
                break;
            case "guildResWar"://工会资源战
                ShowSub(PANEL_ID.Guild_Res_War_Panel);
                break;
            case "lastWeekRank":
                ShowSub(PANEL_ID.Guild_Message_Panel);
                break;
            case "thisWeekRank":
                ShowSub(PANEL_ID.Guild_Message_Panel);
                break;

        }
        // Runs for every click, including names with no case above, so the highlight follows the
        // clicked name.
        UpdateBtn(goObj.name);
    }

    private void UpdateBtn(string btnname)
    {
        for (int i = 0; i < basePanel.btns.Length; i++)
        {
            GameObject obj = basePanel.btns[i];
            // UpdateBtn leaves the back button's style unchanged.
            if (obj.name == "fanghuiB")
            {
                continue;
            }
            if (obj.name == btnname)
            {
                obj.transform.parent.FindChild<UILabel>("Label").color = Color.black;
                obj.GetComponent<UISprite>().alpha = 1;
            }
            else
            {
                obj.transform.parent.FindChild<UILabel>("Label").color = Color.white;
                obj.GetComponent<UISprite>().alpha = 0.01f;
            }
        }

    }

    private void SetPlayerPrefsByGuildDissolve()
    {

        if (GameTools.GetRubyView(RubyType.UNION_DISSOLVE))
        {
            // The key is built from the prefix and the role id, so each role on the device has its
            // own marker; it stores the server day of month, 1 to 31.
            string dissolveKey = FixTool.GetArrStringToString("Key_PlayerPrefs_Guild_Dissolve_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString());
            DateTime dtServer = GameTools.GetDateTimeFromServerTime();
            PlayerPrefs.SetInt(dissolveKey, dtServer.Day);
            showRuby(null);
        }

    }
    private void SetPlayerPrefsByGuildDissolveFinish()
    {
        if (GameTools.GetRubyByGuildDissolveFinish())
        {
            string dissolveKey = FixTool.GetArrStringToString("Key_playerPrefs_Guild_Dissolve_Finish_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString());
            // Stores 1 under a per-role key, then refreshes the dots.
            PlayerPrefs.SetInt(dissolveKey, 1);
            showRuby(null);
        }
    }

    private void SetPlayerPrefsByGuildAddFinish()
    {
        // Runs on every enable, but the marker is written only while the add-success dot is on.
        if (GameTools.GetRubyByGuildAddSuccess())
        {
            string dissolveKey = FixTool.GetArrStringToString("Key_playerPrefs_Guild_Add_Success_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString());
            PlayerPrefs.SetInt(dissolveKey, 1);
            showRuby(null);
        }
    }

    /// <summary>
    /// The argument is ignored; both dots show when any of the four conditions holds and hide
    /// otherwise.
    /// </summary>
    public void showRuby(System.Object obj)
    {
        if (GameTools.GetRubyView(RubyType.GUILD_NEW_MESSAGE) || GameTools.GetRubyView(RubyType.UNION_INVITE) || GameTools.GetRubyByGuildDissolve() || GameTools.GetRubyByGuildDissolveFinish())
        {
            basePanel.view[2].SetActive(true);
            basePanel.view[3].SetActive(true);
        }
        else
        {
            basePanel.view[2].SetActive(false);
            basePanel.view[3].SetActive(false);
        }
    }

}
