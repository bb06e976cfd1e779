/*
 * Runs the VIP recharge store page. On enable it subscribes to event 2151, builds the item list
 * from the recharge config and requests the first-charge status. Each 2151 reply caches that
 * status, rebuilds the list and may set the account's is_first_recharge flag. getCharge handles a
 * completed purchase through buyItem, which VipItem sets on click: it shows a reward tip and
 * requests the status again.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
public class VipStoreSubPanel : MonoBehaviour
{

    public UIGrid chongZhiItem;
    public VipItem buyItem { get; set; }
    private void OnEnable()
    {
        Debug.Log(" VipStoreSubPanel  OnEnable ");
        // Subscribing before request_VIPFirst sends its packet routes the reply to
        // response_VIPFirst; OnDisable removes the listener.
        GameMain.Instance.evt.AddListener(2151, response_VIPFirst);
        InitView();
        request_VIPFirst();
        

     
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2151, response_VIPFirst);
    }

    void InitView()
    {
		// An active month card sets is_first_recharge to 1 on every rebuild.
		if(Singleton<DataPool>.Instance.roleInfo.monthCardDays>0)
			Singleton<DataPool>.Instance.acountInfo.is_first_recharge=1;
        //先清空子节点
        for (int i = 0; i < chongZhiItem.transform.childCount; i++)
        {
            Destroy(chongZhiItem.GetChild(i).gameObject);
        }

        CfgRechargeStoreVo[] cfgList = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreList().ToArray();
        System.Collections.ArrayList itemList = new System.Collections.ArrayList();
        for(int i=0;i<cfgList.Length;i++)
        {
            // On iPhone, rows costing more than 648 are left out of the list.
            if (Application.platform == RuntimePlatform.IPhonePlayer && cfgList[i].cost>648)
            {
                continue;
            }
            itemList.Add(new object[] { this, cfgList[i] });

        }

        // The prefab path is prePath plus "/" plus vipPanel_dropItem; the spawn coroutine runs on
        // GameMain rather than on this panel.
        string res = UI.DragItem.prePath + "/";
        res += UI.DragItem.vipPanel_dropItem;
        //生成 道具
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(chongZhiItem, itemList, res, 1));
    }
    public void getCharge(object obj)
    {
        Debug.Log("购买充值商品成功!!");
        // Without a buyItem recorded by a click, the purchase reply is ignored.
        if (buyItem == null) return;
        if (buyItem.storeVo.days > 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8054, buyItem.storeVo.days+""));
            Singleton<DataPool>.Instance.acountInfo.is_first_recharge = 1;
        }
        else
        {
            // isFirst stays true only when no status entry matches the bought id, and then the
            // plain tip 8056 is shown. Example: diamond 60 with a matching is_First == 1 entry
            // shows tip 8055 with 120.
            var isFirst = true;
            
            foreach (var item in listVIPFirstUnit)
            {
                if (item.id == buyItem.storeVo.id)
                {
                    if (item.is_First == 1)
                    {
                       
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8055,(buyItem.storeVo.diamond*2).ToString()));
                        isFirst = false;
                        break;
                    }
                    else
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8056, buyItem.storeVo.diamond.ToString()));
                        Singleton<DataPool>.Instance.acountInfo.is_first_recharge = 1;
                        isFirst = false;
                    }
                }
            }
            if (isFirst)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8056, buyItem.storeVo.diamond.ToString()));
                Singleton<DataPool>.Instance.acountInfo.is_first_recharge = 1;
            }
        }
        // The status is requested again, so the next 2151 reply rebuilds badges and texts.
        request_VIPFirst();
    }
    /// <summary>
    ///请求VIP充值
    /// </summary>
    void request_VIPFirst()
    {
        GetVIPFirstPacket packet = new GetVIPFirstPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// Starts empty and is replaced by the shared list on each 2151 reply; before the first reply,
    /// getCharge finds no match.
    /// </summary>
    public List<VIPFirstUnit> listVIPFirstUnit = new List<VIPFirstUnit>();

    public void response_VIPFirst(object obj)
    {
        listVIPFirstUnit = Singleton<DataPool>.Instance.mActiveManager.listVIPFirstUnit;
        InitView();
        CfgRechargeStoreVo[] cfgList = StaticDataPool.configRechargeStorePool._datapool.ToArray();

        for(int i=0 ;i<cfgList.Length;i++)
        {
            foreach (var item in listVIPFirstUnit)
            {
                if (cfgList[i].id == item.id)
                {
                    // The scan stops at the first matching row that sets is_first_recharge: a
                    // month-card row (days > 0) while the role has card days left, or a normal row
                    // whose is_First is not 1.
                    if ( cfgList[i].days > 0) 
                    {
                        if(Singleton<DataPool>.Instance.roleInfo.monthCardDays >0)
                        {
					Singleton<DataPool>.Instance.acountInfo.is_first_recharge=1;
					return;
                        }

                    }
                    else
                    {
                        if(item.is_First!=1)
                        {
					
					Singleton<DataPool>.Instance.acountInfo.is_first_recharge=1;
					return;
                        }
                    }
                    

                }

                
            }
        }

    }
}
