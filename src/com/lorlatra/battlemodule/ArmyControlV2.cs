/*
 * Builds and runs one army on the battle grid. Loading steps may prebuild the hero and soldier
 * models on the army that SideControl.GetPreArmy returns. Init then reuses them in order, creates
 * any missing ones and attaches a NormalControl to each. Each frame mUpdate drives every live
 * unit, OnUnitDead drops units from the lists, and isAllDead and curHp read what remains.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 一支部队：一个机娘(heroControl，死了就是 null)和她的士兵(soliderControlList)，nomalControlList 是活着的全部单位。
    /// 死掉的单位从列表里拿掉，所以结算时列表里剩的就是活着的。
    /// 读条时可以先把机娘和士兵模型建好(PreCreateHeroControl/PreCreateSolider)，出场时直接用。
    /// </summary>
    public class ArmyControlV2 : MonoBehaviour
    {
        public ArmyData armyData;
        public SideControl sideControl;
        public HeroControl heroControl;
        public List<NormalControl> nomalControlList = new List<NormalControl>();
        public List<NormalControl> soliderControlList = new List<NormalControl>();

        /// <summary>
        /// Filled by the pre-create steps and used by Init. Soldier models are taken by list
        /// position, not by the number in their name.
        /// </summary>
        GameObject preHeroModel;
        List<GameObject> preSoliderModels = new List<GameObject>();

        /// <summary>
        /// 读条步骤：args = {阵营, 行, 列, 机娘 id}，建好这支部队的机娘模型。
        /// </summary>
        public static void PreCreateHeroControl(object[] args)
        {
            ArmyControlV2 army = SideControl.GetPreArmy((SideType)args[0], (int)args[1], (int)args[2]);
            // The args are unboxed with direct casts, so each must be the exact boxed type; an int
            // boxed as long would throw InvalidCastException.
            army.preHeroModel = SpawnModel(HeroResUnitPool.Instance.LoadHeroRes((int)args[3]), army.transform, "hero");
        }

        /// <summary>
        /// 读条步骤：args = {阵营, 行, 列, 第几个士兵, 兵种 id}，建好一个士兵模型。
        /// </summary>
        public static void PreCreateSolider(object[] args)
        {
            ArmyControlV2 army = SideControl.GetPreArmy((SideType)args[0], (int)args[1], (int)args[2]);
            army.preSoliderModels.Add(SpawnModel(LoadSoliderRes((int)args[4]), army.transform, "solider" + args[3]));
        }

        static GameObject LoadSoliderRes(int bingZhongId)
        {
            return HotResources.Load<GameObject>(ResourcePath.soliderModel_Prefab_Path + "/" + bingZhongId);
        }

        static GameObject SpawnModel(GameObject prefab, Transform parent, string name)
        {
            // A missing prefab still yields an empty named object, so the army keeps one object
            // per unit.
            GameObject go = prefab != null ? (GameObject)GameObject.Instantiate(prefab) : new GameObject();
            go.name = name;
            go.transform.SetParent(parent, false);
            return go;
        }

        static NormalControl GetNormalControl(GameObject go)
        {
            NormalControl control = go.GetComponent<NormalControl>();
            // Reuses a NormalControl already on the prefab, or adds one, so the unit does not get
            // a second one.
            if (control == null)
                control = go.AddComponent<NormalControl>();
            return control;
        }

        /// <summary>
        /// 出场：机娘站在自己的格子上，士兵在她身后排开。士兵的血量数据取 leftSoliders/rightSoliders 里这支部队的，
        /// 没有就按 6 个。
        /// </summary>
        public void Init(SideControl sideControl, ArmyData armyData)
        {
            this.sideControl = sideControl;
            this.armyData = armyData;
            bool isLeft = armyData.sideType == SideType.left;
            Dictionary<int, HeroData> heros = isLeft ? DataPool.shareFightData.leftHeros : DataPool.shareFightData.rightHeros;
            Dictionary<int, List<FightData>> soliders = isLeft ? DataPool.shareFightData.leftSoliders : DataPool.shareFightData.rightSoliders;

            HeroData heroData;
            // When there is no hero data for this index, it is built from the side and soul id, so
            // Init goes on without server data.
            if (!heros.TryGetValue(armyData.index, out heroData))
                heroData = new HeroData(armyData.sideType, armyData.soulId);
            List<FightData> soliderDatas;
            if (!soliders.TryGetValue(armyData.index, out soliderDatas))
            {
                soliderDatas = new List<FightData>();
                // Default of six soldiers in slots 0 to 5, each built from the hero data.
                for (int m = 0; m < 6; m++)
                    soliderDatas.Add(new FightData(m, heroData));
            }

            transform.position = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(armyData.init_rowIndex, armyData.init_columnIndex);

            GameObject heroModel = preHeroModel != null ? preHeroModel : SpawnModel(HeroResUnitPool.Instance.LoadHeroRes(armyData.soulId), transform, "hero");
            NormalControl hero = GetNormalControl(heroModel);
            hero.transform.localPosition = Vector3.zero;
            // The hero uses slot -1, which stays apart from the soldier slots 0 and up.
            hero.Init(this, heroData, new FightData(-1, heroData), true);
            heroControl = hero;
            nomalControlList.Add(hero);

            // Soldiers stand behind the hero: further left on the left side, further right on the
            // right side, 0.5 units per column.
            float back = isLeft ? -0.5f : 0.5f;
            for (int i = 0; i < soliderDatas.Count; i++)
            {
                // Prebuilt models beyond the soldier count are left unused. Missing models are
                // spawned from the hero's soldier type.
                GameObject soliderModel = i < preSoliderModels.Count ? preSoliderModels[i] : SpawnModel(LoadSoliderRes(BingZhongId(heroData)), transform, "solider" + i);
                NormalControl solider = GetNormalControl(soliderModel);
                // Three soldiers per column: soldier i goes to column 1 + i/3 and row i%3 - 1.
                // Example on the left side: i = 4 gives (-1.0, 0, 0), and i = 2 gives (-0.5, 0.5,
                // 0).
                solider.transform.localPosition = new Vector3(back * (1 + i / 3), 0.5f * (i % 3 - 1), 0);
                solider.Init(this, heroData, soliderDatas[i], false);
                soliderControlList.Add(solider);
                nomalControlList.Add(solider);
            }
        }

        static int BingZhongId(HeroData heroData)
        {
            // Type 0 is used when the hero has no config or no dogface value. Otherwise the type
            // comes from the hero's soldier config.
            if (heroData.vo == null || string.IsNullOrEmpty(heroData.vo.dogface)) return 0;
            return Tools.GetBingZhongVoByHeroId(heroData.heroId).bingzhong_Id;
        }

        public void mUpdate()
        {
            // 倒着走：单位在别人的回合里死掉时会从列表里拿掉。
            for (int i = nomalControlList.Count - 1; i >= 0; i--)
            {
                // One unit's update can remove several units, so the index is checked against the
                // current count before it is used.
                if (i < nomalControlList.Count)
                    nomalControlList[i].mUpdate();
            }
        }

        public void OnUnitDead(NormalControl unit)
        {
            nomalControlList.Remove(unit);
            soliderControlList.Remove(unit);
            // Remove does nothing on a list without the unit, so the same call serves the hero and
            // the soldiers.
            if (heroControl == unit)
                heroControl = null;
        }

        public bool isAllDead
        {
            // An empty list counts as all dead, which is the case once OnUnitDead has removed
            // every unit.
            get { return nomalControlList.TrueForAll(t => t.isDead); }
        }

        /// <summary>
        /// 开打：活着的单位都从站立开始索敌。
        /// </summary>
        public void StartDriver()
        {
            // Call after Init. Units already removed by OnUnitDead are not restarted.
            foreach (NormalControl unit in nomalControlList)
                unit.SwitchState(HeroState.stand);
        }

        public float curHp
        {
            get
            {
                float hp = 0;
                foreach (NormalControl unit in nomalControlList)
                    hp += unit.fightData.dqxl;
                return hp;
            }
        }
    }
}
