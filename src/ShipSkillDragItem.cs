/*
 * Lets a skill grid be dragged onto a ship skill slot or equipped with its button. OnClone saves
 * the source grid in a static field so the dragged copy can reach it. On release over a drop
 * container, the slot index is parsed from the container name and the skill is added to the
 * selected ship; the clone is destroyed in every case. The button first rejects a skill already on
 * the selected ship, then fills the first unlocked empty slot, and shows a no-room tip when none
 * is left.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System;

public class ShipSkillDragItem : Temp_UIDragDropItem
{
    private ShipSkillGrid grid;
    public GameObject button;
    /// <summary>
    /// Shared by all instances: set on the original when the drag clone is made, and read by the
    /// clone on release.
    /// </summary>
    private static ShipSkillGrid curGrid;

    public void InitView(ShipSkillGrid grid)
    {
        this.grid = grid;
        UIEventListener.Get(button).onClick += btnOnClick;
    }

    protected override void OnClone()
    {
        curGrid = grid;
    }

    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        // Resets the touch id and re-enables the button or collider here instead of calling the
        // base release.
        mTouchID = int.MinValue;
        if (mButton != null) mButton.isEnabled = true;
        else if (mCollider != null) mCollider.enabled = true;

        UIDragDropContainer container = (surface != null) ? NGUITools.FindInParents<UIDragDropContainer>(surface) : null;
        if (container != null)
        {
            // Container names must hold the slot index after the first colon: "slot:2" gives slot
            // 2.
            int slotId = int.Parse(container.name.Split(':')[1]);
            Singleton<ShipCtrl>.Instance.AddSkillToCurSelectShip(slotId, Singleton<ShipSkillMgr>.Instance.GetBySkillID(curGrid.shipSkillId).shipSkillDbId);
        }
        NGUITools.Destroy(gameObject);
    }

    void btnOnClick(GameObject go)
    {
        // 船上是否有已经装的技能
        for (int i = 0; i < Singleton<ShipModel>.Instance.curSelectShip.skill_slots.Length; i++)
        {
            if (Singleton<ShipModel>.Instance.curSelectShip.skill_slots[i].skillDbId != 0
                && Singleton<ShipModel>.Instance.curSelectShip.skill_slots[i].skillDbId == Singleton<ShipSkillMgr>.Instance.GetBySkillID(grid.shipSkillId).shipSkillDbId)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3035), 0.0f, false);
                return;
            }
        }
        // Empty slots are searched on the ShipMgr record for the selected ship's dbId, while the
        // duplicate check above reads ShipModel.curSelectShip.
        for (int i = 0; i < Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.curSelectShip.dbId).skill_slots.Length; i++)
        {
            ShipSkillSlot slot = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.curSelectShip.dbId).skill_slots[i];
            if (!slot.isLock && slot.skillDbId == 0)
            {
                Singleton<ShipCtrl>.Instance.AddSkillToCurSelectShip(i, Singleton<ShipSkillMgr>.Instance.GetBySkillID(grid.shipSkillId).shipSkillDbId);
                return;
            }
        }
        //没有位置

        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3034), 0.0f, false);
    }
}
