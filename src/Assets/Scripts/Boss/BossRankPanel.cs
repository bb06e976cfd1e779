/*
 * Lists the HP based boss rewards: it sorts the shared rewardHp list in place, then adds one
 * BossAwardItem row per entry to the grid, filled from the boss HP config.
 */
using Core;
using UnityEngine;
using System;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

namespace Assets.Scripts.Boss
{
    /// <summary>
    /// 打boss排名界面
    /// </summary>
    public class BossRankPanel : MonoBehaviour
    {
        public UIGrid gridHpAward;
        public GameObject itemBossAwardHpPanel;
        
        void Start()
        {
            ShowHpAward();
        }


        /// <summary>
        /// 显示血量奖励
        /// </summary>
        private void ShowHpAward()
        {
           // Does nothing when there are no HP rewards, which leaves the grid empty.
           if(Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp.Count !=0)
            {
                // The sort changes the shared retention data itself, not a copy.
                Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp.Sort();
                for (int i = 0; i < Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp.Count; i++)
                {
                    var gameObj = NGUITools.AddChild(gridHpAward.gameObject, itemBossAwardHpPanel);
                    gameObj.transform.localScale = new Vector3(1, 1, 1);
                    // The loop index goes onto each row's name.
                    gameObj.name = FixTool.GetArrStringToString(gameObj.name, i.ToString());

                    var item = gameObj.GetComponent<BossAwardItem>();

                    var vo = StaticDataPool.staticWorldBossHpPool.GetStaticDataVo(Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp[i]);
                    item.SetActHpDetailDataVo(vo);
                }
                gridHpAward.Reposition();
            }
           
        }

        #region 按钮

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void OnCloseButton()
        {
            GameTools.ClosePanelID(PANEL_ID.BossRankPanel);
        }

        #endregion

      
    }
}
