/*
 * Shows one guild member's level, battle power, job name, total donation, online state and avatar.
 * The data comes from memberInfo, which has to be set before the panel is enabled, because
 * initView reads it on every enable.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class GuildMemberInfoPanel : PanelUnit
{
    public UILabel levelLab
    {
        get { return basePanel.label[0]; }
    }

    public UILabel battlePowerLab
    {
        get { return basePanel.label[1]; }
    }

    public UILabel guildJobLab
    {
        get { return basePanel.label[2]; }
    }

    public UILabel totleDonateLab
    {
        get { return basePanel.label[3]; }
    }

    public UILabel stateLab
    {
        get { return basePanel.label[4]; }
    }

    public UI2DSprite icon
    {
        get { return basePanel.sprite[0]; }
    }

    /// <summary>
    /// Assigned from outside the panel. initView reads it without a null check.
    /// </summary>
    public UnionMemberUnit memberInfo;

    public override void InitWidget()
    {
		foreach (var item in basePanel.btns) {
			UIEventListener.Get(item).onClick += BtnClick;
		}
    }

    public override void OnEnable()
    {
        initView();
    }

	/// <summary>
	/// Drops the avatar sprite while hidden so the old member's icon is not kept.
	/// </summary>
	public override void OnDisable() { icon.sprite2D = null; }

    /// <summary>
    /// Requests the member list; nothing else in this class calls it.
    /// </summary>
    public void getGuildMemberList()
    {
        GGameMsgProcess.GetInstance().SendMessageGetMemberList();
    }

    public void initView()
    {
        levelLab.text = memberInfo.level.ToString();
        battlePowerLab.text = memberInfo.battle_power.ToString();
        guildJobLab.text = Singleton<DataPool>.Instance.getGuildJobName(memberInfo.job);
        totleDonateLab.text = memberInfo.donate.ToString();
        // An offline_time of 0 shows text 8121 and any other value shows 8122.
        stateLab.text = memberInfo.offline_time == 0 ? GameTools.GetErrCodeText(8121) : GameTools.GetErrCodeText(8122);

        GameTools.ShowSoulQIcon(icon, memberInfo.avatarId);
    }

    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "sureBtn":
                GameTools.ClosePanelID(PANEL_ID.Guild_Member_Info_Panel);
                break;
            default:
                break;
        }
    }
}
