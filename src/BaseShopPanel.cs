/*
 * Shared base for shop sub-panels. It exposes the cost, refresh-time and count labels and the
 * refresh button by fixed slots in basePanel, and InitWidget wires the refresh button to BtnClick.
 * Requesting a manual refresh, redrawing the shop and handling shop and purchase responses are
 * left to subclasses.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using ProtoBuf;

public abstract class BaseShopPanel : PanelUnit {

    public StoreModel curStoreModel;

    public bool isHalfPrice = false;    //是否用手动刷新的半价卡
    public UILabel cost {
        get { return basePanel.label[0]; }
    }
    public UILabel refreshTimeTxt {
        get { return basePanel.label[1]; }
    }
    public UILabel num {
        get { return basePanel.label[2]; }
    }
    /// <summary>
    /// Calls GetComponent on every access, so btns[0] must carry a SetButtonAtate component.
    /// </summary>
    public SetButtonAtate refreshBtn {
        get { return basePanel.btns[0].GetComponent<SetButtonAtate>(); }
    }

    public override void InitWidget() {
        GameObject costObj = TransformHelper.FindChild(mRoot.transform, "cost");
        if (costObj != null) costObj.SetActive(false);

        // Clicks are routed by GameObject name, so the button must be named "refreshBtn" to reach
        // ManualFreshQuest.
        UIEventListener.Get(refreshBtn.gameObject).onClick += BtnClick;
    }

    void BtnClick(GameObject goObj) {
        string name = goObj.name;
        switch (name) {
            case "refreshBtn":                   /*手动刷新*/
                ManualFreshQuest();
                break;
        }
    }

    /// <summary>
    /// Only newValue is used: the button state follows the latest value and oldValue is ignored.
    /// </summary>
    public void FreshModelBuyState(bool oldValue,bool newValue) {
        refreshBtn.SetState(newValue);
    }

    public abstract void ManualFreshQuest();
    public abstract void FreshBlackShopView();
    public abstract void OnGetNewShopResponse(object obj);
    public abstract void OnBuyItemResponse(object obj);
}
