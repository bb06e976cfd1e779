/*
 * One row in the growth-fund list. InitModel binds the GrowFunModel in args[0] and redraws the row
 * whenever that model signals an update. InitView shows the VIP requirement and diamond amount,
 * and enables the buy button only when model.canBuy is true. A click on an enabled button raises
 * bugSingal with this item so the owning panel can send the purchase.
 */
using System;
using UnityEngine;

public class GrowFundItem : DragItemPanel
{
    public GrowFunModel model;

    public GameObject goumaiB;

    public Action<GrowFundItem> bugSingal;
    void Start()
    {
        UIEventListener.Get(goumaiB).onClick += OnOngoumaiBClick;
    }

    public override void InitModel(object curargs)
    {
        var args = (object[])curargs;
        if (this.model != null)
            this.model.updateSignal -= InitView;
        this.model = (GrowFunModel)args[0];
        // The subscription is removed in OnDisable. Re-running InitModel on the same item first drops
        // the previous model's InitView subscription.
        model.updateSignal += InitView;
        InitView(model);
    }
    void OnDisable()
    {
        model.updateSignal -= InitView;
    }
    private void InitView(GrowFunModel model)
    {
        transform.Find("vip").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8165, model.funVo.vip_lv.ToString());
        transform.Find("Sprite/shuliangText").GetComponent<UILabel>().text = model.funVo.diamond + "";
        // When the fund can't be bought, the collider is off so no click arrives, and the button
        // is tinted black.
        goumaiB.GetComponent<UIWidget>().GetComponent<Collider>().enabled = model.canBuy;
        goumaiB.GetComponent<UIWidget>().color = model.canBuy ? Color.white : Color.black;
    }

    public void OnOngoumaiBClick(GameObject btn)
    {
        // Repeats the canBuy gate, so a click that arrives while canBuy is false does nothing.
        if (model.canBuy)
        {
            Debug.Log("请求购买" + model.funVo.id);
            if (bugSingal != null)
                bugSingal(this);
        }
    }
}
