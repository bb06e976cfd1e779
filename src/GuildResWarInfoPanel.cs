/*
 * Holds the data of a guild resource war and shows it in an info panel with an attacker view and a
 * defender view. ResWarInfo copies fields from either of two server responses. The panel reads it
 * from GuildModel.readyBattleInfo on every access. showAttakPanel fills the emblem, crystal, guild
 * name and attacker count, then spawns one drag item per attacking role. Buttons are dispatched by
 * GameObject name, and a chat unread listener, paired across OnEnable and OnDisable, toggles a
 * badge sprite.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Core.Message;
using Core;
using DataModel.Enum;
using Core.Utility;
using UnityEngine;
using System.Collections;

public class ResWarInfo
{
    public long war_id;
    public long guild_id;
    public string name;
    public int icon;
    public int crystal;
    public int level;
    public List<AttackRole> attack_roles;

    public ResWarInfo(ReadyWarResponse res)
    {
        this.war_id = res.war_id;
        this.guild_id = res.guild_id;
        this.name = res.name;
        this.icon = res.icon;
        this.crystal = res.crystal;
        this.attack_roles = res.attack_roles;
        this.level = res.level;
    }
    /// <summary>
    /// Unlike the ReadyWarResponse constructor, this one never assigns level, so level keeps its
    /// default of 0.
    /// </summary>
    public ResWarInfo(ShowReadyWarResponse res)
    {
        this.war_id = res.war_id;
        this.guild_id = res.guild_id;
        this.name = res.name;
        this.icon = res.icon;
        this.crystal = res.crystal;
        this.attack_roles = res.attack_roles;
    }
}

/// <summary>
/// 公会资源战信息显示面板
/// </summary>
public class GuildResWarInfoPanel : PanelUnit
{
    #region 属性
    /// <summary>
    /// Not cached, so each read returns whatever GuildModel.readyBattleInfo holds at that moment.
    /// </summary>
    public ResWarInfo model
    {
        get { return Singleton<GuildModel>.Instance.readyBattleInfo; }
    }
    public GameObject attakerView
    {
        get { return basePanel.view[1]; }
    }
    public GameObject defenderView
    {
        get { return basePanel.view[0]; }
    }
    #endregion
    /// <summary>
    /// Every button gets the same handler; BtnClick picks the action by the button's GameObject
    /// name, so renaming a button breaks its case.
    /// </summary>
    public override void InitWidget()
    {
        for (int i = 0; i < basePanel.btns.Length; i++)
        {
            GameObject _btnObj = basePanel.btns[i];
            UIEventListener.Get(_btnObj).onClick += BtnClick;
        }

    }
    public override void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keeps one listener per enabled period;
        // the immediate call syncs the badge with the current count.
        Messenger.AddListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), GuildChatRuby);
        GuildChatRuby();
    }

    public override void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), GuildChatRuby);
    }
    #region 外部方法
    /// <summary>
    /// 打开攻击方面板
    /// </summary>
    public void showAttakPanel()
    {
        attakerView.SetActive(true);
        defenderView.SetActive(false);
        defenderView.GetComponent<GuildResWarDefPanel>().startBtn.SetActive(false);
        // Non-captains lose btns[0]; the button is not re-shown here for captains.
        if (!Singleton<GuildModel>.Instance.isCaptain)
            basePanel.btns[0].SetActive(false);
        CfgUnionEmblemVo emblem = StaticDataPool.configUnionEmblemPool.GetStaticDataVo(model.icon);          // 公会徽章icon
        CfgUnionLevelFrameVo levelframe = StaticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(model.level);          // 公会等级框
        GameTools.ShowGuildEmblemIcon(basePanel.sprite[0], emblem.icon.ToString());
        Debug.LogError("basePanel.sprite[1] 是空的 --- 隐藏了");
        basePanel.label[1].text = model.crystal.ToString();       // 晶钻
        basePanel.label[0].text = model.name;       // 公会名称                 
        basePanel.label[2].text = FixTool.GetArrStringToString(new string[] { "x", model.attack_roles.Count.ToString() });          // 人数
        #region 攻方
        string filePath = UI.DragItem.prePath + "/" + DragItem.GuildResWarAtkItem;
        // The roles are copied into an ArrayList because that is the collection type
        // SpawnDragItems receives.
        ArrayList mArr = new ArrayList();
        foreach (AttackRole v in model.attack_roles)
        {
            mArr.Add(v);
        }
        // The coroutine is started on GameMain.Instance rather than on this panel.
        GameMain.Instance.StartCoroutine(
            GameTools.SpawnDragItems(basePanel.grid[0], mArr, filePath, 1, null));
        #endregion
    }

    /// <summary>
    /// 打开防守方面板
    /// </summary>
    public void showDefenderPanel()
    {
        attakerView.SetActive(false);
        defenderView.SetActive(true);
    }
    #endregion

    #region 按钮点击
    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "lookDefBtn":
                defenderView.SetActive(!defenderView.activeSelf);
                break;
            case "attakBtn":
                // Attack needs at least one PkData with dbID > 0: for entries [null, dbID 0, dbID
                // 57] the third sends the ready-start message and returns; if none qualify,
                // control falls through to tip 2181.
                if (Singleton<GuildModel>.Instance.GetPKData() != null 
                    && Singleton<GuildModel>.Instance.GetPKData().Length > 0)
                {
                    foreach (com.lorlatra.battlemodule.PkData item in Singleton<GuildModel>.Instance.GetPKData())
                    {
                        if (item != null && item.dbID > 0)
                        {
                            GGameMsgProcess.GetInstance().SendReadyStartWarMessage();
                            return;
                        }
                    }
                }
                GameTools.CreateTip(2181);      // 请选择英雄 
                break;
            case "backBtn":
                // Leaving clears the chosen heroes and the captain flag before sending the leave
                // message and closing the panel.
                Singleton<GuildModel>.Instance.clearPkData();
                Singleton<GuildModel>.Instance.isCaptain = false;
                GGameMsgProcess.GetInstance().SendLeaveBattleMessage();
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Info_Panel);
                break;
            case "liaotianB":
                UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
                break;
        }
    }

    private void GuildChatRuby()
    {
        // The badge is shown only while the unread guild message count is above zero.
        basePanel.normal_sprite[0].gameObject.SetActive(Singleton<ChatModel>.Instance.notReadGuildMsgCount > 0);
    }
    #endregion
}
