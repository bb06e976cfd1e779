/*
 * Runs a lucky-gift activity with one diamond-priced item and a row of gift packages that unlock
 * as the activity's days pass. Start hides the background and tip popup, wires every button to
 * BtnClick and requests the status. InitView stores the response in unit and sets the buy label,
 * package looks and progress spots. BtnClick dispatches by GameObject name either to the
 * purchase/claim flow or to clickGift. clickGift claims an unlocked package or previews a locked
 * one through showRewardTip.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Game.Event;
using UnityEngine;
using Game.Data;
using Core;
using Spine.Unity;

public class LuckGiftPanel : MonoBehaviour
{
    public UILabel numLab;      //可领取次数
    public UILabel timeLab;     //活动倒计时
    public UILabel buyBtnLab;   //钻石购买按钮上的字
    public GameObject[] package;        //5个礼包
    public GameObject[] lightspot;      //点亮点
    public GameObject[] darkSpot;       //暗灭点
    public GameObject rewardTipSureBtn;     //对话框确认按钮
    public UIGrid rewardTipGrid;        //对话框奖励框
    public UIButton buyBtn;     //购买礼包按钮
    public UISlider slider;     //拉霸滑动条
    public CfgActLuckyVo currentVo = null;   //当前钻石类型的活动配置信息，只会在点击购买钻石按钮的时候赋值
    public CfgActLuckyPackageVo currentPackageVo = null;   //当前礼包类型的活动配置信息，只会在点击相应礼包时赋值
    public GameObject rewardTipView;
    /// <summary>
    /// Read by clickGift and BtnClick, so InitView must have stored a response before those clicks
    /// are handled.
    /// </summary>
    public GetLuckPackageStatusResponse unit;

    private void OnEnable()
    {
    }

    void Start ()
    {
		// Hidden here and shown again in InitView, so the background appears only after a status
		// response has been applied.
		this.transform.Find("BG").gameObject.SetActive(false);
        rewardTipView.SetActive(false);
        // The buy button, the confirm button and every package share BtnClick, which tells them
        // apart by GameObject name.
        UIEventListener.Get(buyBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(rewardTipSureBtn.gameObject).onClick += BtnClick;
        foreach (var _packageGo in package)
        {
            UIEventListener.Get(_packageGo).onClick += BtnClick;
        }
        GGameMsgProcess.GetInstance().SendGetLuckPackageStatusPacket();
    }

    public void OnDisable()
    {

    }

    //具体操作
    //1、钻石购买掌声道具1
    //2、不同时间解锁，购买不同内容礼包
    public void InitView(GetLuckPackageStatusResponse res)
    {
        unit = res;
		this.transform.Find("BG").gameObject.SetActive(true);
        //1
        foreach (var role_item in res.role_item)
        {
            foreach (var lucky in StaticDataPool.configActLuckyPool._datapool)
            {
                if (role_item.entry_id == lucky.id)
                {
                    // Remaining purchases are shown as (1 - num) out of 1: num 0 shows 1 and num 1
                    // shows 0.
                    timeLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2024), new string[] {(1 - role_item.num).ToString(), "1" });
                    // num 0 means not bought yet, so the label shows the price plus the currency
                    // symbol. After buying, buy == 1 means claimed and disables the button;
                    // otherwise the label switches to the claim text.
                    if (role_item.num == 0)
                    {
                        buyBtnLab.text = lucky.rmb + LanguageMgr.Get("currencySymbol");
                    }
                    else
                    {
                        if (role_item.buy == 1)
                        {
                            buyBtnLab.text = GameTools.GetErrCodeText(2007);
                            buyBtn.GetComponent<SetButtonAtate>().SetState(false);
                        }
                        else
                        {
                            buyBtnLab.text = GameTools.GetErrCodeText(2008);
                        }
                    }
                }
            }
        }

        //2
        List<CfgActLuckyPackageVo> tmpList = StaticDataPool.configActLuckyPackagePool.GetList();
 
        // Config entry i drives package[i], so package needs at least as many objects as the
        // config list. An unlocked package with no matching role_buy record keeps its previous
        // look.
        for (int i = 0; i < tmpList.Count; i++)
        {           
            // A package unlocks once the elapsed days reach its entry's time. Claimed ones are
            // greyed with "Sprite" shown; unclaimed ones are full color with "kelingqu" shown.
            if (res.days >= tmpList[i].time)
            {
                foreach (var role_buy in res.role_buy)
                {
                    if (role_buy.entry_id == tmpList[i].id)
                    {
                        if (role_buy.buy == 1)
                        {
                            //禁用
                            package[i].GetComponent<UIWidget>().color = new Color(0.5f, 0.5f, 0.5f);                            
                            package[i].transform.Find("Sprite").gameObject.SetActive(true);
                            package[i].transform.Find("kelingqu").gameObject.SetActive(false);
                        }
                        else
                        {
                            //已开启
                            package[i].GetComponent<UIWidget>().color = new Color(1, 1, 1);                            
                            package[i].transform.Find("Sprite").gameObject.SetActive(false);
                            package[i].transform.Find("kelingqu").gameObject.SetActive(true);
                        }

                    }                   
                }
            }
            else
            {
                //禁用
                package[i].GetComponent<UIWidget>().color = new Color(0.5f, 0.5f, 0.5f);                
                package[i].transform.Find("Sprite").gameObject.SetActive(false);
            }
        }

        //拉霸
        for (int i = 0; i < lightspot.Length; i++) 
        {
            // Spot i lights once days reach 2 * (i + 1). For example, 5 days lights spots 0 and 1
            // and leaves spot 2, which needs 6, dark. darkSpot must be at least as long as
            // lightspot.
            if (res.days > 0)
            {
                if (res.days >= (i + 1) * 2)
                {
                    lightspot[i].SetActive(true);
                    darkSpot[i].SetActive(false);
                }
                else
                {
                    lightspot[i].SetActive(false);
                    darkSpot[i].SetActive(true);
                }
            }
            else 
            {
                lightspot[i].SetActive(false);
                darkSpot[i].SetActive(true);
            }
        }
    }

    //领取礼包时是否隐藏购买按钮和购买价格
    public void showRewardTip(bool isGetReward = true)
    {
        // Built from currentPackageVo, which clickGift sets before calling. Zero item ids are
        // skipped and negative counts become 0.
        CommonReward reward = new CommonReward();       
		reward.gold = currentPackageVo.gold;
		reward.diamond = currentPackageVo.diamond;
        if (currentPackageVo.item_id_1 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.REWARD, itemId = currentPackageVo.item_id_1, num = currentPackageVo.item_num_1 < 0 ? 0 : currentPackageVo.item_num_1 });
		if (currentPackageVo.item_id_2 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.REWARD, itemId = currentPackageVo.item_id_2, num = currentPackageVo.item_num_2 < 0 ? 0 : currentPackageVo.item_num_2 });
		if (currentPackageVo.item_id_3 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.REWARD, itemId = currentPackageVo.item_id_3, num = currentPackageVo.item_num_3 < 0 ? 0 : currentPackageVo.item_num_3 });
		if (currentPackageVo.item_id_4 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.REWARD, itemId = currentPackageVo.item_id_4, num = currentPackageVo.item_num_4 < 0 ? 0 : currentPackageVo.item_num_4 });

        // true pops the shared reward panel; false fills rewardTipGrid inside the local popup as a
        // preview.
        if (isGetReward)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
        }
        else
        {
            GameTools.ShowCommonReward(rewardTipGrid, reward,true ,4);
        }
    }

    //点击礼包1、2、3、4
    public void clickGift(int id)
    {
        // The looked-up entry's time is compared with unit.days to choose between claiming and
        // previewing.
        currentPackageVo = StaticDataPool.configActLuckyPackagePool.GetStaticDataVo(id);
        if (unit.days >= currentPackageVo.time)
        {
            // Only a role_buy record matching the package id leads to a tip or a claim request;
            // without one an unlocked package's click does nothing.
            foreach (var role_buy in unit.role_buy)
            {
                if (role_buy.entry_id == currentPackageVo.id)
                {
                    if (role_buy.buy == 1)
                    {
                        //已领取礼包提示
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2026, new string[] { }));
                    }
                    else
                    {
                        //点击礼包逻辑
                        GGameMsgProcess.GetInstance().SendGetLuckPackagePacket(currentPackageVo.id);
                    }
                }
            }                 
        }
        else
        {
            // A locked package opens the local popup and previews its contents instead of
            // claiming.
            rewardTipView.SetActive(true);
            showRewardTip(false);
        }
    }

    //所有按钮监听事件
    void BtnClick(GameObject goObj)
    {
        // Cases match scene object names. A click from an object whose name is not listed falls
        // through with no effect.
        switch (goObj.name)
        {
            case "buyBtn": 
                {
                    // Reads role_item[0], so the status must hold at least one role item. num 0
                    // starts a purchase; otherwise the item is either already claimed or claimed
                    // now.
                    if (unit.role_item[0].num == 0)
                    {
                        //购买道具   
                        if (SDKManager.platform_type == PLATFORM_TYPE.IOS)
                        {
                            BuyRechargePacket packet = new BuyRechargePacket();
                            packet.data.id = 1;
                            packet.data.orderId = "1";
                            packet.data.payment_act_id = 52;
                            GameMain.Instance.Send(packet);
                            GGameMsgProcess.GetInstance().SendGetLuckPackageStatusPacket();
                        }
                        else
                        {
                            SDKManager.Pay(new PayInfo
                            {
                                type = PAY_TYPE.JIANG_PAI,
                                amount = StaticDataPool.configActLuckyPool._datapool[0].rmb,
                                roleId = Singleton<DataPool>.Instance.acountInfo.rolerId,
                                roleName = Singleton<DataPool>.Instance.roleInfo.nickname,
                                grade = Singleton<DataPool>.Instance.roleInfo.level,
                                rechargeId = 1,
                                productName = GameTools.GetErrCodeText(2194, new string[] { }),
                                productDesc = GameTools.GetErrCodeText(2195, new string[] { }),
                                googleId = StaticDataPool.configActLuckyPool._datapool[0].googleId,
                                adjustTrackToken = StaticDataPool.configActLuckyPool._datapool[0].adjustTrackToken,
                                ios_id = StaticDataPool.configActLuckyPool._datapool[0].ios_id,
                                samsung_id = StaticDataPool.configActLuckyPool._datapool[0].samsung_id,
                                diamond = 1,
                            });
                        }
                    }
                    else
                    {
                        //道具已购买提示
                        if (unit.role_item[0].buy == 1)
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2026, new string[] { }));
                        else
                        {
                            //无弹出框直接领取
                            currentVo = StaticDataPool.configActLuckyPool.GetStaticDataVo(1);
                            // Claims with config entry 1's id, stored in currentVo, without
                            // showing a popup first.
                            GGameMsgProcess.GetInstance().SendGetLuckDiamondPacket(currentVo.id);
                        }
                    }

                    break;
                }
            case "giftPackage1": {clickGift(1);} break;
            case "giftPackage2": {clickGift(2);} break;
            case "giftPackage3": {clickGift(3);} break;
            case "giftPackage4": {clickGift(4);} break;
            // Closes the preview popup that clickGift opens for a locked package.
            case "qurenB":
                {
                    //关闭领奖弹窗
                    rewardTipView.SetActive(false);
                    break;
                }
        }
    }
}
