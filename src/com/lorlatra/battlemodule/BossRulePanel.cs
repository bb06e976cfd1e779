/*
 * Shows the rules and reward tables for the day's boss. Awake looks up the boss by the army
 * manager's idBossDay and shows its description and icon. It then adds one BossAwardItem per
 * rank-reward row and per HP-reward row into two grids, and it registers the close button and the
 * two tab toggles. Each toggle shows its own panel and box and hides the other pair.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class BossRulePanel : MonoBehaviour
    {
        public UILabel labBossDec;
        public UI2DSprite bossIcon;
        public UIGrid gridBossKill, gridHpAward;
        public GameObject itemBossKillPanel;
        public GameObject goKillTopAwardPanel;
        public GameObject goHpAwardPanel;
        public GameObject goKillTopBox;
        public GameObject goHpBox;

        void Awake()
        {
            WorldBossDetailVo staticWorldBossDetailVo = StaticDataPool.staticWorldBossDetailVoPool.GetVoData(DataPool.Instance.armyMgr.idBossDay);
            // The client-side record is found by the detail record's id, not directly by
            // idBossDay.
            WorldBossClientVo clientVo = StaticDataPool.staticWorldBossClientVoPool.GetVoData(staticWorldBossDetailVo.id);
            labBossDec.text = clientVo.des;
            bossIcon.sprite2D = FixTool.LoadSprite(clientVo.Icon);
            int nMin = 0;
            int nMax = 0;
            for (int i = 0; i < StaticDataPool.staticWorldBossRankRewardPool._datapool.Count; i++)
            {
                // A row's id is its first rank, and the next row's id marks where the next row
                // starts. Example with ids 1, 2, 4: id 1 gets single-rank text 1055 with "1", id 2
                // gets range text 1056 with "2" and "3", and id 4 gets text 1057.
                nMin = StaticDataPool.staticWorldBossRankRewardPool.GetStaticDataIndexVo(i).id;
                string str;
                // A null result for index i + 1 marks the last rank row.
                if (StaticDataPool.staticWorldBossRankRewardPool.GetStaticDataIndexVo(i + 1) != null)
                {
                    nMax = StaticDataPool.staticWorldBossRankRewardPool.GetStaticDataIndexVo(i + 1).id;
                    if (nMax - nMin == 1)
                    {
                        str = GameTools.GetErrCodeText(1055, nMin.ToString());
                    }
                    else
                    {
                        nMax = nMax - 1;
                        str = GameTools.GetErrCodeText(1056, nMin.ToString(), nMax.ToString());
                    }
                }
                else
                {
                    str = GameTools.GetErrCodeText(1057, nMin.ToString());
                }
                var go = NGUITools.AddChild(gridBossKill.gameObject, itemBossKillPanel);
                go.name = FixTool.GetArrStringToString(go.name, i.ToString());
                var kill = go.GetComponent<BossAwardItem>();
                // The setter runs before the item's Start, so that Start builds the rewards from
                // this record.
                kill.SetActRankAwardDataVo(StaticDataPool.staticWorldBossRankRewardPool.GetStaticDataIndexVo(i), str);
            }
            for (int i = 0; i < StaticDataPool.staticWorldBossHpPool._datapool.Count; i++)
            {
                var go = NGUITools.AddChild(gridHpAward.gameObject, itemBossKillPanel);
                go.name = FixTool.GetArrStringToString(go.name, i.ToString());
                var hp = go.GetComponent<BossAwardItem>();
                // HP rows get no label text from here, because SetActHpDetailDataVo builds it from
                // the record's id.
                hp.SetActHpDetailDataVo(StaticDataPool.staticWorldBossHpPool.GetStaticDataIndexVo(i));
            }

            GameTools.RegisterBtn(transform, "btnClose", OnExit);
            GameTools.RegisterToggle(transform, "Rank_award", OnKillTopAwardBtn);
            GameTools.RegisterToggle(transform, "HP_award", OnHpAwardBtn);
        }
        public void OnHpAwardBtn()
        {
            // The check acts only for the toggle that has just been switched on.
            if (UIToggle.current.value)
            {
                goKillTopAwardPanel.SetActive(false);
                goKillTopBox.SetActive(false);
                goHpAwardPanel.SetActive(true);
                goHpBox.SetActive(true);
            }
        }
        public void OnKillTopAwardBtn()
        {
            if (UIToggle.current.value)
            {
                goKillTopAwardPanel.SetActive(true);
                goKillTopBox.SetActive(true);
                goHpAwardPanel.SetActive(false);
                goHpBox.SetActive(false);
            }
        }
        void OnDisable()
        {

        }

        public void OnExit()
        {
            GameTools.ClosePanelID(PANEL_ID.BossRulePanel);
        }
    }
}
