/*
 * Fills one arena opponent row from an ArenaUnit and a can-challenge flag passed through
 * InitModel, and sends its two clicks outward. The challenge button hands the row itself to
 * whoever subscribed to challengeSignal. A click on the avatar icon loads the same ArenaUnit into
 * the scene's ArenaTipPanel and shows it.
 */
using System;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// 竞技场列表每条
/// </summary>
public class ArenaScene_ArenaUnit : DragItemPanel {
    public bool canChallenge; //能否挑战
    public Action<ArenaScene_ArenaUnit> challengeSignal;
    public ArenaUnit arenaUnit { get; set; }

    private void Start()
    {
        UIEventListener.Get(transform.Find("tiaozhanB").gameObject).onClick += ChallengeBtnClick;
        UIEventListener.Get(transform.Find("kuang/icon").gameObject).onClick += showInfo;
    }

    /// <summary>
    /// Expects an object[] whose first element is the ArenaUnit and whose second is the bool;
    /// InitView runs straight away, so both must be set before any label is written.
    /// </summary>
    public override void InitModel(object curargs) {
        object[] args = (object[])curargs;
        arenaUnit = (ArenaUnit)args[0];
        canChallenge = (bool)args[1];
        InitView();
    }

   

    public void ChallengeBtnClick(GameObject challengeBtn) {
        // The row does not check canChallenge here; the subscriber gets the row and can read its
        // flag and arenaUnit itself.
        challengeSignal?.Invoke(this);

    }

    public void showInfo(GameObject go)
    {
        Debug.Log(go.name+" 显示自己具体信息");
        var panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ArenaTipPanel] as ArenaTipPanel;
        // The model is assigned before Show because the tip panel reads it in OnEnable when it
        // becomes visible.
        panel.model = arenaUnit;
        panel.Show();

    }

    public void InitView() {

        GameTools.ShowSoulQIcon(transform.Find("kuang/icon").GetComponent<UI2DSprite>(), arenaUnit.avatarId);
        transform.Find("kuang/levelText").GetComponent<UILabel>().text = "Lv." + arenaUnit.level;
        transform.Find("text/roleNameText").GetComponent<UILabel>().text = arenaUnit.name;
        // The title label and the title icon both come from the config entry whose id equals
        // arenaUnit.title, so that id must exist in the title config pool.
        CfgArenaTitleVo axe = StaticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == arenaUnit.title);
        transform.Find("text/junxianText").GetComponent<UILabel>().text = axe.name;
        GameTools.ShowTitleIcon(transform.Find("text/junxian").GetComponent<UI2DSprite>(), axe.id);
        transform.Find("text/rank/rankText").GetComponent<UILabel>().text = arenaUnit.rankNo.ToString();
        transform.Find("text/zhandou/zhandouliText").GetComponent<UILabel>().text = arenaUnit.battlePower.ToString();
        transform.Find("tiaozhanB").GetComponent<SetButtonAtate>().SetState(canChallenge);
    }
}
