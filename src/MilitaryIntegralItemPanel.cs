/*
 * Fills one row of the score-milestone reward list from a CfgWarIntegralVo: the required score, a
 * finished marker once the player's current score reaches it, and a newly spawned item grid with
 * the reward's name and count. The reward kind is chosen by reward_type.
 */
using UnityEngine;
using com.torlebex.xxjn.detail;
using com.torlebex.xxjn.proto;

public class MilitaryIntegralItemPanel : MonoBehaviour
{
    public UILabel labtotalNum;

    public GameObject sprFinish;

    public UILabel labProp;

    public UILabel labPropNum;

    public GameObject goPrpoPos;

    void Awake()
    {
        // Hidden by default so SetShowData only has to switch it on; SetShowData never switches it
        // off again.
        sprFinish.gameObject.SetActive(false);
    }

    public void SetShowData(CfgWarIntegralVo vo)
    {
        labtotalNum.text = vo.point.ToString(); //积分要求

        // The marker shows on equal as well as greater, so score 300 against point 300 counts as
        // reached.
        if (DataPool.mMilitaryManager.mainData.score >= vo.point)
        {
            sprFinish.gameObject.SetActive(true);
        }

        // A new grid is spawned under goPrpoPos on every call, and its collider is enabled so the
        // grid can receive clicks.
        var mBoxItemGrid = GameTools.SpawnItemGrid(goPrpoPos).GetComponent<BoxItemGrid>();
        mBoxItemGrid.gameObject.GetComponent<Collider>().enabled = true;
        switch (vo.reward_type)
        {
            case 1: //金币
                {
                    mBoxItemGrid.InitModel(BoxRewardType.gold, vo.reward_type_number);
                    labProp.text = GameTools.GetErrCodeText(1019);
                    break;
                }

            case 2: //钻石
                {
                    mBoxItemGrid.InitModel(BoxRewardType.diamond, vo.reward_type_number);

                    labProp.text = GameTools.GetErrCodeText(1018);
                    break;
                }

            // Items and equipment both use BoxRewardType.item and differ only in ItemDrop.type, 0
            // here and 3 in case 4.
            case 3:
                {
                    mBoxItemGrid.InitModel(BoxRewardType.item,
                        new ItemDrop() {type = 0, itemId = vo.reward_type_id, num = vo.reward_type_number});
                    //道具
                    ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(vo.reward_type_id);


                    labProp.text = itemVo.name;
                    break;
                }

            // The equipment name comes from the ship-equip config, not the item config.
            case 4:
                {
                    mBoxItemGrid.InitModel(BoxRewardType.item,
                        new ItemDrop() {type = 3, itemId = vo.reward_type_id, num = vo.reward_type_number});

                    //装备
                    CfgShipEquipVo shipEquipVo = StaticDataPool.configShipEquipPool.GetCfgShipEquipVo(vo.reward_type_id);


                    labProp.text = shipEquipVo.name;
                    break;
                }
        }

        // Set for every reward_type, including values outside 1 to 4, where labProp keeps its old
        // text.
        labPropNum.text = vo.reward_type_number.ToString();
    }
}
