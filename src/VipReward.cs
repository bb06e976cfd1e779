/*
 * Shows the VIP recharge gift the role should see next: the reward boxes, a tip, and a button that
 * either claims the gift or opens the VIP shop. Start hides the boxes, hooks up the button and
 * requests the gift status. InitView takes that status, picks the lowest entry not yet bought and
 * fills the view from its config. currentActVipVo holds the config that showRewardTip and BtnClick
 * read afterwards.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using Core;


public class VipReward : MonoBehaviour
{
    public UILabel tipLab;
    public UILabel buttonLab;
    public UIButton getBtn;
    public UIGrid grid;
    public GameObject[] box;

    public List<int> rewardId;
    public List<int> rewardNum;
    public GetVIPRechargeGiftStatusResponse unit = null;
    public CfgActVipVo currentActVipVo;
    public GameObject bg;
    /// <summary>
    /// The background is hidden each time the object is enabled and stays hidden until InitView
    /// shows it.
    /// </summary>
    void OnEnable()
    {
        bg.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < box.Length; i++)
            box[i].SetActive(false);

        // Added with += so any listener already on the button is kept.
        UIEventListener.Get(getBtn.gameObject).onClick += BtnClick;
        GGameMsgProcess.GetInstance().SendGetVIPRechargeGiftStatesPacket();
    }

    public void InitView(GetVIPRechargeGiftStatusResponse res)
    {
		bg.SetActive(true);
        unit = res;
        int vipLv = Singleton<RoleModel>.Instance.vipLv;
        int maxVip = StaticDataPool.configVipPool.MaxVipLevel;
        int c = Singleton<RoleModel>.Instance.getCurTotoalExp();
        // The next level is capped at the highest VIP level, so at the top level the target is the
        // current level.
        int nextVip = Mathf.Min(vipLv + 1, maxVip);
        int d = Singleton<RoleModel>.Instance.getVipTotalExp(nextVip);

        // unit and res are the same object, so this sort orders the list the loop below walks,
        // lowest entry_id first.
        unit.role_buy.Sort(compare);
        int entryId = 0;
        // Takes the first entry whose buy is not 1; an empty list, or one where every entry is
        // bought, leaves entryId at 0.
        foreach (var o in res.role_buy)
        {
            if (o.buy != 1)
            {
                entryId = (int)o.entry_id;
                break;
            }
        }
        if (entryId == 0)
        {
            tipLab.gameObject.SetActive(false);
            getBtn.gameObject.SetActive(false);
            grid.gameObject.SetActive(false);
        }
        else
        {
            var vo = StaticDataPool.configActVip.GetStaticDataVo(entryId);
            // When the role's VIP level already meets the entry's level, the gift can be claimed,
            // and the tip uses text 2019 with that level.
            if (vo.vip <= vipLv)
            {
                currentActVipVo = vo;
                string tipStr = "";
                tipStr = GameTools.GetErrCodeText(2019);
                tipStr = GameTools.GetReplaceStriing(tipStr, new string[] { currentActVipVo.vip.ToString() });
                tipLab.text = tipStr;
                buttonLab.text = GameTools.GetErrCodeText(2008);
            }
            else
            {
                // Otherwise the tip shows the next level's gift with text 2018, the experience
                // still needed and that level, e.g. 1000 needed against 800 held shows 200.
                currentActVipVo = StaticDataPool.configActVip.GetStaticDataVoByVip(vipLv + 1);
                string tipStr = "";
                tipStr = GameTools.GetErrCodeText(2018);
                tipStr = GameTools.GetReplaceStriing(tipStr, new string[] { (d - c).ToString(), currentActVipVo.vip.ToString() });
                tipLab.text = tipStr;
                buttonLab.text = GameTools.GetErrCodeText(2010);
            }
            rewardId.Clear();
            rewardNum.Clear();
            rewardId.Add(currentActVipVo.item_1);
            rewardId.Add(currentActVipVo.item_2);
            rewardId.Add(currentActVipVo.item_3);
            rewardId.Add(currentActVipVo.item_4);
            rewardNum.Add(currentActVipVo.num_1);
            rewardNum.Add(currentActVipVo.num_2);
            rewardNum.Add(currentActVipVo.num_3);
            rewardNum.Add(currentActVipVo.num_4);
            // Up to four reward slots are filled; boxes past the fourth, or whose item id is 0,
            // stay hidden.
            for (int i = 0; i < box.Length; i++)
            {
                box[i].SetActive(false);
                if (i < rewardId.Count)
                {
                    if (rewardId[i] != 0)
                    {
                        box[i].SetActive(true);
                        box[i].GetComponent<BoxItemGrid>().InitModel(new object[]{BoxRewardType.item,new ItemDrop(){
														            type = (int)ENUM_ItemType.ENUM_ItemType_Item,
														            itemId = rewardId[i],
														            num = rewardNum[i]}});
                    }
                }
            }
            if (grid != null)
            {
                grid.repositionNow = true;


            }
        }
    }

    /// <summary>
    /// Orders RoleBuy entries by entry_id, ascending.
    /// </summary>
    public int compare(RoleBuy unit1, RoleBuy unit2)
    {
        if (unit1.entry_id > unit2.entry_id)
            return 1;
        else
            return -1;
    }

    /// <summary>
    /// Builds the popup from the current config's four slots, skipping id 0 and showing negative
    /// counts as 0.
    /// </summary>
    public void showRewardTip()
    {
        CommonReward commonReward = new CommonReward();
        if (currentActVipVo.item_1 != 0)
            commonReward.item.Add(new ItemDrop { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = currentActVipVo.item_1, num = currentActVipVo.num_1 < 0 ? 0 : currentActVipVo.num_1 });
        if (currentActVipVo.item_2 != 0)
            commonReward.item.Add(new ItemDrop { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = currentActVipVo.item_2, num = currentActVipVo.num_2 < 0 ? 0 : currentActVipVo.num_2 });
        if (currentActVipVo.item_3 != 0)
            commonReward.item.Add(new ItemDrop { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = currentActVipVo.item_3, num = currentActVipVo.num_3 < 0 ? 0 : currentActVipVo.num_3 });
        if (currentActVipVo.item_4 != 0)
            commonReward.item.Add(new ItemDrop { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = currentActVipVo.item_4, num = currentActVipVo.num_4 < 0 ? 0 : currentActVipVo.num_4 });
        Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
    }

    void BtnClick(GameObject goObj)
    {
        string goName = goObj.name;
        // The handler is chosen by the clicked object's name, so the button must be named getBtn.
        switch (goName)
        {
            case "getBtn":
                // If the VIP level is too low, the VIP sub-panel of the mall opens; otherwise the
                // claim is sent with the config id.
                if (currentActVipVo.vip > Singleton<DataPool>.Instance.roleInfo.vipLv)
                {
                    GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                }
                else
                {
                    Core.GGameMsgProcess.GetInstance().SendGetVipRechargeGiftPacket(currentActVipVo.id);
                }
                break;

            default:
                break;
        }
    }
}
