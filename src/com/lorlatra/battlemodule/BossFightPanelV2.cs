/*
 * Shows the in-fight view of the world boss. Awake creates the rank rows, and UpdatePanel fills
 * HP, name, kill points and lucky count from the army manager. UpdatePanel runs in Start and on
 * each BossUpdateFightPanel message. BossWorldUnit messages carry snapshots that refresh HP, the
 * top list and the player's damage. Listeners are added in OnEnable and removed in OnDisable, so
 * an inactive panel takes no updates. ShowAccountPanel swaps the revive panel with the player-info
 * block.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class BossFightPanelV2 : MonoBehaviour
    {
        /// <summary>
        /// Number of rank rows built in Awake. UpdateWorldbossTop addresses these rows by child
        /// index.
        /// </summary>
        int RankListNum = 10;

        public UISlider bossHp;
        public UIGrid gridTop;
        public UILabel labMyRank;
        public GameObject goAccountPanel;
        public UILabel labLuckyCount;
        public UILabel labBossName;
        public UILabel labKillPoint;
        public UIGrid gridHarm;
        public GameObject goHarmPanel;
        public GameObject itemGrid;
        public GameObject goMyInfo;
        void Awake()
        {

            labMyRank.text = "";
            // The template is hidden, so every clone starts inactive. A row becomes visible only
            // when UpdateWorldbossTop writes data into it, which keeps unused slots hidden.
            itemGrid.gameObject.SetActive(false);
            for (int i = 0; i < RankListNum; i++)
            {
                NGUITools.AddChild(gridTop.gameObject, itemGrid);
            }
            gridTop.Reposition();
        }

        void Start()
        {
            goMyInfo.SetActive(true);
            goAccountPanel.SetActive(false);
            UpdatePanel();
        }

        void OnEnable()
        {
            Messenger.AddListener(NotiConst.BossUpdateFightPanel, UpdatePanel);
            Messenger.AddListener<WorldbossUnit>(NotiConst.BossWorldUnit, UpdateWorldbossUnitView);
        }
        void OnDisable()
        {
            Messenger.RemoveListener(NotiConst.BossUpdateFightPanel, UpdatePanel);
            Messenger.RemoveListener<WorldbossUnit>(NotiConst.BossWorldUnit, UpdateWorldbossUnitView);
        }
        public void playShowHarm(CacheSoul soul)
        {
            // A harm item is added only when the army manager holds a cached harm record whose
            // lDbID matches the soul's id. Otherwise nothing is shown.
            var vvv = DataPool.Instance.armyMgr.listCacheSoulHarm.Find(p => p.lDbID == soul.id);
            if (vvv != null)
            {
                var go = NGUITools.AddChild(gridHarm.gameObject, goHarmPanel);
                go.GetComponent<BossSoulHarmItem>().InitView(soul, vvv);
                gridHarm.Reposition();
            }
        }

        public void SetHarmPanelView(bool bShow)
        {
            gridHarm.gameObject.SetActive(bShow);
        }



        void UpdateWorldbossUnitView(WorldbossUnit wbn)
        {
            // A boss HP of 0 skips the bar update, so the bar keeps its last value. The bar
            // fraction goes on in per-mille, so 0.25 is passed as 250.
            if (wbn.bossHp != 0)
            {
                bossHp.value = (float)(wbn.bossHp / DataPool.Instance.armyMgr.fBossMaxHp);
                Debug.Log("boss剩余血量" + wbn.bossHp + "boss最大血量" + DataPool.Instance.armyMgr.fBossMaxHp + "bosshp.value = " + bossHp.value);
                DataPool.Instance.armyMgr.UpdateBossHpState(bossHp.value * 1000);
            }

            UpdateWorldbossTop(wbn.ranks);
            WbRankUnit wb = wbn.myrank;
            if (wb != null)
            {
                // The player's damage goes both to labMyRank and to nMyRank. BossRevivePanel later
                // shows nMyRank in its sum-harm label.
                labMyRank.text = wb.damage.ToString();
                DataPool.Instance.armyMgr.nMyRank = wb.damage;
            }
        }

        void UpdateWorldbossTop(List<WbRankUnit> nListTop)
        {
            // Rows past the list's count keep their earlier text and visibility. An empty list
            // changes nothing before the grid is repositioned.
            if (nListTop.Count != 0)
            {
                for (int i = 0; i < nListTop.Count; i++)
                {
                    gridTop.transform.GetChild(i).gameObject.SetActive(true);
                    gridTop.transform.GetChild(i).GetComponent<UILabel>().text = nListTop[i].rankNo.ToString();
                    gridTop.transform.GetChild(i).transform.Find("labName").GetComponent<UILabel>().text = nListTop[i].name.ToString();
                    gridTop.transform.GetChild(i).transform.Find("labDamage").GetComponent<UILabel>().text = nListTop[i].damage.ToString();
                }
            }
            gridTop.Reposition();
        }


        void UpdatePanel()
        {
            bossHp.value = (float)(DataPool.Instance.armyMgr.fBossCurHp / DataPool.Instance.armyMgr.fBossMaxHp);
            DataPool.Instance.armyMgr.UpdateBossHpState(bossHp.value * 1000);
            // The boss record is looked up by the day's boss id to get the displayed name.
            WorldBossDetailVo vo = StaticDataPool.staticWorldBossDetailVoPool.GetVoData(DataPool.Instance.armyMgr.idBossDay);
            labBossName.text = vo.boss_name;

            // A nonzero revive cooldown opens the revive panel with that time left.
            if (DataPool.Instance.armyMgr.bossTestPanelData.reviveCd != 0)
            {
                ShowAccountPanel(true, DataPool.Instance.armyMgr.bossTestPanelData.reviveCd);
            }
            if (DataPool.Instance.armyMgr.listTop != null)
            {
                UpdateWorldbossTop(DataPool.Instance.armyMgr.listTop);
            }


            if (DataPool.Instance.armyMgr.bossUnit != null)
            {
                UpdateWorldbossUnitView(DataPool.Instance.armyMgr.bossUnit);
            }
            labKillPoint.text = DataPool.Instance.armyMgr.nKillPoint.ToString();
            CfgConstVo vv = StaticDataPool.configConstPool.GetCfgConstVo(9);
            // Lucky count is kill points divided by config constant 9. For example, 30 points with
            // a constant of 10 shows 3.
            labLuckyCount.text = (DataPool.Instance.armyMgr.nKillPoint / vv.value).ToString();


        }

        /// <summary>
        /// Showing starts the revive panel with the given time and hides the player info. Hiding
        /// stops its timer, sends the boss scene update request and brings the player info back.
        /// </summary>
        public void ShowAccountPanel(bool isShow, int time)
        {
            goAccountPanel.SetActive(isShow);
            if (isShow)
            {
                goAccountPanel.GetComponent<BossRevivePanel>().OnMyEnable(time);
                goMyInfo.SetActive(false);
            }
            else
            {
                goAccountPanel.GetComponent<BossRevivePanel>().OnMyDisable();
                goMyInfo.SetActive(true);
            }
        }

        public void SetAccountReviveCdTime(int time)
        {
            // Passes true as the speed-up flag, so the revive panel uses config constant 46 as its
            // per-card time instead of 45.
            goAccountPanel.GetComponent<BossRevivePanel>().SetReviveTime(time, true);
        }
    }
}
