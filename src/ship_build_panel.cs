/*
 * Shows the cost of building the ship selected in ShipModel and sends the build request. InitView
 * reads the list from GetUnLockItems by fixed positions: entry 0 holds the gold amount, entry 2
 * the diamond amount, and entries 4, 6 and 8 each hold an ItemDrop for one material row. A zero
 * amount or item id hides that row. Owned amounts show red when short of the cost and white
 * otherwise.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.protobuf;
using com.torlebex.xxjn.proto;
using com.torlebex.xxjn.utils;
using LanguageHeXValue;

/// <summary>
/// 舰船制造面板
/// </summary>
public class ship_build_panel : MonoBehaviour
{
    public GameObject buildBtn;

    public UILabel gold_compare;//金币比较显示
    public GameObject goldItem; //金币面板

    public UILabel diamond_compare;//钻石比较显示
    public GameObject diamondItem; //钻石面板

    public BoxItemGrid[] suiPianItem;
    public UILabel[] suoPian_compare;

    void Awake()
    {
        UIEventListener.Get(buildBtn).onClick = BtnClick;
    }

    /// <summary>
    /// 制造
    /// </summary>
    /// <param name="btn"></param>
    public void BtnClick(GameObject btn)
    {
        // The build is only requested when IsLockBuild is false for the selected ship; otherwise a
        // tip is shown.
        if (!Singleton<ShipModel>.Instance.IsLockBuild(Singleton<ShipModel>.Instance.zhuangPei_shipId))
        {
            Singleton<ShipCtrl>.Instance.AskShipBuild();
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(LanguageType.LANGUAGE_94_ERROR), 0, false);
        }
    }

    /// <summary>
    /// 界面初始化方法
    /// </summary>
    public void InitView()
    {
        //按钮
        buildBtn.gameObject.SetActive(true);
        //显示资源
        List<object[]> suiPianItems = Singleton<ShipModel>.Instance.GetUnLockItems(Singleton<ShipModel>.Instance.zhuangPei_shipId);

        // The second value of each entry is the amount, and GetUnLockItems must return at least
        // nine entries.
        int goldCount = (int)suiPianItems[0][1];

        goldItem.gameObject.SetActive(false);
        gold_compare.gameObject.SetActive(false);
        if (goldCount > 0)
        {
            goldItem.gameObject.SetActive(true);
            gold_compare.gameObject.SetActive(true);
            int gold = Singleton<DataPool>.Instance.roleInfo.gold;
            gold_compare.text = (gold < goldCount ? "[ff0000]" : "[ffffff]") + gold + "[-]" + "/" + goldCount;
            
        }

        int diamondCount = (int)suiPianItems[2][1];
        diamondItem.gameObject.SetActive(false);
        diamond_compare.gameObject.SetActive(false);
        if (diamondCount > 0)
        {
            diamondItem.gameObject.SetActive(true);
            diamond_compare.gameObject.SetActive(true);
            int diamond = Singleton<DataPool>.Instance.roleInfo.diamond;
            diamond_compare.text = (diamond < diamondCount ? "[ff0000]" : "[ffffff]") + diamond + "[-]" + "/" + diamondCount;
           
        }

        for (int i = 0; i < 3; i++)
        {
            suiPianItem[i].gameObject.SetActive(false);
            suoPian_compare[i].gameObject.SetActive(false);

            // (i + 2) * 2 gives 4, 6 and 8 for the three material rows.
            int itemId = ((ItemDrop)suiPianItems[(i + 2) * 2][1]).itemId;

            if (itemId > 0)
            {
                suiPianItem[i].gameObject.SetActive(true);
                suoPian_compare[i].gameObject.SetActive(true);

                suiPianItem[i].InitModel(suiPianItems[(i + 2) * 2]);
                //获取道具个数
                int temp = Singleton<DataPool>.Instance.getItemsById(itemId).Count > 0 ? Singleton<DataPool>.Instance.getItemsById(itemId)[0].num : 0;
                // The owned count is the num of the first stack returned for this item id, or 0
                // when none is held; the cost is the ItemDrop's num.
                int temp2 = ((ItemDrop)suiPianItems[(i + 2) * 2][1]).num;
            
                //默认的颜色
                suoPian_compare[i].text = (temp < temp2 ? "[ff0000]" : "[ffffff]") + temp + "[-]" + "/" + temp2; 
            }
        }
    }
}
