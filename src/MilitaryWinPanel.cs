/*
 * Builds the victory panel after an exercise battle. Awake collects the heroes from the cached
 * battle formation into herosExp and spawns their cards next to the player's portrait. InitModel
 * then fills the scores, the double-score markers, the streak rewards and the threshold rewards
 * from the server's finish response. When no threshold reward was paid, it shows how far the score
 * is from the next threshold. The return button switches the level back to the Theater state.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;

/// <summary>
/// 军演胜利面板
/// </summary>
public class MilitaryWinPanel : MonoBehaviour {
    //增加的基础排名分数
    public UILabel labAddSocre;
    public UILabel labAddSocreDouble;

    //增加的团队排名分数
    public UILabel labAddSocreTeam;
    public UILabel labAddSocreTeamDouble;

    //原先
    public UILabel labComboWin1;

    //加成
    public UILabel labComboWin2;

    //连胜奖励
    public UIGrid gridComboWinReward;

    //排名积分达标奖励
    public UIGrid gridSocreReward;

    public UILabel LabScore;

    public UIGrid gridHero;

    public GameObject goLihui;

    /// <summary>
    /// Filled only by addBattleHero during Awake; each entry shows one hero with no experience
    /// gained.
    /// </summary>
    public System.Collections.Generic.List<BattleExp> herosExp;

    // Use this for initialization
    public void Awake() 
    {
        herosExp = new System.Collections.Generic.List<BattleExp>();
        // ShowHerosInfo calls addBattleHero itself, so herosExp must be created first.
        ShowHerosInfo();
        GameTools.RegisterBtn(transform, "Bths", OnReturnBtnClick);
    }

    public void InitModel(ForcesWarBattleFinishResponse data)
    {
        // Only an is_double of 1 shows the doubled markers; any other value hides them.
        if (data.is_double == 1)
        {
            labAddSocreDouble.gameObject.SetActive(true);
            labAddSocreTeamDouble.gameObject.SetActive(true);
        }
        else
        {
            labAddSocreDouble.gameObject.SetActive(false);
            labAddSocreTeamDouble.gameObject.SetActive(false);
        }

        //连胜奖励
        if (data.combo_win_gold != 0)
        {
            BoxItemGrid grid = GameTools.SpawnItemGrid(gridComboWinReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.gold, data.combo_win_gold });
        }

        if (data.combo_win_diamond != 0)
        {
            BoxItemGrid grid = GameTools.SpawnItemGrid(gridComboWinReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.diamond, data.combo_win_diamond });
        }
        if (data.combo_win_item != 0)
        {
            BoxItemGrid grid = GameTools.SpawnItemGrid(gridComboWinReward.gameObject).GetComponent<BoxItemGrid>();
            // Items are wrapped as ItemDrop with type 0 and the count from the response; the ship
            // equipment reward below uses type 3.
            grid.InitModel(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = data.combo_win_item, num = data.combo_win_item_num } });
        }

        // The base label and the team label both show the same add_score.
        labAddSocre.text = data.add_score.ToString();
        labAddSocreTeam.text = data.add_score.ToString();

        // The first label takes the streak from the locally held military data, and the second
        // takes the value sent in the response.
        labComboWin1.text = DataPool.mMilitaryManager.mainData.combo_win.ToString();
        labComboWin2.text = data.combo_win.ToString();


        //过关斩将奖励
        if (data.score_reward_gold != 0)
        {
            BoxItemGrid grid = GameTools.SpawnItemGrid(gridSocreReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.gold, data.score_reward_gold });
        }

        if (data.score_reward_diamond != 0)
        {
            BoxItemGrid grid = GameTools.SpawnItemGrid(gridSocreReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.diamond, data.score_reward_diamond });
        }
        if (data.score_reward_item != 0)
        {
            BoxItemGrid grid = GameTools.SpawnItemGrid(gridSocreReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = data.score_reward_item, num = data.score_reward_item_num} });
        }

        if (data.score_reward_ship_equip != 0)
        {
            BoxItemGrid grid = GameTools.SpawnItemGrid(gridSocreReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.item, new ItemDrop { type = 3, itemId = data.score_reward_ship_equip, num = data.score_reward_ship_equip_num} });
        }

        // The next threshold is looked for only when no threshold reward came back.
        if (data.score_reward_gold == 0 && data.score_reward_diamond == 0 && data.score_reward_item == 0 && data.score_reward_ship_equip == 0)
        {
            LabScore.gameObject.SetActive(false);
            List<CfgWarIntegralVo> listCfgWar = StaticDataPool.staticCfgWarIntegalVoPool.GetTodayAndAdvance(DataPool.mMilitaryManager.mainData.group_rank);
            for (int i = 0; i < listCfgWar.Count; i++)
            {
                // Example: a held score of 900 plus an add_score of 50 gives 950. With thresholds
                // 800 and 1000 in that order, the first one above 950 is 1000, so code 1088 is
                // shown with 50. If no threshold is above the score, the label stays hidden.
                int scroe = DataPool.mMilitaryManager.mainData.score + data.add_score;

                if (scroe < listCfgWar[i].point)
                {
                    LabScore.gameObject.SetActive(true);
                    LabScore.text = GameTools.GetErrCodeText(1088, (listCfgWar[i].point - scroe).ToString());
                    break;
                }
            }
        }
        else
        {
            LabScore.gameObject.SetActive(false);
        }


    }

    public void ShowHerosInfo()
    {
        //需先加入战舰英雄
        addBattleHero();

        ArrayList origanllist = new ArrayList();

        foreach (var item in herosExp)
        {
            origanllist.Add(new object[] { item });
        }
        
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(gridHero, origanllist, UI.DragItem.battlePrePath + "/" + UI.DragItem.EndScene_mSoulGird, 1f, null, null, true));
        UILiHuiManager.Instance.SpawnJiNiangLiHui(goLihui, Singleton<RoleModel>.Instance.avatarId, UI_LiHui_Source.UILiHuiSource_Theater, false);
    }

    public void addBattleHero()
    {
        //获取模型
        var data = com.lorlatra.battlemodule.PersistentModel.getPersistInstanceFightingOutside(com.lorlatra.battlemodule.PersistentModel.GetIdentity(com.lorlatra.battlemodule.PersistentModel.Kind.cacheSoulInBattle));
        if (data != null)
        {
            // Walks each column of the side and, within it, the rows from last to first, reading
            // the saved matrix cell at that position.
            for (int i = 0; i < com.lorlatra.battlemodule.GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; i++)
            {
                for (int j = com.lorlatra.battlemodule.GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; j >= 0; j--)
                {
                    long heroDBid = data.modelData._curSaveMatrix[com.lorlatra.battlemodule.PersistentModel.GetMatrixIndex(j, i)].dbId;
                    // A dbId of long.MinValue marks an empty cell.
                    if (heroDBid != long.MinValue)
                    {
                        CacheSoul hero = Singleton<DataPool>.Instance.herosDic[heroDBid];

                        // Old and new level, experience and cap are set equal and addExp to 0, so
                        // a hero at level 10 with 300 exp shows 10 and 300 before and after, with
                        // no gain.
                        BattleExp hero_old = new BattleExp();
                        hero_old.type = 1;
                        hero_old.oldLevel = hero.level;
                        hero_old.oldExp = hero.exp;
                        hero_old.oldExpMax = Formula.GetSoulExp(hero.level);
                        hero_old.level = hero.level;
                        hero_old.@exp = hero.exp;
                        hero_old.expMax = Formula.GetSoulExp(hero.level);
                        hero_old.avatarId = hero.soulId;
                        hero_old.addExp = 0;
                        hero_old.quality = hero.quality;

                        herosExp.Add(hero_old);
                    }
                }
            }
        }
    }

    public void OnReturnBtnClick()
    {
        // Leaves the panel by switching the current level manager to the Theater state.
        com.lorlatra.battlemodule.CurLevelManager.current.SwitchState(CurLevelState.Theater);
    }
}
