/*
 * Shows one skill slot of a ship, read each time from ShipMgr by the ship's database id and the
 * slot position. A locked slot shows a lock sign, an empty unlocked slot shows nothing, and a
 * filled slot shows the skill icon and level. Clicking a locked slot opens its unlock-condition
 * panel, clicking a filled slot opens an item tip for the skill at its current level, and clicking
 * an empty slot does nothing. ShowRuby shows a marker only on the slot and ship named in
 * SystemDataContant, and only when the unlock check for them returns true.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ShipSkillSlotGrid : DragItemPanel
{

    public UI2DSprite icon;
    public UILabel level;
    public GameObject lockSign;
    public Collider colider;
    
    /// <summary>
    /// Both are set by InitModel and used to read the slot fresh from ShipMgr, so clicks see the
    /// current slot state.
    /// </summary>
    long shipDbId;
    int pos;

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        shipDbId = (long)args[0];
        pos = (int)args[1];
        InitView();
    }

    void Start()
    {
        UIEventListener.Get(colider.gameObject).onClick += OnGamecClick;
    }

    public void OnGamecClick(GameObject btn)
    {
        ShipSkillSlot slot = Singleton<ShipMgr>.Instance.GetByDBID(shipDbId).skill_slots[pos];
        if (slot.isLock)
        {
            Singleton<ShipCtrl>.Instance.ShowSkillUnLockCondtionPanel(pos);
        }
        else
        {
            if (slot.skillDbId != 0)
            {
                CfgShipskillVo cfgSkilllVo;
                // Same id scheme as the detail grid: the hundreds of the skill id plus the level,
                // so 1201 at level 3 gives 1203.
                cfgSkilllVo = StaticDataPool.configShipSkillPool._datapool.Find(t => t.skillId == (slot.shipSkill.shipSkillId / 100) * 100 + slot.shipSkill.skillLv);

                string textTitle = null;
                string textNumber = null;
                string textContent = null;
                string textDescribe = null;
                int quality = -1;
                textTitle = cfgSkilllVo.skillName;
                textContent = cfgSkilllVo.skillDescription;
                Debug.Log("---- silent ==== skill info id = " + slot.shipSkill.shipSkillId);
                TipsType pType = TipsType.skill;
                Singleton<SceneMgr>.Instance.CreateItemTipPanel(textTitle, textNumber, textContent, textDescribe, slot.shipSkill.shipSkillId, quality, pType);
            }

        }

    }

    void InitView()
    {
        ShipSkillSlot slot = Singleton<ShipMgr>.Instance.GetByDBID(shipDbId).skill_slots[pos];
        if (slot.isLock)
        {
            lockSign.gameObject.SetActive(true);
            icon.gameObject.SetActive(false);
            level.gameObject.SetActive(false);
        }
        else
        {
            lockSign.gameObject.SetActive(false);
            if (slot.skillDbId != 0)
            {
                icon.gameObject.SetActive(true);
                ShipSkill ss = Singleton<ShipSkillMgr>.Instance.GetByDBID(slot.skillDbId);
                GameTools.ShowMotherSkillPicIcon(icon, ss.shipSkillId);
                level.gameObject.SetActive(true);
                level.text = "Lv." + ss.skillLv ?? "";
            }
            else
            {
                icon.gameObject.SetActive(false);
                level.gameObject.SetActive(false);
            }
        }
        ShowRuby();
    }

    public void ShowRuby()
    {
        // Slots at other positions keep their marker as it is.
        if (pos != SystemDataContant.tipsMotherShipSkillIndex) return;
        GameObject go = transform.Find("ruby").gameObject;
        // The marker is hidden first, so it stays off when the ship is not the target ship.
        if (go != null) go.SetActive(false);
        if (SystemDataContant.tipsMotherShipId != Singleton<ShipMgr>.Instance.GetByDBID(shipDbId).shipId) return;
        go.SetActive(GameTools.GetMotherShipSkillUnlock(SystemDataContant.tipsMotherShipId,SystemDataContant.tipsMotherShipSkillIndex));
    }

}
