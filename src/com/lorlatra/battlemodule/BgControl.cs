/*
 * Lets the player drop the selected mother ship skill on the map. Each frame, Update follows the
 * left mother ship and subscribes to its select and clear signals, which keep curSelectSkill
 * current. UseCurSelectMotherShipSkill then spends that selection at the given point: it starts
 * the cooldown, takes the morale and broadcasts the use.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗地图的背景(地图预设里)：把选中的母舰技能拖到地图上放出。
    /// isMoveCamera 不为 0 时准备界面的镜头还在移动；needCheckPos 时(引导)只认 rightPos 附近的点。
    /// </summary>
    public class BgControl : MonoBehaviour
    {
        public static BgControl current;

        public GameObject parentGo;
        public int isMoveCamera;
        public bool needCheckPos;
        public Vector2 rightPos;
        public float checkRadius = 2f;
        public SkillDataV2 curSelectSkill;
        MotherShipData hookedShip;

        void Awake()
        {
            current = this;
            // Without an assigned parent, the root of this object's hierarchy is used.
            if (parentGo == null)
                parentGo = transform.root.gameObject;
        }

        void OnDestroy()
        {
            // Only clears the shared reference if it still points at this instance.
            if (current == this)
                current = null;
        }

        /// <summary>
        /// 在 position 放出当前选中的母舰技能(发 motherShipStartUseSkill)；没选技能或点偏了(引导)就不放。
        /// </summary>
        public void UseCurSelectMotherShipSkill(Vector3 position)
        {
            Vector2 pos = new Vector2(position.x, position.y);
            if (curSelectSkill == null || curSelectSkill.isCD) return;
            // Only x and y count: with rightPos (0, 0) and radius 2, a tap at (1.5, 1.5) is 2.12
            // away and is ignored.
            if (needCheckPos && Vector2.Distance(pos, rightPos) > checkRadius) return;
            // The position check applies only until the first accepted use.
            needCheckPos = false;
            SkillDataV2 skill = curSelectSkill;
            curSelectSkill = null;
            skill.StartCD();
            OnSkillUsed(skill);
            Messenger.Broadcast_2<Vector2, SkillDataV2>(FixNotiConst.motherShipStartUseSkill, pos, skill);
        }

        /// <summary>
        /// 跟着左边母舰的选中技能(母舰换了就重新挂信号)。
        /// </summary>
        void Update()
        {
            MotherShipData ship = DataPool.shareFightData.leftMotherShip;
            if (ship == hookedShip) return;
            // The old ship's handlers are removed first, so no handlers stay on a ship that is no
            // longer followed.
            if (hookedShip != null)
            {
                hookedShip.setCurSkillSignal -= OnSetCurSkill;
                hookedShip.clearCurSkillSignal -= OnClearCurSkill;
            }
            hookedShip = ship;
            if (ship != null)
            {
                ship.setCurSkillSignal += OnSetCurSkill;
                ship.clearCurSkillSignal += OnClearCurSkill;
            }
        }

        /// <summary>
        /// 放出的母舰技能花掉士气，并取消选中。
        /// </summary>
        void OnSkillUsed(SkillDataV2 skill)
        {
            MotherShipSkillDataV2 shipSkill = skill as MotherShipSkillDataV2;
            // Skills that are not mother ship skills cost no morale.
            if (hookedShip == null || shipSkill == null) return;
            hookedShip.curMorale -= shipSkill.moralUse;
            hookedShip.SetCurMotherShipSkill(shipSkill);
        }

        void OnSetCurSkill(SkillDataV2 skill)
        {
            curSelectSkill = skill;
        }

        void OnClearCurSkill(SkillDataV2 skill)
        {
            if (curSelectSkill == skill)
                curSelectSkill = null;
        }
    }
}
