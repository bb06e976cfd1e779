/*
 * Shows one recharge-store entry and starts its purchase. InitModel fills the labels from a config
 * row and checks the shared first-charge list. OnClick records the item as the panel's buyItem, so
 * the panel can read storeVo when the purchase completes. It then either sends a purchase packet
 * directly on the test platform or hands a PayInfo to the payment SDK.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
public class VipItem : DragItemPanel
{
    public VipStoreSubPanel panel;
    public CfgRechargeStoreVo storeVo;
    public UILabel name;
    public UILabel cost;
    public UILabel desc;
    public UISprite itemIcon;
    public UISprite shouChongSign;

    public UI2DSprite icon;
    public UISprite iconFirstCharge;

    public override void InitModel(object curargs)
    {
        // curargs must be an object array of {panel, config row}, as built by
        // VipStoreSubPanel.InitView; any other shape throws on these casts.
        var param = (object[])curargs;
        panel = (VipStoreSubPanel)param[0];
        storeVo = (CfgRechargeStoreVo)param[1];
        name.text = storeVo.name;
		cost.text = storeVo.cost.ToString()+"NG";
        desc.text = storeVo.desc_common;
        iconFirstCharge.gameObject.SetActive(false);
        GameTools.ShowRearcheVo(icon,storeVo.icon);

        // Only the first entry with a matching id is used; when it has is_First == 1, the
        // first-charge badge is shown and the text switches from desc_common to desc.
        foreach (var item in Singleton<DataPool>.Instance.mActiveManager.listVIPFirstUnit)
        {
            if (item.id == storeVo.id)
            {
                if (item.is_First == 1)
                {
                    iconFirstCharge.gameObject.SetActive(true);
                    desc.text = storeVo.desc;
                }
                 
                break;
            }
        }
    }

    private void OnClick()
    {
        if (SDKManager.platform_type == PLATFORM_TYPE.TEST)
        {
            panel.buyItem = this;
            BuyRechargePacket packet = new BuyRechargePacket();
            packet.data.id = storeVo.id;
			// On the test platform the packet carries a fixed order id and a zero payment_act_id
			// instead of going through the SDK.
			packet.data.orderId = "1";
			packet.data.payment_act_id = 0;
            GameMain.Instance.Send(packet);
        }
        else
        {
            panel.buyItem = this;
            SDKManager.Pay(new PayInfo() 
                {
                    type = PAY_TYPE.VIP_STORE, //充值类型
                    amount = storeVo.cost,     //支付金额
                    roleId = Singleton<DataPool>.Instance.acountInfo.rolerId,//角色id
                    roleName = Singleton<DataPool>.Instance.roleInfo.nickname,//角色名
                    grade = Singleton<DataPool>.Instance.roleInfo.level,//角色等级
                    rechargeId = storeVo.id,//游戏自定义rechargeId
                    productName=storeVo.name.Split(' ')[0],//产品名
					productDesc=desc.text,
                    googleId = storeVo.googleId,//谷歌平台对应用内道具的id
                    samsung_id = storeVo.samsung_id,
                    ios_id = storeVo.ios_id,
                    adjustTrackToken=storeVo.adjustTrackToken,
                    diamond=storeVo.diamond
                });
        }
    }
}
