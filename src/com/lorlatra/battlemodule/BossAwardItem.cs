/*
 * Builds one reward row for the boss rule panel. One of the two setters stores a data record and
 * fills the labels. Start then builds the rewards from that record's listDate into the grid.
 * BossRulePanel calls the setter right after creating the row, before Unity runs Start, so the
 * record is already there. HP rows show a threshold and a morale value. Rank rows show only the
 * rank text they are given.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class BossAwardItem : MonoBehaviour
    {
        public StaticWorldBossHPDetailVo dateHPDetailVo = null;
        public StaticWorldBossRankAwardVo dateRankAwardVo = null;


        public UIGrid uigrid;
        public UILabel labExplain;
        public UILabel labMorale;
        public UILabel labText;


        void Start()
        {
            if (dateHPDetailVo != null)
            {
                CommonReward jiangli = GameTools.CreateItemData(dateHPDetailVo.listDate);
                GameTools.ShowCommonReward(uigrid, jiangli);
            }
            if (dateRankAwardVo != null)
            {
                CommonReward jiangli = GameTools.CreateItemData(dateRankAwardVo.listDate);
                GameTools.ShowCommonReward(uigrid, jiangli);
            }
        }

        public void SetActHpDetailDataVo(StaticWorldBossHPDetailVo vo)
        {
            dateHPDetailVo = vo;
            labMorale.gameObject.SetActive(true);
            // An id of 0 uses text 1059, with empty morale and labText hidden.
            if (vo.id == 0)
            {
                labExplain.text = GameTools.GetErrCodeText(1059);
                labMorale.text = "";
                labText.gameObject.SetActive(false);

            }
            else
            {
                // Example: id 250 passes "25" (integer division by 10) to text 1058, and morale
                // becomes about (1 - 0.25) * 100 = 75.
                labExplain.text = GameTools.GetErrCodeText(1058, (vo.id / 10).ToString());
                labText.gameObject.SetActive(true);
                labMorale.text = ((1.0f - vo.id / 1000f) * 100).ToString();
            }

        }

        public void SetActRankAwardDataVo(StaticWorldBossRankAwardVo vo, string strtop)
        {

            labText.gameObject.SetActive(false);
            labMorale.gameObject.SetActive(false);
            dateRankAwardVo = vo;
            labExplain.text = strtop;

        }
    }
}
