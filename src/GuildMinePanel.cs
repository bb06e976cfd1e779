/*
 * Shows the player's own guild: name, job, member count, contribution, power, id, level, notice,
 * emblem and donation progress toward the next level. InitWidget looks up each label and sprite by
 * child path under mRoot. OnEnable hides the Sprite content root and requests guild info; initView
 * then reveals the content and fills every field from the model's mineGuildInfo, which means it
 * relies on that info already being in the model. Buttons open the member, donate, manage and
 * invite panels, or the guild chat.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class GuildMinePanel : BaseGuildPanel
{
    /// <summary>
    /// All labels and sprites here are reassigned in InitWidget by path lookup, so any inspector
    /// values are replaced.
    /// </summary>
    public UILabel guildNameLab;
    public UILabel zhiweiLab;
    public UILabel personNumLab;
    public UILabel gongxianLab;
    public UILabel zhanliLab;
    public UILabel guildIdLab;
    public UILabel guildLevelLab;
    public UILabel donateProgressLab;
    public UILabel playername;
    public UILabel niticeLab;
    public UI2DSprite emblemIcon;
    public UI2DSprite emblemKuang;

    /// <summary>
    /// Holds the guild info most recently rendered by initView.
    /// </summary>
    public GetUnionInfoReponse model;
    public override void InitWidget()
    {
        base.InitWidget();
        guildNameLab = mRoot.transform.Find("Sprite/guildInfo/name").GetComponent<UILabel>();
        playername = mRoot.transform.Find("Sprite/guildInfo/playername").GetComponent<UILabel>();
        emblemIcon = mRoot.transform.Find("Sprite/guildInfo/tongxiang").GetComponent<UI2DSprite>();
        emblemKuang = mRoot.transform.Find("Sprite/guildInfo/tongxiangkuang").GetComponent<UI2DSprite>();
        zhiweiLab = mRoot.transform.Find("Sprite/guildInfo/zhiwei").GetComponent<UILabel>();
        personNumLab = mRoot.transform.Find("Sprite/guildInfo/personNum").GetComponent<UILabel>();
        gongxianLab = mRoot.transform.Find("Sprite/guildInfo/gongxianNum").GetComponent<UILabel>();
        zhanliLab = mRoot.transform.Find("Sprite/guildInfo/zhanliNum").GetComponent<UILabel>();
        guildIdLab = mRoot.transform.Find("Sprite/guildInfo/guildId").GetComponent<UILabel>();
        guildLevelLab = mRoot.transform.Find("Sprite/level/levelLab").GetComponent<UILabel>();
        donateProgressLab = mRoot.transform.Find("Sprite/slider/Label").GetComponent<UILabel>();
        niticeLab = mRoot.transform.Find("Sprite/Sprite/Sprite/noticeLab").GetComponent<UILabel>();
    }
    public override void OnEnable()
    {
        // Content stays hidden until initView shows it again, so earlier values are not visible
        // while the request is pending.
        mRoot.transform.Find("Sprite").gameObject.SetActive(false);
        getGuildInfo();
    }

    public void getGuildInfo()
    {
        GGameMsgProcess.GetInstance().SendMessageGetGuildInfo();
    }

    public void initView()
    {
        mRoot.transform.Find("Sprite").gameObject.SetActive(true);
        model = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo;
        CfgUnionEmblemVo unionEmblemVo = StaticDataPool.configUnionEmblemPool.GetStaticDataVo(model.emblem_id);//公会信息
        GameTools.ShowGuildEmblemIcon(emblemIcon, unionEmblemVo.icon.ToString());

        // The emblem frame is chosen by the guild's level.
        CfgUnionLevelFrameVo unionLevelFrameVo = StaticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.level);

        GameTools.ShowGuildEmblemIcon(emblemKuang, unionLevelFrameVo.icon);
        CfgConstVo cao = StaticDataPool.configConstPool.GetCfgConstVo(28);
        // Config constant 28 caps the level row used for donation: with a cap of 10, level 3 reads
        // row 4 and level 10 reads row 10, so the bar tracks progress toward the next level until
        // the cap.
        CfgUnionLevelVo cls = StaticDataPool.configUnionLevelPool.GetStaticDataVo(model.level >= cao.value ? cao.value : model.level + 1);

        guildNameLab.text = model.name == null ? "" : model.name;
        playername.text = Singleton<RoleModel>.Instance.nickname == null ? "" : Singleton<RoleModel>.Instance.nickname;
        // The job name falls back to empty text when the lookup returns null.
        zhiweiLab.text = Singleton<DataPool>.Instance.getGuildJobName(model.mem_job) == null ? "" : Singleton<DataPool>.Instance.getGuildJobName(model.mem_job);
        personNumLab.text = model.member_num + "/" + model.member_maxNum;
        gongxianLab.text = model.mem_donate + "";
        zhanliLab.text = model.battle_power + "";
        guildIdLab.text = model.id + "";
        guildLevelLab.text = "LV." + model.level;
        niticeLab.text = model.notice;
        donateProgressLab.text = model.donate + "/" + cls.donate_num;
        // Casting both sides to float avoids integer division: 150 donated of 300 gives 0.5.
        basePanel.slider[0].value = (float)model.donate / (float)cls.donate_num;

    }

    public override void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            //公会成员
            case "guildMember":
                GameTools.OpenPanelID(PANEL_ID.Guild_Member_Panel);
                break;
            //公会贡献
            case "guildGongxian":
                GameTools.OpenPanelID(PANEL_ID.Guild_Donate_Panel);
                break;
            //公会管理
            case "guildGuanli":
                GameTools.OpenPanelID(PANEL_ID.Guild_guanli_Panel);
                break;
            //公会邀请
            case "guildInvite":
                // Only union_job values of 2 or less open the invite panel; any other value shows
                // error text 2071 as a tip.
                if (Singleton<DataPool>.Instance.roleInfo.union_job <= 2)
                {
                    GameTools.OpenPanelID(PANEL_ID.Guild_Invite_Panel);
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2071), 0);
                }
                break;
            //聊天
            case "liaotain":
                // The chat type is switched before the panel is shown, so it opens on the guild
                // channel.
                UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_GUILD);
                UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
                break;
        }
    }


}
