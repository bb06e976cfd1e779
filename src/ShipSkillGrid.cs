/*
 * Shows one skill icon with its level, coloring every child widget white if the player has the
 * skill and black if not. Only owned skills enable dragging and get their drag item bound to this
 * grid, from which the drag item reads the skill id.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ShipSkillGrid : DragItemPanel
{
    public int shipSkillId;
    public UI2DSprite skill_icon;
    public UILabel level;
    public GameObject numBg;
    public SetButtonAtate dragState;

    public ShipSkillDragItem skillDragItem;

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        shipSkillId = (int)args[0];
        InitView();
    }

    public void InitView()
    {
        GameTools.ShowMotherSkillPicIcon(skill_icon, shipSkillId);
        ShipSkill ss = Singleton<ShipSkillMgr>.Instance.GetBySkillID(shipSkillId);
        level.text = ss != null ? ("LV." + ss.skillLv) : "";
        UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
        foreach (UIWidget w in widgets)
        {
            w.color = ss != null ? Color.white : Color.black;
        }
        dragState.SetState(ss != null);
        if (ss != null)
        {
            if (skillDragItem == null)
            {
                // Logs the object name when no drag item is assigned in the prefab.
                Debug.LogError(name);
            }
            skillDragItem.InitView(this);
            numBg.SetActive(true);
        }
        else
        {
            numBg.SetActive(false);
        }
    }
}
