/*
 * Lets the player pick one of three enemy roles to attack and manage the military order count that
 * attacks need. setShipData fills each enemy slot. ShowJunLingDate shows the order item counts,
 * the active order markers and the countdown. Attack clicks go through AttackData, which checks
 * the order count, records the target in MilitaryManager and the shared fight data, then switches
 * the game state to start the fight. The use buttons either offer to buy a missing order item with
 * diamonds or ask the server to add orders, based on the MilitaryManager singleton's mainData.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Core;
using com.lorlatra.battlemodule;

public class MilitarySelectPkHeroPanel : MonoBehaviour
{
    public GameObject goMilitaryOrder = null;
    public GameObject goMilitaryOrder3 = null;
    public GameObject useOneBtn;
    public GameObject useThreeBtn;
    public UILabel useOneLab;
    public UILabel useThreeLab;
    public TimeWarch labMilitaryCountDownTime;
    public GameObject[] arrMilitary = null;
    public UIGrid[] gridEnemy = null;
    public UILabel[] labEnemyName = null;
    public UILabel[] labPower = null;
    public UILabel[] labBattleAchievement = null;
    /// <summary>
    /// AttackData indexes this list by slot, so setShipData has to run before any attack.
    /// </summary>
    private List<BattleRole> myListBattleRole = null;
    //抽屉数量
    private const int nMaxMilitaryNum = 3;
   
    void Awake()
    {
        // Order markers start hidden; ShowJunLingDate turns on one marker per available order.
        for(int i=0;i< arrMilitary.Length;i++)
        {
            arrMilitary[i].SetActive(false);
        }

        UIEventListener.Get(useOneBtn).onClick += btnClick;
        UIEventListener.Get(useThreeBtn).onClick += btnClick;

        // Each enemy slot has two entry points, found by child path: BtnAttack makes a single
        // attack and Sprite makes a triple one.
        TransformHelper.FindChild<UIButton>(transform, "Container/GameObject/btnClose").onClick.Add(new EventDelegate(OnBtnCloseMilitarySelectPkHeroPanel));
        TransformHelper.FindChild<UIButton>(transform, "Container/GameObject/btnClose").onClick.Add(new EventDelegate(OnBtnCloseMilitarySelectPkHeroPanel));
        TransformHelper.FindChild<UIButton>(transform, "Container/GameObject/Grid/goEnemy1/BtnAttack").onClick.Add(new EventDelegate(OnAttack1));
        TransformHelper.FindChild<UIButton>(transform, "Container/GameObject/Grid/goEnemy2/BtnAttack").onClick.Add(new EventDelegate(OnAttack2));
        TransformHelper.FindChild<UIButton>(transform, "Container/GameObject/Grid/goEnemy3/BtnAttack").onClick.Add(new EventDelegate(OnAttack3));
        TransformHelper.FindChild<UIButton>(transform, "Container/GameObject/Grid/goEnemy1/Sprite").onClick.Add(new EventDelegate(OnAttackThree1));
        TransformHelper.FindChild<UIButton>(transform, "Container/GameObject/Grid/goEnemy2/Sprite").onClick.Add(new EventDelegate(OnAttackThree2));
        TransformHelper.FindChild<UIButton>(transform, "Container/GameObject/Grid/goEnemy3/Sprite").onClick.Add(new EventDelegate(OnAttackThree3));
    }    

    public void setShipData(List<BattleRole> listBattleRole)
    {
        myListBattleRole = listBattleRole;
        // Entry i of the list goes to gridEnemy, labPower, labEnemyName and labBattleAchievement
        // at index i, so the list must not hold more entries than those arrays.
        for (int i = 0; i < listBattleRole.Count; i++)
        {
            Debug.Log(FixTool.GetArrStringToString("dev 军事获得敌方战舰英雄id++++++++", myListBattleRole[i].id.ToString()));
            ShowEnemyView(gridEnemy[i], listBattleRole[i].unit);
            labPower[i].text = listBattleRole[i].battle_power.ToString();
            labEnemyName[i].text = listBattleRole[i].name;
  
            int score = 0;
            // The win streak is capped at 50 before it scales the shown score.
            int count = Mathf.Min(50, Singleton<MilitaryManager>.Instance.mainData.combo_win);
            // Score is 50 × (1 + 0.5 × streak) times 1.25, 1 or 0.75 for slots 0, 1 and 2,
            // truncated to an int. With a streak of 4 that gives 187, 150 and 112; any slot past 2
            // shows 0.
            switch (i)
            {
                case 0:
                    score = (int)(50 * (1 + count * 0.5) * 1.25);
                    break;
                case 1:
                    score = (int)(50 * (1 + count * 0.5) * 1);
                    break;
                case 2:
                    score = (int)(50 * (1 + count * 0.5) * 0.75);
                    break;
            }
            // The label shows the score followed by the uncapped streak, inside green-coloured
            // brackets.
            labBattleAchievement[i].text = FixTool.GetArrStringToString(score.ToString() + "[00ff00](" + Singleton<MilitaryManager>.Instance.mainData.combo_win + GameTools.GetErrCodeText(1025) + ")");
        }
    }
	
	void ShowEnemyView(UIGrid grid,List<BattleUnit> battleData)
    {
        // Appends one hero frame per unit to the grid. Each frame is named by its soul id and
        // filled from a CacheSoul copied from the unit's fields.
        for (int i = 0; i < battleData.Count;i++)
        {
             long soulID = battleData[i].soulId;
             string path1 = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
             GameObject go = GameTools.AddChild(grid.gameObject,path1);
             go.name = soulID.ToString();
             HeroFramePanel cp = go.GetComponent<HeroFramePanel>();
             CacheSoul cs = new CacheSoul();
            cs.level = battleData[i].level;
            cs.quality = battleData[i].quality;
            cs.soulId = battleData[i].soulId;
            cs.refactor_num = battleData[i].refactor_num;
            cs.strength = battleData[i].strength;
             cp.SetViewType(HeroFramePanel.ViewType.Default);
             cp.SetViewDate(cs);
        }
    }

    public void OnAttack1()
    {
        AttackData(0,MilitaryManager.ATTACKTYPE.ONE);
    }

    public void OnAttack2()
    {
        AttackData(1, MilitaryManager.ATTACKTYPE.ONE);
    }

    public void OnAttack3()
    {
        AttackData(2, MilitaryManager.ATTACKTYPE.ONE);
    }
    public void OnAttackThree1()
    {
        AttackData(0, MilitaryManager.ATTACKTYPE.THREE);
    }

    public void OnAttackThree2()
    {
        AttackData(1, MilitaryManager.ATTACKTYPE.THREE);
    }

    public void OnAttackThree3()
    {
        AttackData(2, MilitaryManager.ATTACKTYPE.THREE);
    }
    void AttackData(int index, MilitaryManager.ATTACKTYPE attackType)
    {
        // A single attack needs at least one order. A triple attack needs exactly three, the cap,
        // and also sets the static MilitaryManager.Attacktype to THREE.
        if (attackType == MilitaryManager.ATTACKTYPE.ONE)
        {
            if (Singleton<MilitaryManager>.Instance.mainData.military_num <= 0)
            {
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1026));
                return;
            }
        }
        else
        {
            if (Singleton<MilitaryManager>.Instance.mainData.military_num != 3)
            {
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1026));
                return;
            }

            MilitaryManager.Attacktype = MilitaryManager.ATTACKTYPE.THREE;
        }
        MilitaryManager no = DataPool.mMilitaryManager;

        // A current ship id of 0 stops the attack: an error is logged and no fight data is built.
        if (no.CurShipDat.id != 0)
        {
            Singleton<MilitaryManager>.Instance.forcesWarAttackData.attack_type = (int)attackType;
            Singleton<MilitaryManager>.Instance.forcesWarAttackData.target_role_id = myListBattleRole[index].id;
            if (no.EnemybattleRole == null)
                no.EnemybattleRole = new BattleRole();
            no.EnemybattleRole = myListBattleRole[index];


        }
        else
        {
            Debug.LogError("获得舰队数据 shipDat 错误!");
            return;
        }

        // A new ReadyFightModel replaces the previous one, so nothing from an earlier fight
        // carries over; the enemy name, power and matrix come from the chosen role.
        DataPool.shareFightData.readyFightModel = new ReadyFightModel();
        DataPool.shareFightData.readyFightModel.isDriverByLocal = false;
        DataPool.shareFightData.readyFightModel.enemyName = myListBattleRole[index].name;
        DataPool.shareFightData.readyFightModel.enemyPower = myListBattleRole[index].battle_power;
        DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
        DataPool.shareFightData.readyFightModel.battleType = 5;

        DataPool.shareFightData.readyFightModel.enemyMatrix = new List<ReadyFightModel.MatrixUnit>();
        // Each enemy unit becomes a matrix entry that keeps its soul id and position.
        foreach (BattleUnit item in myListBattleRole[index].unit)
        {
            Debug.Log( " item.pos " + item.pos);
            DataPool.shareFightData.readyFightModel.enemyMatrix.Add(new ReadyFightModel.MatrixUnit() { soulId = item.soulId, pos = item.pos });

        }
            DataPool.shareFightData.readyFightModel.mapIndex = 51;
        DataPool.shareFightData.readyFightModel.SetSelectHeroList(FixUtil.getAllSoulType());
        DataPool.shareFightData.readyFightModel.SetSelectMotherShipList();

        // Persistent data is bound to the military-fight identity. The switch to fightStart comes
        // last, after all the shared fight data above is in place.
        string persist_identity = com.lorlatra.battlemodule.PersistentModel.GetIdentity(com.lorlatra.battlemodule.PersistentModel.Kind.MilitaryFight);
        DataPool.shareFightData.persistentData = GameTools.getPersistInstance(false, persist_identity);

        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart);
    }

    public void ShowJunLingDate()
    {
        // Item 27404 is the one btnClick spends for useOneBtn, and 27405 is the one for
        // useThreeBtn; a missing package entry counts as zero.
        CacheItem cacheItem = PackageModel.Instance.GetItemByItemId(27404);
        int count = cacheItem == null ? 0 : cacheItem.num;
        BoxItemGrid bg = goMilitaryOrder.GetComponent<BoxItemGrid>();
        bg.InitModel(BoxRewardType.item, new ItemDrop()
        {
            type = 0,
            itemId = 27404,
            num = count
        });

        if (count != 0)
        {
            useOneLab.text = GameTools.GetErrCodeText(514);
        }
        else
        {
            useOneLab.text = GameTools.GetErrCodeText(515);
        }

        CacheItem cacheItem2 = PackageModel.Instance.GetItemByItemId(27405);
        count = cacheItem2 == null ? 0 : cacheItem2.num;
        BoxItemGrid bg2 = goMilitaryOrder3.GetComponent<BoxItemGrid>();
        bg2.InitModel(BoxRewardType.item, new ItemDrop()
        {
            type = 0,
            itemId = 27405,
            num = count
        });
        if (count != 0)
        {
            useThreeLab.text = GameTools.GetErrCodeText(514);
        }
        else
        {
            useThreeLab.text = GameTools.GetErrCodeText(515);
        }
        // Turns on one marker per order held, so military_num must not exceed arrMilitary.Length.
        for (int i = 0; i < DataPool.mMilitaryManager.mainData.military_num; i++)
            arrMilitary[i].SetActive(true);
        // With time left, the TimeWarch counts down and calls MilitaryCountDownTimeEnd when it
        // runs out; otherwise it is disabled and shows 00:00.
        if ((DataPool.mMilitaryManager).mainData.nMilitaryCountDownTime > 0)
        {
            labMilitaryCountDownTime.enabled = true;
            labMilitaryCountDownTime.SetIntervalTime((DataPool.mMilitaryManager).mainData.nMilitaryCountDownTime, MilitaryCountDownTimeEnd);
        }
        else
        {
            labMilitaryCountDownTime.enabled = false;
            labMilitaryCountDownTime.txt_time.text = "00:00";
        }
    }
	
	void MilitaryCountDownTimeEnd()
    {
        labMilitaryCountDownTime.txt_time.text = "00:00";
        // Requests fresh main data from the server once the countdown ends.
        GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
    }

    public void btnClick(GameObject obj)
    {
        // Dispatch is by GameObject name, so the two buttons must keep these names.
        switch (obj.name)
        {
            case "useOneBtn":
                UseMilitarys(27404);
                break;
            case "useThreeBtn":
                UseMilitarys(27405);
                break;
        }
    }

    /// <summary>
    /// Checks run in order. If none of the item is held, a diamond purchase is offered and the
    /// method stops. Next, the order cap of 3 is enforced. Finally, the triple item is allowed only
    /// while no order is held. The add request is sent only after every check passes.
    /// </summary>
    void UseMilitarys(int militaryID)
    {
        CacheItem cacheItem = PackageModel.Instance.GetItemByItemId(militaryID);
        int count = cacheItem == null ? 0 : cacheItem.num;
        if (militaryID == 27405)
        {
            if (count <= 0)
            {
                // The purchase goes through UseCurrencyInBattle, with the cost taken from client
                // constant 61 and SendBuyMilitaryMessage as the action for this item id.
                GameTools.UseCurrencyInBattle <int>(
                    GameTools.CurrencyType.diamond,
                    GameTools.GetConstForClientValue(61),
                    GGameMsgProcess.GetInstance().SendBuyMilitaryMessage,
                    militaryID,
                    1086
                    );
                return;
            }
        }
        if (militaryID == 27404)
        {
            if (count <= 0)
            {
                // The single item follows the same purchase path, with its cost taken from client
                // constant 62.
                GameTools.UseCurrencyInBattle<int>(
                    GameTools.CurrencyType.diamond,
                    GameTools.GetConstForClientValue(62),
                    GGameMsgProcess.GetInstance().SendBuyMilitaryMessage,
                    militaryID,
                    1087
                    );
                return;
            }
        }

        if ((DataPool.mMilitaryManager).mainData.military_num >= nMaxMilitaryNum)
        {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1028));
            return;
        }
        // Example: using the triple item while holding one order shows tip 1033, because it can
        // only be used from zero orders.
        if (militaryID == 27405)
        {
            if ((DataPool.mMilitaryManager).mainData.military_num != 0)
            {
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1033));
                return;
            }
        }

        GGameMsgProcess.GetInstance().SendAddMilitaryNumMessage(militaryID);
    }
    	
	public void OnBtnCloseMilitarySelectPkHeroPanel()
    {
        GameTools.ClosePanelID(PANEL_ID.MilitarySelectPkHeroPanel);
    }
	
	public void OnOpenMilitaryTipsPanel()
    {
        GameTools.OpenPanelID(PANEL_ID.MilitaryTipsPanel);
    }
}
