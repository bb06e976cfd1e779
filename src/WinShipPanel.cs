/*
 * Shows the victory bonus summary for the default carrier. This covers its skill description, the
 * money, experience and supply bonuses summed from its equipment, and its durability with the
 * amount a win costs. Start finds the portrait texture and then builds everything in ShowShipInfo.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class WinShipPanel : MonoBehaviour {
    //航母描述
    public UILabel descTxt;

    /// <summary>金币奖励图标/// </summary>
    public UI2DSprite sprMoney;
    /// <summary>金币奖励数值/// </summary>
    public UILabel labMoney;

    /// <summary>经验奖励图标/// </summary>
    public UI2DSprite sprExp;
    /// <summary>经验奖励数值/// </summary>
    public UILabel labExp;

    /// <summary>补给奖励图标/// </summary>
    public UI2DSprite sprGoods;
    /// <summary>补给奖励数值/// </summary>
    public UILabel labGoods;

    public UITexture carrierIcon;

    public UILabel labNaiJiuZong;      //耐久值总价
    public UILabel labSubNaiJiuZong;   //胜利减耐久


	// Use this for initialization
	void Start () {
        carrierIcon = TransformHelper.FindChild<UITexture>(transform, "shipIcon");
        ShowShipInfo();
	}

    public void ShowShipInfo()
    {
        Ship carrierData = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);

        // A special_skill of 0 leaves the description text and colour as they are.
        if (carrierData.vo.special_skill != 0)
        {
            cfg_ship_buff skillTemp = StaticDataPool.configShipBuffPool._datapool[(int)carrierData.vo.special_skill];
            descTxt.text = skillTemp.des;

            // 测试战舰(19501～19506)->白色，其余->灰色
            if (carrierData.vo.avatar_id == 19501 || carrierData.vo.avatar_id == 19502 || carrierData.vo.avatar_id == 19503 || carrierData.vo.avatar_id == 19504 || carrierData.vo.avatar_id == 19505 || carrierData.vo.avatar_id == 19506)
            {
                descTxt.color = Color.white;
            }
            else
            {
                descTxt.color = Color.gray;
            }
        }
 

        int itemProb = 0;
        int expProb = 0;
        int subsidyProb = 0;

        // The portrait uses curSelectShip's ship id, not the default ship looked up above.
        GameTools.ShowMotherShipPicIcon(carrierIcon, Singleton<ShipModel>.Instance.curSelectShip.shipId);

        // Empty slots are skipped, and only equipment whose first effect type is 40 adds a bonus.
        for (int j = 0; j < carrierData.equip_slots.Length; j++)
        {
            ShipEquipSlot shipEquipSlot = carrierData.equip_slots[j];

            if (shipEquipSlot.shipEquip != null)
            {
                //出海技能
                if (shipEquipSlot.shipEquip.vo.effect1_type == 40)//  战舰装备BUFFID
                {
                    cfg_ship_buff _buff = StaticDataPool.configShipBuffPool._datapool[shipEquipSlot.shipEquip.vo.effect1_number];
                    // The buff's type string is parsed into ShipEquipBuffType; Enum.Parse throws
                    // if the name matches no member.
                    ShipEquipBuffType _type = (ShipEquipBuffType)System.Enum.Parse(typeof(ShipEquipBuffType), _buff.type);

                    //物资提升
                    if (_type == ShipEquipBuffType.SHIPEQUIPBUFFTYPE_WIN_MATERIAL_UP)// 胜利物资
                        itemProb += (int)_buff.number1 / 10;

                    //经验值提升
                    else if (_type == ShipEquipBuffType.SHIPEQUIPBUFFTYPE_WIN_EXP_UP)// 胜利经验
                        expProb += (int)_buff.number1 / 10;

                    //资金增幅
                    else if (_type == ShipEquipBuffType.SHIPEQUIPBUFFTYPE_WIN_MONEY_UP)// 胜利金币
                        subsidyProb += (int)_buff.number1 / 10;
                }
            }
        }

        //金钱奖励图标/数值
        if (subsidyProb == 0)
        {
            sprMoney.color = Color.gray;
            labMoney.text = GameTools.GetErrCodeText(1095);
        }
        else
        {
            sprMoney.color = Color.white;
            labMoney.text = GameTools.GetErrCodeText(1098, subsidyProb.ToString());
        }

        //经验奖励图标/数值
        if (expProb == 0)
        {
            sprExp.color = Color.gray;
            labExp.text = GameTools.GetErrCodeText(1096);
        }
        else
        {
            sprExp.color = Color.white;
            labExp.text = GameTools.GetErrCodeText(1099, expProb.ToString());
        }

        //补给奖励图标/数值
        if (itemProb == 0)
        {
            sprGoods.color = Color.gray;
            labGoods.text=GameTools.GetErrCodeText(1097);
        }
        else
        {
            sprGoods.color = Color.white;
            labGoods.text = GameTools.GetErrCodeText(1100, itemProb.ToString());
        }

        // Code 517 is filled with the current durability and the configured maximum.
        labNaiJiuZong.text = GameTools.GetErrCodeText(517, carrierData.durable.ToString(), carrierData.vo.durable.ToString());
        // The durability cost of a win is negated, so a cost of 5 shows as -5.
        labSubNaiJiuZong.text = (-(int)carrierData.vo.win_durable).ToString();
    }
}
