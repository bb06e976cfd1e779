/*
 * Reward popup that lists a CommonReward in a UIGrid. InitModel reads the reward from its
 * arguments and fills the grid; InitView refills the grid from the stored reward. The sure button
 * destroys the panel and then calls the optional callback given to SetCallBack.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
public class mRewardTipPanelV2 : DragItemPanel {

    public CommonReward reward;

    public GameObject sureBtn;


    private void Start ()
    {
        UIEventListener.Get(sureBtn).onClick += OnExit;
	}

    public void OnExit(GameObject btn)
    {
        NGUITools.Destroy(gameObject);
        // destorySignalV stays null unless SetCallBack was given an action, and in that case
        // nothing is called.
        if (destorySignalV != null)
        {
            destorySignalV();
        }
    }

    public override void InitModel(object curargs)
    {
        // curargs must be an object array with a CommonReward at index 0; otherwise a cast
        // exception is thrown.
        object[] args = (object[])curargs;

        reward = (CommonReward)(args[0]);
        var scroll = transform.Find("GameObject/GameObject/bg/Scroll View/Grid").GetComponent<UIGrid>();
        GameTools.ShowCommonReward(scroll, reward, true, 4);
    }

    public Action destorySignalV = null;
    public void SetCallBack(Action callBackPanel = null)
    {
        this.destorySignalV = callBackPanel;
    }
    public void InitView()
    {
        UIGrid scroll = transform.Find("GameObject/GameObject/bg/Scroll View/Grid").GetComponent<UIGrid>();
        GameTools.ShowCommonReward(scroll, reward, true, 4);
    }
}
}
