/*
 * Shows the end-of-war summary taken from a PushWarEnd message. OnEnable fills one cell per
 * returned soul, then writes the MVP's and the player's kills, crystals destroyed and donations,
 * plus the rewards, into the labels. data must be assigned before the panel is enabled. Any button
 * press moves the current guild fight to its reallyEnd state.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
using com.lorlatra.battlemodule;

public class GuildFightResultPanel : PanelUnit
{

    /// <summary>
    /// Must be set before OnEnable runs, because initView reads it immediately.
    /// </summary>
    public PushWarEnd data;

    public UIGrid soulGrid
    {
        get
        {
            return basePanel.grid[(int)ScrambleForResourceResultPanelGrids.soulGrid];
        }
    }

    public UILabel mvpName
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.mvpName];
        }
    }

    public UILabel mvpKillsNum
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.mvpKillsNum];
        }
    }

    public UILabel mvpDestroyNum
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.mvpDestroyNum];
        }
    }

    public UILabel myKillsNum
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.myKillsNum];
        }
    }

    public UILabel myDestroyNum
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.myDestroyNum];
        }
    }

    public UILabel getCrystalNum
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.getCrystalNum];
        }
    }

    public UILabel getGoldNum
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.getGoldNum];
        }
    }

    public UILabel mvpDonateNum
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.mvpDonateNum];
        }
    }

    public UILabel myDonateNum
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourceResultPanelLabels.myDonateNum];
        }
    }


    public override void InitWidget()
    {
        foreach (GameObject obj in basePanel.btns)
        {
            UIEventListener.Get(obj).onClick += BtnClick;
        }

    }

    public override void OnEnable()
    {
        initView();
    }

    public void initView()
    {
        // Only the cells for the returned souls are activated, and there must be at least as many
        // cells as souls.
        for (int i = 0; i < data.souls.Count; i++)
        {
            basePanel.cell[i].SetActive(true);
            basePanel.cell[i].GetComponent<GuildResWarResultSoulItem>().InitView(data.souls[i]);
        }

        mvpName.text = data.best_role_name;
        mvpKillsNum.text = data.best_role_kill.ToString();
        mvpDestroyNum.text = data.best_role_crystal.ToString();
        myKillsNum.text = data.self_kill.ToString();
        myDestroyNum.text = data.self_crystal.ToString();
        getCrystalNum.text = data.reward_crystal.ToString();
        getGoldNum.text = data.reward_gold.ToString();
        mvpDonateNum.text = data.best_role_donate.ToString();
        myDonateNum.text = data.self_donate.ToString();
    }

    /// <summary>
    /// Every button has the same effect, so the button's name is not checked.
    /// </summary>
    public virtual void BtnClick(GameObject obj)
    {
        CurGuildFightManager.current.SwitchState(GuildFightCurLevelState.reallyEnd);
    }



}
