/*
 * Shows one friend who can assist in a tower battle, found by the id in args[0] within
 * FightModel's assist friend list. InitView sets the avatar, frame, name and level, and picks
 * which of the already-assisted sign, attack button and cancel button to show. It then spawns that
 * friend's soul units into the grid. The buttons call FightCtrl to set or reset the assist
 * formation for this friend.
 */
using System.Collections;
using UnityEngine;
using com.torlebex.xxjn.proto;


public class tower_zhuzhengJiNiangGrid : DragItemPanel
{
    public UI2DSprite avator;
    public UI2DSprite quality;
    public UILabel name_level;
    public UILabel ship_level;
    private long friend_dbId;
    public GameObject aleadyZhuZhengSign;
    public GameObject atk_btn;
    public GameObject cancel_atk_btn;
    public UIGrid soulGrid;

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        friend_dbId = (long)args[0];
        InitView();
    }

    void Start()
    {
        // Both buttons share one handler that tells them apart by GameObject name, so renaming the
        // button objects breaks the dispatch.
        UIEventListener.Get(atk_btn).onClick = OnBtnClick;
        UIEventListener.Get(cancel_atk_btn).onClick = OnBtnClick;
    }

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "atKBtn":
                Singleton<FightCtrl>.Instance.SetZhuZhengFomation(friend_dbId);
                break;
            case "cancelBtn":
                Singleton<FightCtrl>.Instance.ReSetZhuZhenFomation();
                break;
        }
    }

    public void InitView()
    {
        CheerFriendInfoUnit cheerFriend = Singleton<FightModel>.Instance.zhuzheng_friends.Find(t => t.rid == friend_dbId);
        GameTools.ShowSoulQIcon(avator, cheerFriend.avatarId);
        GameTools.ShowHeadFrame(quality, cheerFriend.headFrame);
        name_level.text = cheerFriend.name;
        ship_level.text = cheerFriend.level + "";

        // State 1 marks a friend who has already assisted, and both buttons are then hidden;
        // otherwise the cancel button shows only for the friend currently chosen.
        if (cheerFriend.state == 1)
        {
            aleadyZhuZhengSign.gameObject.SetActive(true);
            atk_btn.gameObject.SetActive(false);
            cancel_atk_btn.gameObject.SetActive(false);
        }
        else
        {
            aleadyZhuZhengSign.gameObject.SetActive(false);
            if (friend_dbId == Singleton<FightModel>.Instance.curZhuZheng_friendbId)
            {
                atk_btn.gameObject.SetActive(false);
                cancel_atk_btn.gameObject.SetActive(true);
            }
            else
            {
                atk_btn.gameObject.SetActive(true);
                cancel_atk_btn.gameObject.SetActive(false);
            }
        }

        ArrayList al = new ArrayList();

        CheerFriendInfoUnit data2 = Singleton<FightModel>.Instance.zhuzheng_friends.Find(t => t.rid == friend_dbId);
        foreach (SimpleSoulUnit soulUnit in data2.soulUnit)
        {
            // Each soul unit is wrapped in its own object array, since spawned items take their
            // arguments as object[] in InitModel.
            al.Add(new object[] { soulUnit });
        }

        string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_SimpleSoulUnit;

        // The spawn coroutine runs on GameMain, so it is not tied to this item's own active state.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(soulGrid, al, path, 1));
    }
}
