/*
 * Runs the in-battle guild fight panel. It initialises both side views, starts the countdown and
 * shows kill announcements. Announcements are KillFxInfo records handed to the GuildResWarFightFX
 * on fxLabel; a record is queued while the label is showing and dequeued in OnUpdate once the
 * label hides itself. A statistics view lists each attacking role's kills, best streak and
 * destroyed count, and is toggled by a button. The view, label and grid properties index the
 * shared basePanel arrays by enum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using com.lorlatra.battlemodule;

/// <summary>
/// One kill announcement: the text, the role's name, the clip name to play and the soul id whose
/// portrait is shown.
/// </summary>
[Serializable]
public class KillFxInfo
{
    public string str;
    public string roleName;
    /// <summary>
    /// Holds a number as text, such as the current streak, and that number is used as the clip
    /// name.
    /// </summary>
    public string audioName;
    public int soulId;
}


public class GuildFightPanel : PanelUnit
{
    public GameObject leftView
    {
        get
        {
            return basePanel.view[(int)ScrambleForResourcePanelViews.leftView];
        }
    }

    public GameObject rightView
    {
        get
        {
            return basePanel.view[(int)ScrambleForResourcePanelViews.rightView];
        }
    }

    public GameObject jobAntiView
    {
        get
        {
            return basePanel.view[(int)ScrambleForResourcePanelViews.jobAntiView];
        }
    }

    public GameObject statisticView
    {
        get
        {
            return basePanel.view[(int)ScrambleForResourcePanelViews.statisticView];
        }
    }

    public UILabel fxLabel
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourcePanelLabels.fxLabel];
        }
    }

    public TimeWarch timeWarch
    {
        get
        {
            return basePanel.label[(int)ScrambleForResourcePanelTimeWarches.time].GetComponent<TimeWarch>();
        }
    }

    public GuildFightLittleMap littleMap
    {
        get
        {
            return basePanel.view[(int)ScrambleForResourcePanelViews.litteMap].GetComponent<GuildFightLittleMap>();
        }
    }

    public override void InitWidget()
    {
        foreach (GameObject obj in basePanel.btns)
        {
            // Every button on the panel routes to BtnClick, which dispatches on the button's
            // GameObject name.
            UIEventListener.Get(obj).onClick += BtnClick;
        }

    }

    public override void OnEnable()
    {
        initView();
    }



    public override void OnUpdate()
    {
        // Shows at most one queued announcement at a time: the next one waits until the label has
        // deactivated itself.
        if (killFxInfos.Count > 0 && !fxLabel.gameObject.activeSelf)
        {
            // info must be set before activation, because GuildResWarFightFX reads it in OnEnable.
            fxLabel.GetComponent<GuildResWarFightFX>().info = killFxInfos[0];
            fxLabel.gameObject.SetActive(true);
            killFxInfos.RemoveAt(0);
        }

    }

    public void initView()
    {
        leftView.GetComponent<GuildFightSideView>().initView();
        rightView.GetComponent<GuildFightSideView>().initView();
    }

    public void showAlreadyLoad(int curNum, int totleNum)
    {
    }

    public void startTime(int endTime)
    {
        // Counts down the time left until endTime, as measured by the server clock.
        timeWarch.SetIntervalTime(endTime - GameTools.GetServerTimeToCliend());

    }

    /// <summary>
    /// Shown directly, without checking the queue. Its text comes from error-code text 2173 and its
    /// audio name from the role's current streak.
    /// </summary>
    public void showFirstBlood(GuildFightHeroModel soulModel)
    {
        // roleId must be a key in attakeRoles, or the lookup throws.
        attakeRoleInfo roleInfo = Singleton<GuildModel>.Instance.attakeRoles[soulModel.roleId];
        KillFxInfo killfx = new KillFxInfo();
        killfx.str = GameTools.GetErrCodeText(2173);
        killfx.roleName = roleInfo.roleName;
        killfx.audioName = roleInfo.curAttakeNum.ToString();
        killfx.soulId = soulModel.heroVo.id;
        fxLabel.GetComponent<GuildResWarFightFX>().info = killfx;
        fxLabel.gameObject.SetActive(true);
    }

    public void showMultiKillFX(GuildFightHeroModel soulModel)
    {
        attakeRoleInfo roleInfo = Singleton<GuildModel>.Instance.attakeRoles[soulModel.roleId];

        // 音效
        int curFxType = roleInfo.curAttakeNum <= 8 ? roleInfo.curAttakeNum : 8;


        string str = string.Empty;

        // Streak counts that match no named case fall to the default, which uses the same text as
        // Legendary.
        switch ((GuildKillAudioType)curFxType)
        {
            case GuildKillAudioType.DoubleKill:
                str = GameTools.GetErrCodeText(2174);
                break;
            case GuildKillAudioType.TripleKill:
                str = GameTools.GetErrCodeText(2175);
                break;
            case GuildKillAudioType.QuadrupleKill:
                str = GameTools.GetErrCodeText(2176);
                break;
            case GuildKillAudioType.PentaKIll:
                str = GameTools.GetErrCodeText(2177);
                break;
            case GuildKillAudioType.Rampage:
                str = GameTools.GetErrCodeText(2178);
                break;
            case GuildKillAudioType.Unstoppable:
                str = GameTools.GetErrCodeText(2179);
                break;
            case GuildKillAudioType.Legendary:
                str = GameTools.GetErrCodeText(2180);
                break;
            default:
                str = GameTools.GetErrCodeText(2180);
                break;
        }

        KillFxInfo killfx = new KillFxInfo();
        killfx.str = str;
        killfx.roleName = roleInfo.roleName;
        killfx.audioName = curFxType.ToString();
        killfx.soulId = soulModel.heroVo.id;

        // While an announcement is showing, the new one joins the queue; otherwise it is shown at
        // once.
        if (fxLabel.gameObject.activeSelf)
        {
            killFxInfos.Add(killfx);
        }
        else
        {

            fxLabel.GetComponent<GuildResWarFightFX>().info = killfx;
            fxLabel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// First-in, first-out queue of announcements waiting for fxLabel to become free.
    /// </summary>
    public List<KillFxInfo> killFxInfos = new List<KillFxInfo>();

    public void updataStatisticView()
    {

        // Hides every cell first, so rows left over from an earlier refresh don't stay visible.
        foreach (GameObject obj in basePanel.cell)
        {
            obj.SetActive(false);
        }

        List<attakeRoleInfo> list = Singleton<GuildModel>.Instance.attakeRoles.Values.ToList<attakeRoleInfo>();


        // One cell per role, in the dictionary's enumeration order; there must be at least as many
        // cells as roles.
        for (int i = 0; i < list.Count; i++)
        {
            basePanel.cell[i].SetActive(true);
            basePanel.cell[i].transform.Find("roleName").GetComponent<UILabel>().text = list[i].roleName;
            basePanel.cell[i].transform.Find("killNum").GetComponent<UILabel>().text = list[i].totleKillNum.ToString();
            basePanel.cell[i].transform.Find("continuityKillNum").GetComponent<UILabel>().text = list[i].maxMultiKill.ToString();
            basePanel.cell[i].transform.Find("crystalNum").GetComponent<UILabel>().text = list[i].totleDestroy.ToString();
        }
    }

    public virtual void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "jobAntiBtn":
                return;
            case "statisticBtn":

                // A second click hides the view; opening it always refreshes the rows first.
                if (statisticView.activeSelf)
                {
                    statisticView.SetActive(false);
                    return;
                }
                updataStatisticView();
                statisticView.SetActive(true);
                return;
            default:
                return;
        }

    }


}
