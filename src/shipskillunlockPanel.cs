/*
 * Shows what it takes to unlock the skill slot at ShipModel.pos for the selected ship: the
 * required level and the item conditions, each coloured by whether it is met. Confirming re-checks
 * the slot's lock and asks ShipCtrl to unlock it. When server event 2102 arrives while the panel
 * is enabled, the panel closes and shows a tip naming the slot.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class shipskillunlockPanel : MonoBehaviour {

    public UILabel level_label;
    public List<BoxItemGrid> condition_items;
    public GameObject quitBtn;
    public GameObject sureBtn;
    private void OnEnable()
    {
        GameMain.Instance.evt.AddListener(2102, RESPONSE_UnLockShipSkillSlot);
    }

    private void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2102, RESPONSE_UnLockShipSkillSlot);
    }
    public  void RESPONSE_UnLockShipSkillSlot(object obj)
    {
        Singleton<ShipCtrl>.Instance.CloseSkillUnLockCondtionPanel();
        // pos is zero-based, so pos + 1 is passed to text code 8151 as the slot number shown to
        // the player.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8151, new string[] { (Singleton<ShipModel>.Instance.pos+1).ToString() }));
    }

	void Start ()
    {
        int curLevel = Singleton<ShipModel>.Instance.curSelectShip.level;
        int requireLevel = Singleton<ShipModel>.Instance.curSelectShip.GetRequireSkillSlotUnLockLevel(Singleton<ShipModel>.Instance.pos);
        // Red when the ship's level is below the requirement, green otherwise; for example, level
        // 8 of 10 renders a red 8 followed by /10.
        level_label.text = (curLevel < requireLevel ? "[ff0000]" : "[00ff00]") + curLevel + "[-]/" + requireLevel;

        // All cells start hidden, so any cell without a matching condition stays hidden.
        condition_items.ForEach(t => t.gameObject.SetActive(false));

        List<object[]> items = Singleton<ShipModel>.Instance.curSelectShip.GetUnLockItems(Singleton<ShipModel>.Instance.pos);
        // Entries come in pairs: items[i] is the item shown in cell j, and items[i + 1][0] is true
        // when that condition is met, which colours the count white instead of red. Six entries
        // fill three cells, so condition_items needs one cell per pair.
        for (int i = 0, j = 0; i < items.Count; i += 2)
        {
            condition_items[j].gameObject.SetActive(true);
            condition_items[j].InitModel(items[i]);
            condition_items[j].NumText.color = (bool)items[i + 1][0] == true ? Color.white : Color.red;
            j++;
        }

        UIEventListener.Get(quitBtn).onClick += OnClick;
        UIEventListener.Get(sureBtn).onClick += OnClick;
	}
    public void OnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "quitBtn":
                Singleton<ShipCtrl>.Instance.CloseSkillUnLockCondtionPanel();
                break;
            case "querenB":
                // When IsLock returns true, the request is blocked with tip 8152.
                bool isLock = Singleton<ShipModel>.Instance.curSelectShip.IsLock(Singleton<ShipModel>.Instance.pos);
                if (isLock == true)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8152));
                }
                else
                {
                    Singleton<ShipCtrl>.Instance.AskShipSkillSlotUnLock();
                }
                break;
        }
    }
}
