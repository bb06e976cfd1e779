/*
 * Shows the guild management view for the player's own guild from mGuildModel.mineGuildInfo:
 * notice, name, join level, emblem and level frame. It routes buttons by name. Job 1 may dismiss
 * the guild and all other jobs may only leave. Name, join-level and notice changes are open to job
 * 2 or lower, through a common input panel whose callback sends the matching request.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class GuildGuanliPanel : PanelUnit
{
    public UILabel noticeText;
	public UILabel name;
	public UILabel limitLevel;
    public UILabel exitOrDismissLab;
    public UI2DSprite meblem;
    public UI2DSprite meblemKuang;

    public GetUnionInfoReponse model;

    public override void InitWidget()
    {
		name = basePanel.label[1];
		limitLevel = basePanel.label[2];
		noticeText = basePanel.label[3];
        exitOrDismissLab = basePanel.label[0];
        meblem = basePanel.sprite[0];
        meblemKuang = basePanel.sprite[1];

		foreach (var item in basePanel.btns) {
			UIEventListener.Get(item).onClick += BtnClick;
		}
    }

    public override void OnEnable()
    {
        initView();
    }

    public void initView()
    {
        // The model is read again on every enable, and SendDismisseMessage uses it later, so it
        // reflects the guild info held at open time.
        model = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo;
        // An empty or null notice shows placeholder text 2112.
        noticeText.text = string.IsNullOrEmpty(model.notice) ? GameTools.GetErrCodeText(2112) : model.notice;
		name.text=model.name;
        limitLevel.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2113), new string[] { model.limit_level.ToString()});
        // Job 1 gets label 2066 and every other job gets 2065. The same split decides whether
        // dissolveGuild dismisses or exits.
        if (Singleton<DataPool>.Instance.roleInfo.union_job == 1)
        {
            exitOrDismissLab.text = GameTools.GetErrCodeText(2066);
        }
        else
        {
            exitOrDismissLab.text = GameTools.GetErrCodeText(2065);
        }

        CfgUnionEmblemVo cfg1 = StaticDataPool.configUnionEmblemPool.GetStaticDataVo(model.emblem_id);
        // The frame is looked up by guild level, not by frame id.
        CfgUnionLevelFrameVo cfg2 = StaticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(model.level);
        GameTools.ShowGuildEmblemIcon(meblem, cfg1.icon.ToString());
        GameTools.ShowGuildEmblemIcon(meblemKuang, cfg2.icon);
    }

    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "guanbi":
                GameTools.ClosePanelID(PANEL_ID.Guild_guanli_Panel);
                break;
            case "changeName":
                // Jobs 1 and 2 may rename; any higher job number gets tip 2071.
                if (Singleton<DataPool>.Instance.roleInfo.union_job <= 2)
                {
                    string str = GameTools.GetErrCodeText(2067);
                    SceneMgr.Instance.CreateCommonInputPanel(str, 0, SendChangeNameMessage);
                }
                else
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2071));
                }
                break;
            case "changeLevel":
                if (Singleton<DataPool>.Instance.roleInfo.union_job <= 2)
                {
                    string str = GameTools.GetErrCodeText(2068);
                    SceneMgr.Instance.CreateCommonInputPanel(str, 0, SendChangeRuleMessage, null, 2);
                }
                else
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2071));
                }
                break;
            // This button has no action in this panel.
            case "changeBadgeBtn":
                break;
            case "changeNotice":
                if (Singleton<DataPool>.Instance.roleInfo.union_job <= 2)
                {
                    string str = GameTools.GetErrCodeText(2069);
                    // The notice input is prefilled with the label's current text, which is
                    // placeholder 2112 when the guild has no notice.
                    SceneMgr.Instance.CreateCommonInputPanel(str, 0, SendChangenoticeMessage,null,1, noticeText.text);
                }
                else
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2071));
                }
                break;
            case "dissolveGuild":
                if (Singleton<DataPool>.Instance.roleInfo.union_job == 1)
                {
                    string str = GameTools.GetErrCodeText(2108);
                    SceneMgr.Instance.CreateConfirmPanel(str,SendDismisseMessage);
                }
                else
                {
                    string str = GameTools.GetErrCodeText(2109);
                    SceneMgr.Instance.CreateConfirmPanel(str, SendExitMessage);
                }
                
                break;
            default:
                break;
        }
    }

    public void SendChangeNameMessage(string name)
    {
        GGameMsgProcess.GetInstance().SendChangeGuildNameMessage(name);
    }

    public void SendChangeRuleMessage(string limitLevel)
    {
        // int.Parse throws a FormatException if the entered text is not an integer.
        GGameMsgProcess.GetInstance().SendChangeJoinRulePacket(int.Parse(limitLevel));
    }

    public void SendChangenoticeMessage(string notice)
    {
        GGameMsgProcess.GetInstance().SendChangeNoticeMessage(notice);
    }

    public void SendDismisseMessage(object obj)
    {
        // Sends the member count stored in the model loaded by initView.
        GGameMsgProcess.GetInstance().SendDismisseMessage(model.member_num);
    }

    public void SendExitMessage(object obj)
    {
        GGameMsgProcess.GetInstance().SendExitMessage();
    }
}
