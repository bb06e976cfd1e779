/*
 * Requests the single-recharge activity on Start, and InitView turns the response into one
 * SingelRechargeItem per entry, sorted by id. ShowReward pops the reward of the row last clicked
 * for claiming and asks for the list again so the flags refresh.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using System.Linq;
using System;

public class SingelRechargePanel : MonoBehaviour
{
    public UIGrid grid;
    public SingelRechargeItem selectItemReward;
    // Use this for initialization
    void Start()
    {
        Core.GGameMsgProcess.GetInstance().SendGetActSingleRecharge();
    }

    public void ShowReward()
    {
        // selectItemReward is set by SingelRechargeItem when it sends a claim, so this needs a
        // claim click first.
        selectItemReward.ShowReward(true);
        Core.GGameMsgProcess.GetInstance().SendGetActSingleRecharge();
    }

    public void InitView(GetActSingleRechargeResponse res)
    {
        // Sorts the response's list in place by ascending id, which fixes the row order.
        res.entries.Sort(SortById);
        ArrayList singleRechageInfos = new ArrayList();
        for (int i = 0; i < res.entries.Count; i++)
        {
            singleRechageInfos.Add(new SingleRechargeItemInfo
            {
                entry = res.entries[i],
                has_reward = res.has_reward.Contains(res.entries[i].id),
                can_reward = res.can_reward.Contains(res.entries[i].id),
                parent = this
            });
        }
        var item_prefab = UI.DragItem.singelRechargeItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, singleRechageInfos, item_prefab, 1f, null, null, true));
    }

    int SortById(ActSingleRechargeEntry x, ActSingleRechargeEntry y)
    {
        if (x.id < y.id)
            return -1;
        else if (x.id == y.id)
            return 0;
        else
            return 1;
    }
}

/// <summary>
/// Plain field holder with no logic of its own.
/// </summary>
public class TimeExchangeItemInfo
{
    public TimeExchangeItem timeExchangeItem;
    public RoleNum roleNum;
    public LimitedTimeExchangePanel timeExchangePanel;
    public int day;
}
