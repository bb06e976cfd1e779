/*
 * Shows one guild emblem choice and, when the emblem is unlocked and the guild-creation panel is
 * open, passes the chosen emblem id to that panel. InitModel takes the CfgUnionEmblemVo directly,
 * not inside an object array, then calls InitView. Locked emblems show a lock sprite, and clicking
 * them shows the tip for error code 2003.
 */
using UnityEngine;

public class EmblemListItrm : DragItemPanel {
    public CfgUnionEmblemVo model;

    public UILabel nameLab;
    public UILabel conditionLab;
    public UISprite usingSpr;
    public UISprite lockSpr;
    public UI2DSprite icon;

    void Start() {
        UIEventListener.Get(this.gameObject).onClick += Click;

    }

    /// <summary>
    /// Starts true and is never changed here, so InitView shows the lock and Click takes the tip
    /// branch.
    /// </summary>
    private bool isLock = true;

    public override void InitModel(object curargs) {
        model = (CfgUnionEmblemVo)curargs;
        InitView();
    }

    public void Click(GameObject goObj) {
        if (isLock) {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2003), 0, false);
            return;
        }
        GuildEmblemPanel playPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Emblem_Panel] as GuildEmblemPanel;
        // The emblem id is written to the creation panel only when the emblem panel is hidden and
        // the creation panel is visible.
        if (playPanel.isVisable == true) {
        } else {
            CreateGuildPanel guildPay = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Create_Panel] as CreateGuildPanel;
            if (guildPay.isVisable == true) {
                guildPay.emblemId = model.id;
            }
        }
    }


    public void InitView() {
        this.nameLab.text = this.model.name;
        GameTools.ShowGuildEmblemIcon(this.icon, model.icon + "");
        //显示主界面中当前公会联盟的徽章
        lockSpr.gameObject.SetActive(false);
        usingSpr.gameObject.SetActive(false);
        if (isLock) {
            lockSpr.gameObject.SetActive(true);
        } else {
            // Unlocked emblems mark "in use" when their id equals the emblem of the player's
            // current guild.
            if (Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.emblem_id == model.id)
                usingSpr.gameObject.SetActive(true); ;
        }
    }
}
