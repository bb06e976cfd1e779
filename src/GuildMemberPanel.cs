/*
 * Shows the guild's member list. OnEnable only requests the list from the server. initMemberList,
 * which is public, builds the view: it enables the manage button for job 2 or lower and sorts the
 * shared member list in place. It then starts a coroutine that spawns one drag item per member.
 * Each spawned item gets a UIDragScrollView linked to the panel's scroll view.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using System;
using Core;

public class GuildMemberPanel : BaseGuildPanel
{

    public override void InitWidget()
    {
		foreach (var item in basePanel.btns) {
			UIEventListener.Get(item).onClick += BtnClick;
		}
    }

    public override void OnEnable()
    {
        getGuildMemberList();
    }

    public void getGuildMemberList()
    {
        GGameMsgProcess.GetInstance().SendMessageGetMemberList();
    }

    public void initMemberList()
    {
        // Button 1 needs both its collider and UIButton switched, so that it both stops taking
        // clicks and looks disabled.
        if (Singleton<DataPool>.Instance.roleInfo.union_job <= 2)
        {
            basePanel.btns[1].GetComponent<BoxCollider>().enabled = true;
            basePanel.btns[1].GetComponent<UIButton>().isEnabled = true;
        }
        else
        {
            basePanel.btns[1].GetComponent<BoxCollider>().enabled = false;
            basePanel.btns[1].GetComponent<UIButton>().isEnabled = false;
        }

	    List<UnionMemberUnit> memberList = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.memberList;
	    // Sorts the model's own list, so other users of mGuildManager.mGuildModel.memberList see
	    // the new order too.
	    memberList.Sort(this.compare);
        string const_prefab_path = DragItem.prePath + "/" + DragItem.memberListItem;
        ArrayList item_Lists = new ArrayList();
        for (int i = 0; i < memberList.Count; i++)
        {
	        item_Lists.Add(memberList[i]);
        }

        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], item_Lists, const_prefab_path, 1.0f, delegate(DragItemPanel item) {
            // Each item needs a UIDragScrollView pointing at scrollViews[0] so that a drag
            // starting on an item scrolls the list.
            item.gameObject.AddComponent<UIDragScrollView>();
            item.gameObject.GetComponent<UIDragScrollView>().scrollView = basePanel.scrollViews[0];
        }));
    }

    /// <summary>
    /// Order: lower offline_time first, so 0 comes first; then lower job number; then higher battle
    /// power; then higher level; then higher id. Example: two online members with job 3, one at
    /// power 900 and one at 500, sort 900 first. Any tie that reaches the id check with equal ids
    /// returns 1.
    /// </summary>
    public int compare(UnionMemberUnit unit1,UnionMemberUnit unit2)
    {
        if(unit1.offline_time < unit2.offline_time)
        {
            return -1;
        }
        else if(unit1.offline_time == unit2.offline_time)
        {
            if(unit1.job < unit2.job)
            {
                return -1;
            }
            else if(unit1.job == unit2.job)
            {
                if(unit1.battle_power > unit2.battle_power)
                {
                    return -1;
                }
                else if(unit1.battle_power == unit2.battle_power)
                {
                    if(unit1.level > unit2.level)
                    {
                        return -1;
                    }
                    else if(unit1.level == unit2.level)
                    {
                        if(unit1.id > unit2.id)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }
        }
        else
        {
            return 1;
        }
    }

    public override void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "guanbi":
                GameTools.ClosePanelID(PANEL_ID.Guild_Member_Panel);
                break;
            case "search":
                break;
            default:
                break;
        }
    }
}
