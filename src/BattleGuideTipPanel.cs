/*
 * Shows a hero's dialogue line, then moves on through clickSignal. A click on bg[0] or bg[1] calls
 * it, and so does Update once 1.5 real seconds have passed since SetContent. timeStart is -1 while
 * no countdown is running.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class BattleGuideTipPanel : MonoBehaviour
{



    private float timeInvoke = 1.5f;
    private float timeStart = -1;

    public GameObject[] bg;
    public UILabel nameLabel;
    public UILabel contentLabel;
    public selectManager selectMgr;
    public System.Action clickSignal;

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(bg[0]).onClick = BtnClick;
        UIEventListener.Get(bg[1]).onClick = BtnClick;
    }

    void Update()
    {
        NextStepAutomaticByThreeSecond();
    }

    public void OnClose()
    {
        UILiHuiManager.Instance.RemoveCurShowUnit();
    }

    public void SetContent(int avator, bool isLeft, string content)
    {
        // Index 0 selects the left speaker slot and 1 the right one.
        selectMgr.SetStar(isLeft ? 0 : 1);
        selectMgr.curStar.transform.Find("GameObject/name").GetComponent<UILabel>().text = StaticDataPool.configHeroPool.GetConfigHeroVo(avator).name;
        selectMgr.curStar.transform.Find("dialogueText").GetComponent<UILabel>().text = content;
        UILiHuiManager.Instance.ShowGetSoul(selectMgr.curStar, avator);
        if(!isLeft)
        {
            //变向 动画
            SkeletonAnimation ani = UILiHuiManager.Instance.showUnit.liHui.GetComponent<SkeletonAnimation>();
            // Only the right-side speaker is mirrored, so it faces the other way from the default
            // pose.
            ani.Skeleton.FlipX = true;
        }
        SetNextStepAutomaticStartTime();
    }

    private void BtnClick(GameObject goObj)
    {
        if (clickSignal != null)
            clickSignal();
    }

    private void SetNextStepAutomaticStartTime()
    {
        // Real time ignores Time.timeScale, so the countdown still runs while the battle is paused
        // or slowed.
        timeStart = Time.realtimeSinceStartup;
    }


    private void NextStepAutomaticByThreeSecond()
    {
        if (timeStart < 0)
            return;

        if (Time.realtimeSinceStartup > timeStart + timeInvoke)
        {
            //1.5秒自动下一步
            if (clickSignal != null)
                clickSignal();
            // Resetting to -1 makes the timeout fire only once per SetContent.
            timeStart = -1;
        }
    }


}
