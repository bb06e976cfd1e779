/*
 * Shows the repair cost for the selected ship and sends the repair request when the player
 * confirms. Durability uses the same colour bands as the detail page, and the cost is the missing
 * durability times the config's money value. The view is drawn only once, in Start.
 */
using UnityEngine;

public class ship_pari_view : MonoBehaviour {

    public GameObject quitBtn;
    public GameObject sureBtn;
    public UILabel durable;
    public UILabel goldNum;

    void Start()
    {
        UIEventListener.Get(quitBtn).onClick += OnClick;
        UIEventListener.Get(sureBtn).onClick += OnClick;
        InitView();
    }

    public void InitView()
    {
        Ship curShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        // Above 50 is green, 11 to 50 is yellow, and 10 or below is red; the maximum is always
        // shown in green.
        string effectiveColor = (curShip.durable > 10 ? (curShip.durable > 50 ? "[00ff00]" : "[ffff00]") : "[ff0000]");
        durable.text = effectiveColor + curShip.durable + "[-] /[00ff00]" + curShip.vo.durable + "[-]";                              //显示战舰耐久度
        // For example, a maximum of 100, a current value of 40 and money of 5 give 60 missing
        // points and a cost of 300; a fully repaired ship costs 0.
        int repaireNum = (int)Singleton<ShipModel>.Instance.curSelectShip.vo.durable - Singleton<ShipModel>.Instance.curSelectShip.durable;        //计算修理耐久度到数值
        int repaireMoneyNum = repaireNum * (int)Singleton<ShipModel>.Instance.curSelectShip.vo.money;
        goldNum.text = repaireMoneyNum.ToString();
    }

    public void OnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "btnCancel":
               // Outside the main scene the view is only deactivated instead of being closed
               // through ShipCtrl.
               if (Singleton<SceneMgr>.Instance.current.sceneId == SceneId.MainScene)
                {
                    Singleton<ShipCtrl>.Instance.CloseShipRepairPanel();
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
                break;
            case "btnOK":
                Singleton<ShipCtrl>.Instance.AskPairShip();
                break;
        }
    }
}
