/*
 * Shows the guild donation panel, with gold and diamond options whose costs and rewards come from
 * the union-donate config rows chosen by consts 29 and 30. initView fills the cost, total-donation
 * and guild-money labels and the six reward slots. It greys a button if that kind of donation was
 * already made today in server time. BtnClick repeats the same today check and a balance check
 * before it sends a donate request. Type 1 is gold and type 2 is diamond.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class GuildDonatePanel : PanelUnit
{
    public UILabel explainLab;
    public UILabel donateCostGoldLab;
    public UILabel donateCostDiamondLab;
    public UILabel totleDonateLab;
    public UILabel guilaGoldLab;
    public UILabel goldDonateStateLab;
    public UILabel diamondDonateStateLab;
    public GameObject goldDonateBtn;
    public GameObject diamondDonateBtn;

    public GetUnionInfoReponse model;

    /// <summary>
    /// Caches the label and button references by index. Label 0 through 6 hold the explanation,
    /// gold cost, diamond cost, total donated, guild money and the two state texts. Buttons 1 and 2
    /// are gold and diamond.
    /// </summary>
    public override void InitWidget()
    {
        explainLab = basePanel.label[0];
        donateCostGoldLab = basePanel.label[1];
        donateCostDiamondLab = basePanel.label[2];
        totleDonateLab = basePanel.label[3];
        guilaGoldLab = basePanel.label[4];
        goldDonateStateLab = basePanel.label[5];
        diamondDonateStateLab = basePanel.label[6];
        goldDonateBtn = basePanel.btns[1];
        diamondDonateBtn = basePanel.btns[2];

		foreach (var item in basePanel.btns) {
			UIEventListener.Get(item).onClick += BtnClick;
		}
    }

    public override void OnEnable()
    {
        initView();
    }

    public void initView()
    {
        CfgConstVo cfgGoldConstVo = StaticDataPool.configConstPool.GetCfgConstVo(29);
        CfgConstVo cfgDiamondConstVo = StaticDataPool.configConstPool.GetCfgConstVo(30);
        // The const values are used as ids into configUnionDonatePool, so the config row in use
        // can be changed through the const table alone.
        CfgUnionDonateVo goldCfg = StaticDataPool.configUnionDonatePool.GetStaticDataVo(cfgGoldConstVo.value);
        CfgUnionDonateVo diamondCfg = StaticDataPool.configUnionDonatePool.GetStaticDataVo(cfgDiamondConstVo.value);

        donateCostGoldLab.text = goldCfg.donate_gold.ToString();
        donateCostDiamondLab.text = diamondCfg.donate_diamond.ToString();
        totleDonateLab.text = Singleton<DataPool>.Instance.roleInfo.union_donate.ToString();
        guilaGoldLab.text = Singleton<DataPool>.Instance.roleInfo.union_money.ToString();

        // Views 0–2 show the gold row's three rewards and views 3–5 show the diamond row's three.
        for (int i = 0; i < basePanel.view.Length; i++)
        {
            int itemId =0;
            int num = 0;
            switch (i)
            {
                case 0:
                    itemId = goldCfg.reward_1;
                    num = goldCfg.num_1;
                    break;
                case 1:
                    itemId = goldCfg.reward_2;
                    num = goldCfg.num_2;
                    break;
                case 2:
                    itemId = goldCfg.reward_3;
                    num = goldCfg.num_3;
                    break;
                case 3:
                    itemId = diamondCfg.reward_1;
                    num = diamondCfg.num_1;
                    break;
                case 4:
                    itemId = diamondCfg.reward_2;
                    num = diamondCfg.num_2;
                    break;
                case 5:
                    itemId = diamondCfg.reward_3;
                    num = diamondCfg.num_3;
                    break;
            }
            // An itemId of 0 marks an empty reward slot, and that view is deactivated instead of
            // filled.
            if(itemId != 0)
            {
                basePanel.view[i].GetComponent<BoxItemGrid>().InitModel(BoxRewardType.item, new ItemDrop()
                {
                    type = ItemDropType.ITEM,
                    itemId = itemId,
                    num = num
                });
            }
            else
            {
                basePanel.view[i].SetActive(false);
            }
        }

        //捐赠状态设定
        DateTime needTime = new DateTime(GameTools.GetDateTimeFromServerTime().Year, GameTools.GetDateTimeFromServerTime().Month, GameTools.GetDateTimeFromServerTime().Day);
        // A last-donate time at or after today's midnight (needTime, built from the server date)
        // means that donation has already been made today.
        DateTime goldTime = GameTools.GetDateTimeFromNeedServerTime(Singleton<DataPool>.Instance.roleInfo.union_last_gold_donate_time);
        DateTime diamondTime = GameTools.GetDateTimeFromNeedServerTime(Singleton<DataPool>.Instance.roleInfo.union_last_diamond_donate_time);

        if (goldTime >= needTime)
        {
            goldDonateStateLab.text = GameTools.GetErrCodeText(2040);
			// Only the "already donated" state is set here. The state label and button are changed
			// only in that case.
			goldDonateBtn.GetComponent<SetButtonAtate>().SetState(false);
        }

        if (diamondTime >= needTime)
        {
            diamondDonateStateLab.text = GameTools.GetErrCodeText(2040);
			diamondDonateBtn.GetComponent<SetButtonAtate>().SetState(false);
        }
    }

    /// <summary>
    /// Each donate case checks today's state again, then the balance, so a click on a button that
    /// was not greyed still cannot send twice in one server day.
    /// </summary>
    public void BtnClick(GameObject obj)
    {
        // Worked out on every click, close included, from the server date's year, month and day,
        // which gives midnight of today.
        DateTime needTime = new DateTime(GameTools.GetDateTimeFromServerTime().Year, GameTools.GetDateTimeFromServerTime().Month, GameTools.GetDateTimeFromServerTime().Day);
        switch (obj.name)
        {
            case "guanbi":
                GameTools.ClosePanelID(PANEL_ID.Guild_Donate_Panel);
                break;
            case "donateDiamond":
                CfgConstVo cfgDiamondConstVo = StaticDataPool.configConstPool.GetCfgConstVo(30);
                CfgUnionDonateVo diamondCfg = StaticDataPool.configUnionDonatePool.GetStaticDataVo(cfgDiamondConstVo.value);
                DateTime diamondTime = GameTools.GetDateTimeFromNeedServerTime(Singleton<DataPool>.Instance.roleInfo.union_last_diamond_donate_time);
                if (diamondTime >= needTime)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2040));
                }
                else
                {
                    // With too few diamonds, a confirm panel offering to buy diamonds opens
                    // instead of the request.
                    if (Singleton<DataPool>.Instance.roleInfo.diamond < diamondCfg.donate_diamond)
                        SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
                    else
                        GGameMsgProcess.GetInstance().SendMemberDonateMessage(2);
                }
                break;
            case "donateGold":
                CfgConstVo cfgGoldConstVo = StaticDataPool.configConstPool.GetCfgConstVo(29);
                CfgUnionDonateVo goldCfg = StaticDataPool.configUnionDonatePool.GetStaticDataVo(cfgGoldConstVo.value);
                DateTime goldTime = GameTools.GetDateTimeFromNeedServerTime(Singleton<DataPool>.Instance.roleInfo.union_last_gold_donate_time);
                if (goldTime >= needTime)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2040));
                }
                else
                {
                    // With too little gold, a confirm panel (text 2041) offering GameTools.BuyGold
                    // opens instead of the request.
                    if (Singleton<DataPool>.Instance.roleInfo.gold < goldCfg.donate_gold)
                        SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
                    else
                        GGameMsgProcess.GetInstance().SendMemberDonateMessage(1);
                }
                break;
            default:
                break;
        }
    }
}
