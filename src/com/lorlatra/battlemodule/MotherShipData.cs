/*
 * Holds one mother ship's combat state: rated properties stored through PropertyMgr, morale and
 * its regeneration, selectable skills and parsed equipment. The constructor computes the
 * properties from Formula, reads each skill's morale cost and sorts equipment buffs into support,
 * ECM and anti-ECM slots. During battle, Update raises morale, BeAddEcmInfo and AdjustAfterEcm
 * record and apply enemy ECM hits, and GetSpecialResistEcm totals matching resistance. Changes to
 * morale, mode and selected skill are reported through the Action fields, which may be null.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗里的一艘母舰：属性(火力、对地攻击、电子战、抗干扰)、士气和士气回复、母舰技能、装备(电子战/抗干扰/支援)，
    /// 以及被敌方电子战命中后身上的电子战效果。士气由战斗每帧调 Update 回复。
    /// </summary>
    public class MotherShipData : PropertyMgr
    {
        /// <summary>
        /// One piece of equipment after parsing. Each of its three slots holds at most one buff,
        /// and a later buff of the same kind overwrites an earlier one.
        /// </summary>
        public class ShipEquipData
        {
            /// <summary>电子战装备对敌方施加的效果(ecmid 是 cfg_ship_buff 的 id)。</summary>
            public class ECMInfo
            {
                public int ecmid;
                public ShipEquipBuffType ecmType;
                /// <summary>
                /// Holds the same number as ecmType, kept as an int so GetSpecialResistEcm can
                /// compare it with resisEcmType.
                /// </summary>
                public int enemyType;
                public int strength;
                public int addValue;
            }

            public class ResistEcmInfo
            {
                public int resisEcmType;
                public int strength;
            }

            /// <summary>支援装备给己方的加成。</summary>
            public class AddRateValue
            {
                public int Id;
                public int Strength;
                public ShipEquipBuffType ZhiYuanType;
            }

            public int shipEquipId;
            public ECMInfo ecmInfos;
            public ResistEcmInfo resistEcmInfos;
            public AddRateValue addRateValues;
        }

        public int shipId;
        public string shipName;
        public int shipLevel = 1;
        public SideType sideType;
        public MotherShipSkillDataV2[] skills;
        public List<int> shipEquipId = new List<int>();
        public List<ShipEquipData> shipEquips = new List<ShipEquipData>();
        /// <summary>
        /// Subsets of shipEquips holding only the equipment that got an ECM or anti-ECM slot, so
        /// GetSpecialResistEcm need not filter.
        /// </summary>
        public List<ShipEquipData> EcmShipEquips = new List<ShipEquipData>();
        public List<ShipEquipData> ResistEcmShipEquips = new List<ShipEquipData>();
        /// <summary>被敌方电子战命中的效果，按效果种类分。</summary>
        public Dictionary<ShipEquipBuffType, List<ShipEquipData.ECMInfo>> EcmInfos = new Dictionary<ShipEquipBuffType, List<ShipEquipData.ECMInfo>>();

        /// <summary>每秒士气回复：moralRecover 是战前的，curMoralRecover 是战斗中(受电子战和对轰结果影响)的。</summary>
        public int moralRecover;
        public float curMoralRecover;
        public float _curMorale;

        /// <summary>
        /// Called with the old and the new morale after each set of curMorale.
        /// </summary>
        public Action<float, float> moralChangedSignal;
        public Action<SkillDataV2> setCurSkillSignal;
        public Action<SkillDataV2> clearCurSkillSignal;
        public Action<GameDataManager.CurMotherShipMode, GameDataManager.CurMotherShipMode> switchMotherShipModeSignal;

        private MotherShipSkillDataV2 curSkill;
        private GameDataManager.CurMotherShipMode _curMotherShipMode;

        public MotherShipData(int shipId, int[] skillIds, SideType sideType) : this(shipId, 1, new List<int>(), skillIds, sideType)
        {
        }

        public MotherShipData(int shipId, int level, List<int> equipIds, int[] skillIds, SideType sideType)
        {
            CfgShipVo vo = StaticDataPool.configShipPool.GetConfigShipVo(shipId);
            this.shipId = shipId;
            this.shipName = vo.name;
            this.shipLevel = level;
            this.sideType = sideType;
            // Keeps the caller's list itself, not a copy, so later changes to that list show up
            // here.
            this.shipEquipId = equipIds;
            SetProp(ShipProp.AtkShipPower, Formula.GetAtkShipPower(shipId, level, equipIds));
            SetProp(ShipProp.AtkPower, Formula.GetAtkPower(shipId, level, equipIds));
            SetProp(ShipProp.ECM, Formula.GetECM(shipId, level, equipIds));
            SetProp(ShipProp.ResistECM, Formula.GetResistECM(shipId, level, equipIds));
            SetProp(ShipProp.Recover, Formula.Recover(shipId, level, equipIds));
            // The Recover property keeps the float, while moralRecover truncates it, e.g. 2.7
            // becomes 2. curMoralRecover starts from the truncated value.
            moralRecover = (int)Formula.Recover(shipId, level, equipIds);
            curMoralRecover = moralRecover;
            _curMorale = vo.morale;

            skills = new MotherShipSkillDataV2[skillIds.Length];
            for (int i = 0; i < skillIds.Length; i++)
            {
                // Skills start with cooldown 0. moralUse takes the first comma-separated field,
                // e.g. "30,50" gives 30. A missing config or an unparsable field leaves it 0.
                skills[i] = new MotherShipSkillDataV2(skillIds[i], 0);
                CfgShipskillVo skillVo = StaticDataPool.configShipSkillPool.GetDataByID(skillIds[i]);
                if (skillVo != null)
                    int.TryParse(skillVo.moralUse.Split(',')[0], out skills[i].moralUse);
            }
            foreach (int equipId in equipIds)
                AddEquip(equipId);
        }

        // 装备的每个 buff：支援类(ALTER_ENERGY..ALTER_HP)给己方加成，电子战装备对敌方施加效果，抗干扰装备抵抗同种电子战。
        void AddEquip(int equipId)
        {
            ShipEquipData equip = new ShipEquipData() { shipEquipId = equipId };
            CfgShipEquipVo vo = StaticDataPool.configShipEquipPool.GetCfgShipEquipVo(equipId);
            // An unknown equipment id yields no buffs, but the equipment is still added to
            // shipEquips below.
            foreach (int buffId in vo == null ? new List<int>() : vo.ShipEquipBuffList)
            {
                cfg_ship_buff buff;
                if (!StaticDataPool.configShipBuffPool._datapool.TryGetValue(buffId, out buff))
                    continue;
                int type, strength;
                // TryParse leaves 0 for text that is not an integer.
                int.TryParse(buff.type, out type);
                int.TryParse(buff.strength, out strength);
                // The support range is checked first, so a support-type buff is stored as support
                // even on ECM or anti-ECM equipment.
                if (type >= (int)ShipEquipBuffType.ALTER_ENERGY && type <= (int)ShipEquipBuffType.ALTER_HP)
                    equip.addRateValues = new ShipEquipData.AddRateValue() { Id = buffId, Strength = strength, ZhiYuanType = (ShipEquipBuffType)type };
                else if (vo.ShipEquip_BuffType == ShipBuffType.ecm)
                    equip.ecmInfos = new ShipEquipData.ECMInfo() { ecmid = buffId, ecmType = (ShipEquipBuffType)type, enemyType = type, strength = strength, addValue = buff.number1 };
                else if (vo.ShipEquip_BuffType == ShipBuffType.resist_ecm)
                    equip.resistEcmInfos = new ShipEquipData.ResistEcmInfo() { resisEcmType = type, strength = strength };
            }
            shipEquips.Add(equip);
            if (equip.ecmInfos != null)
                EcmShipEquips.Add(equip);
            if (equip.resistEcmInfos != null)
                ResistEcmShipEquips.Add(equip);
        }

        void SetProp(ShipProp prop, float value)
        {
            // Stored as ObscuredFloat under the enum's integer value as text, e.g. a prop whose
            // value is 3 uses key "3". GetProp builds the same key.
            AddProp<ObscuredFloat>(((int)prop).ToString(), value);
        }

        public Property<T> GetProp<T>(ShipProp prop)
        {
            return GetProp<T>(((int)prop).ToString());
        }

        public float curMorale
        {
            get { return _curMorale; }
            set
            {
                float old = _curMorale;
                // Capped at the morale limit but with no lower bound. The signal fires on every
                // set, even when the value did not change.
                _curMorale = Math.Min(value, SystemDataContant.curMotherShipMoraleLimit);
                if (moralChangedSignal != null)
                    moralChangedSignal(old, _curMorale);
            }
        }

        /// <summary>战斗中每帧：按 curMoralRecover 回复士气。</summary>
        public void Update(float deltaTime)
        {
            // Example: morale 40, recovery 5 per second and deltaTime 0.2 give 41. A zero or
            // negative recovery stops regeneration.
            if (curMoralRecover > 0 && _curMorale < SystemDataContant.curMotherShipMoraleLimit)
                curMorale = _curMorale + curMoralRecover * deltaTime;
        }

        public GameDataManager.CurMotherShipMode curMotherShipMode
        {
            get { return _curMotherShipMode; }
            set
            {
                GameDataManager.CurMotherShipMode old = _curMotherShipMode;
                _curMotherShipMode = value;
                // Fires even when the new mode equals the old one.
                if (switchMotherShipModeSignal != null)
                    switchMotherShipModeSignal(old, value);
            }
        }

        /// <summary>选中要放的技能；再选同一个就取消。</summary>
        public void SetCurMotherShipSkill(MotherShipSkillDataV2 skillData)
        {
            MotherShipSkillDataV2 old = curSkill;
            // The previous skill is always cleared first. Choosing it again leaves no skill
            // selected, and passing null clears the selection.
            if (old != null && clearCurSkillSignal != null)
                clearCurSkillSignal(old);
            curSkill = old == skillData ? null : skillData;
            if (curSkill != null && setCurSkillSignal != null)
                setCurSkillSignal(curSkill);
        }

        /// <summary>被敌方电子战命中：记下效果。</summary>
        public void BeAddEcmInfo(ShipEquipData.ECMInfo ecmInfo)
        {
            List<ShipEquipData.ECMInfo> list;
            // One list per ECM type, created on the first hit; repeated hits are appended, not
            // merged.
            if (!EcmInfos.TryGetValue(ecmInfo.ecmType, out list))
                EcmInfos[ecmInfo.ecmType] = list = new List<ShipEquipData.ECMInfo>();
            list.Add(ecmInfo);
        }

        /// <summary>被电子战命中后士气回复按效果强度(百分比)降低。</summary>
        public void AdjustAfterEcm(ShipEquipData.ECMInfo ecmInfo)
        {
            // Multiplicative: recovery 10 with strength 20 becomes 8, and a second such hit makes
            // 6.4. Strength 100 sets it to 0, and above 100 it turns negative, so Update stops
            // regenerating.
            curMoralRecover -= curMoralRecover * ecmInfo.strength / 100f;
        }

        /// <summary>抗干扰装备对这种电子战额外的抵抗。</summary>
        public float GetSpecialResistEcm(ShipEquipData.ECMInfo ecmInfo)
        {
            float resist = 0;
            // Each anti-ECM item whose type number equals the hit's enemyType adds its strength;
            // with no match the result is 0.
            foreach (ShipEquipData equip in ResistEcmShipEquips)
                if (equip.resistEcmInfos.resisEcmType == ecmInfo.enemyType)
                    resist += equip.resistEcmInfos.strength;
            return resist;
        }
    }
}
