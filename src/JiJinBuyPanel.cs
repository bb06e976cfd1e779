/*
 * Growth-fund purchase popup. Each OnEnable rebuilds growFunds from the config pool, then InitView
 * spawns one GrowFundItem per fund into the scroll grid and hooks each item's bugSingal to
 * OnOngoumaiBClick. Role updates refresh the VIP label and call Update on every model. A purchase
 * checks the diamond balance, sends BuyGrowFundPacket and hides the popup.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using MSGPacket;

public class JiJinBuyPanel : PanelUnit
{
    public List<GrowFunModel> growFunds = null;
    public GameObject guanbiB;
    public GameObject chongzhiB;



    public override void InitWidget()
    {
        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item.gameObject).onClick += OnBtnClick;
        }
    }

    public override void OnEnable()
    {
        // A new list is made on every enable, so models from an earlier showing are dropped.
        // canBuy compares VIP levels: with vipLv 3, a fund needing vip_lv 5 gets false.
        growFunds = new List<GrowFunModel>();
        var funds = StaticDataPool.configGrowFundPool._datapool;
        for(int i=0;i<funds.Count;i++)
        {
            GrowFunModel funModel = new GrowFunModel()
            {
                canBuy = Singleton<RoleModel>.Instance.vipLv >= funds[i].vip_lv,
                funVo = funds[i]
            };
            growFunds.Add(funModel);
        }
        InitView(Singleton<RoleModel>.Instance);
    }

    protected override void OnAddListener()
    {
        Singleton<RoleModel>.Instance.updateSignal += OnRoleUpdate;
    }

    protected override void OnRemoveListener()
    {
        Singleton<RoleModel>.Instance.updateSignal -= OnRoleUpdate;
    }

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "guanbiB":
                Hide();
                break;
            case "chongzhiB":
                VIPPanel panel = SceneMgr.Instance.current.panels[PANEL_ID.MainScene_VIPPanel] as VIPPanel;
                panel.Show();
                break;
        }
    }

    public void OnOngoumaiBClick(GrowFundItem btn)
    {
        // Compares the balance with the cost of manu config entry 2. If the balance is short, it
        // offers the diamond-purchase confirm and sends nothing.
        if (DataPool.Instance.roleInfo.diamond < StaticDataPool.configManuPool.GetConfigManuVo(2).cost)
        {
            SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
            return;
        }
        Debug.Log("请求购买基金" + btn.model.funVo.id);
        BuyGrowFundPacket packet = new BuyGrowFundPacket();
        packet.data.id = btn.model.funVo.id;
        GameMain.Instance.Send(packet);
        // Hidden right after sending, without waiting for a reply.
        Hide();
    }
    public void OnRoleUpdate(RoleModel curRoleModel)
    {
        mRoot.transform.Find("Sprite/vipText").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8166, Singleton<RoleModel>.Instance.vipLv.ToString());

        foreach (var f in growFunds)
        {
            f.Update();
        }
    }

    public void InitView(RoleModel curRoleModel)
    {
        mRoot.transform.Find("Sprite/vipText").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8166, Singleton<RoleModel>.Instance.vipLv.ToString());
        UIGrid grid = mRoot.transform.Find("Sprite/Scroll View/Grid").GetComponent<UIGrid>();
        ArrayList list = new ArrayList();
        for (int i = 0; i < growFunds.Count; i++)
        {
            // Wrapped in a one-element array because GrowFundItem.InitModel reads the model from
            // args[0].
            list.Add(new object[] { growFunds[i] });
        }
        string path = GameTools.GetErrCodeText(8164, UI.DragItem.prePath, UI.DragItem.goumaiJJ);
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, list, path, 1f, (curDragItemPanel) =>
        {
            GrowFundItem itm = curDragItemPanel as GrowFundItem;
            // Every spawned item routes its buy click back to OnOngoumaiBClick on this panel.
            itm.bugSingal += OnOngoumaiBClick;
        }));
    }
}
