/*
 * Shows the arena result screen. EndScene sets isWin and reward in the OpenPanelID callback, and
 * OnEnable then copies the reward into role fields and hero entries. It then fills the role block,
 * the hero grid and the drop grid. InitWidget binds widgets by fixed index into the grid, view,
 * btns and label arrays of basePanel, so the prefab's array order must match those indexes. The
 * back button exits the level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class JingjiWinPanel : PanelUnit
    {
        public List<ItemDrop> dropItems = new List<ItemDrop>();
        public BattleReward reward;
        public bool isWin;
        public int roleAddScore;
        public int roleAddFame;
        public int roleNewLevel;
        public int roleAddExp;
        public UIGrid heroGrid;
        public UIGrid itemGrid;
        public GameObject settleAccountsView;
        public GameObject Level;
        public GameObject Money;
        public GameObject backBtn;

        public UILabel newLevel;
        public UILabel addExp;
        public UILabel addScore;
        public UILabel addFame;

        public UILabel winLab;
        public UILabel loseLab;

        public List<BattleExp> herosExp;
        public System.Collections.ArrayList paramters;
        public GameObject rolePanel = null;
        public override void InitWidget()
        {
            heroGrid = (UIGrid)basePanel.grid[0].GetComponent(typeof(UIGrid));
            itemGrid = (UIGrid)basePanel.grid[1].GetComponent(typeof(UIGrid));
            settleAccountsView = basePanel.view[0];
            Level = basePanel.view[1];
            Money = basePanel.view[2];
            backBtn = basePanel.btns[0];

            newLevel = (UILabel)basePanel.label[0].GetComponent("UILabel");
            addExp = (UILabel)basePanel.label[1].GetComponent("UILabel");
            addScore = (UILabel)basePanel.label[2].GetComponent("UILabel");
            addFame = (UILabel)basePanel.label[3].GetComponent("UILabel");

            winLab = (UILabel)basePanel.label[4].GetComponent("UILabel");
            loseLab = (UILabel)basePanel.label[5].GetComponent("UILabel");

            UIEventListener.Get(backBtn).onClick += OnReturnBtnClick;
        }
        public override void OnEnable()
        {

            InitModel();
            ShowRoleInfo();
            ShowHerosInfo();
            ShowDropItems();
        }
        public void InitModel()
        {
            // With no reward the role fields keep their previous values and dropItems stays as it
            // was. In reward.exp the role's entry has type 0 and every hero entry has a nonzero
            // type.
            if (reward != null)
            {
                roleAddScore = reward.arenaScore;
                roleAddFame = reward.arenaFame;

                BattleExp roleExp = reward.exp.Find(t => t.type == 0);
                if (roleExp != null)
                {
                    roleNewLevel = roleExp.level;
                    roleAddExp = roleExp.addExp;
                }
                else
                {
                    Debug.Log("roleExp == null" + roleExp);
                }

                herosExp = reward.exp.Where(t => t.type != 0).ToList();
                dropItems = reward.item;
            }
        }
        public void OnRestarBtnClick(GameObject resartBtn)
        {
        }
        public void OnReturnBtnClick(GameObject returnBtn)
        {
            UILiHuiManager.Instance.RemoveCurShowUnit();
            // Removes the current lihui unit before switching the level to Exit.
            CurLevelManager.current.SwitchState(CurLevelState.Exit);
        }
        public void ShowRoleInfo()
        {
            newLevel.text = roleNewLevel.ToString();
            winLab.gameObject.SetActive(isWin);
            loseLab.gameObject.SetActive(!isWin);
            if (reward != null)
            {
                Money.SetActive(true);
                addFame.text = reward.arenaFame.ToString();
                addScore.text = reward.arenaScore.ToString();
                addExp.text = roleAddExp.ToString();

                if (reward.exp != null && reward.exp.Count > 0)
                {
                    var data = reward.exp.Find(t => t.type == 0);
                    // A level-up tip appears only when level exceeds oldLevel, as with oldLevel 10
                    // and level 11. It receives the energy EndScene.InitScene saved before the
                    // result and the current energy.
                    if (data != null && data.level > data.oldLevel)
                    {
                        rolePanel = CreateRoleChangeTipPanel();
                        rolePanel.GetComponent<RoleLevelUpTipPanel>().InitView(data.oldLevel, data.level, DataPool.shareFightData.readyFightModel.initEnergy, Singleton<RoleModel>.Instance.energy);

                    }
                }



            }
            else
            {
                // Without a reward the Money block is hidden and the reward labels keep their
                // text.
                Money.SetActive(false);
            }
        }
        public void ShowHerosInfo()
        {
            // With no hero experience data, the grid falls back to the saved Fighting formation
            // with zero gains. Each paramters entry is an object[] holding a BattleExp and a bool
            // flag, which is false here.
            if (herosExp == null || herosExp.Count <= 0)
            {
                addBattleHero(PersistentModel.Kind.Fighting);
            }
            else
            {
                paramters = new ArrayList();
                foreach (BattleExp data in herosExp)
                {
                    paramters.Add(new object[] { data, false });

                }
            }
            // Spawns one drag item per paramters entry into heroGrid, then shows the role's lihui
            // over the settlement view.
            GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(heroGrid, paramters, UI.DragItem.battlePrePath + "/" + UI.DragItem.EndScene_mSoulGird, 1.0f, null, null));

            UILiHuiManager.Instance.SpawnJiNiangLiHui(settleAccountsView, Singleton<RoleModel>.Instance.avatarId,
                                                      UI_LiHui_Source.FightEnd, false);

        }

        /// <summary>
        /// 传统模式
        /// </summary>
        public void addBattleHero(PersistentModel.Kind type)
        {
            PersistentModel persistentModel;
            // TwoArrays identities also include the current fight_chapter_id; every other kind is
            // identified by the kind alone. ShowHerosInfo only passes Fighting.
            if (type == PersistentModel.Kind.TwoArrays)
            {
                persistentModel = PersistentModel.getPersistInstanceFightingOutside(
                                        PersistentModel.GetIdentity(type, Singleton<EventModel>.Instance.fight_chapter_id));
            }
            else
            {
                persistentModel = PersistentModel.getPersistInstanceFightingOutside(
                                        PersistentModel.GetIdentity(type));
            }

            if (persistentModel != null)
            {
                paramters = new ArrayList();
                // Walks columns left to right and, within each, rows from last to first. With 3
                // rows the order is (2,0), (1,0), (0,0), (2,1) and so on. Slots whose dbId is
                // long.MinValue hold no hero and are skipped.
                for (int col = 0; col < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; col++)
                {
                    for (int row = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; row >= 0; row--)
                    {
                        long dbId = persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, col)].dbId;
                        if (dbId == long.MinValue)
                            continue;
                        var cacheSoul = Singleton<DataPool>.Instance.herosDic[dbId];
                        // The entry has the same old and new level and exp and an addExp of 0, so
                        // the grid shows heroes without any gain.
                        BattleExp e = new BattleExp();
                        e.type = 1;
                        e.oldLevel = cacheSoul.level;
                        e.oldExp = cacheSoul.exp;
                        e.oldExpMax = Formula.GetSoulExp(cacheSoul.level);
                        e.level = cacheSoul.level;
                        e.exp = cacheSoul.exp;
                        e.expMax = Formula.GetSoulExp(cacheSoul.level);
                        e.avatarId = cacheSoul.soulId;
                        e.addExp = 0;
                        e.quality = cacheSoul.quality;
                        // The flag is true only for the Resurrection kind, and only when the hero
                        // joined the tower and is marked dead there.
                        if (type == PersistentModel.Kind.Resurrection)  // 女娲副本
                            paramters.Add(new object[] { e,
                                        Singleton<TowerModel>.Instance.isJoinTower(dbId) &&
                                        Singleton<TowerModel>.Instance.isJoinTower_ThenDead(dbId) });  //  趴着卒 死亡（未治疗的死亡）
                        else
                            paramters.Add(new object[] { e, false });
                    }
                }
            }
        }

        public void ShowDropItems()
        {
            // Null or empty drops show nothing; otherwise the items are wrapped in a CommonReward
            // for the shared reward grid.
            if (dropItems != null && dropItems.Count > 0)
            {
                CommonReward rewardItems = new CommonReward();
                rewardItems.item.AddRange(dropItems);
                GameTools.ShowCommonReward(itemGrid, rewardItems);
            }
        }
        GameObject CreateRoleChangeTipPanel()
        {
            //1.Load Prefab.
            //2.Add Child.
            string resPath = UI.systemCommonPanelPath + "/" + UI.RoleLevelChangeTipPanel;
            GameObject prefabGo = NGUITools.LoadAsset<GameObject>(resPath);
            // Parents the tip under basePanel so it sits in this panel's hierarchy.
            GameObject childGo = NGUITools.AddChild(basePanel.gameObject, prefabGo);

            return childGo;
        }
    }
}
