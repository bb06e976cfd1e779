/*
 * Draws one mother-ship skill slot in the pre-battle screen. InitModel takes an object[] of a ship
 * db id and a slot index and finds the lock sprite and label children. InitView then sets the lock
 * sprite, the no-equip label, the skill icon and the morale cost from that slot's state.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 准备战斗界面 母星技能图标
    /// </summary>
    public class ReadyFightScene_MotherShipSkillGrid : DragItemPanel
    {
        public long shipDdId;
        public int skillIndex;
        public UI2DSprite skillIcon;
        public UILabel moraleUse;
        public UISprite skillLock;
        public UILabel labNoEquip;

        public override void InitModel(object arg)
        {
            skillLock = transform.FindChild<UISprite>("unlock");
            labNoEquip = transform.FindChild<UILabel>("label");

            var args = (object[])arg;
            // The unboxing casts need exactly a boxed long and a boxed int; a boxed int in the
            // first slot throws InvalidCastException.
            shipDdId = (long)args[0];
            skillIndex = (int)args[1];
            InitView();
        }


        public void InitView()
        {
            // A ship id of 0 means no ship, so the icon is cleared and the morale cost hidden.
            if (shipDdId != 0)
            {
                var ship = Singleton<ShipMgr>.Instance.GetByDBID(shipDdId);
                ShipSkillSlot slot = ship.skill_slots[skillIndex];

                // Only the two toggles depend on these children being found; the icon section
                // below runs either way.
                if (labNoEquip && skillLock)
                {
                    if (slot.isLock)
                    {
                        skillLock.gameObject.SetActive(true);
                        labNoEquip.gameObject.SetActive(false);
                    }
                    else
                    {
                        skillLock.gameObject.SetActive(false);
                        if (slot.skillDbId == 0)
                        {
                            labNoEquip.gameObject.SetActive(true);
                        }
                        else
                        {
                            labNoEquip.gameObject.SetActive(false);
                        }
                    }
                }

                // The icon and cost show only for an unlocked slot with a nonzero skillDbId and a
                // loaded shipSkill. An equipped slot without shipSkill is cleared and logs an
                // error.
                if (!slot.isLock && slot.skillDbId != 0)
                {
                    if (slot.shipSkill != null)
                    {
                        GameTools.ShowMotherSkillPicIcon(skillIcon, slot.shipSkill.shipSkillId);
                        moraleUse.gameObject.SetActive(true);
                        moraleUse.text = slot.shipSkill.skillVo.moralUse + "";
                    }
                    else
                    {
                        skillIcon.sprite2D = null;
                        moraleUse.gameObject.SetActive(false);
                        Debug.LogError("服务器数据异常");
                    }
                }
                else
                {
                    skillIcon.sprite2D = null;
                    moraleUse.gameObject.SetActive(false);
                }
            }
            else
            {
                skillIcon.sprite2D = null;
                moraleUse.gameObject.SetActive(false);
            }
        }
    }
}
