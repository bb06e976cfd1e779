/*
 * Shows the boss-fight revive screen. OnMyEnable reads prices, the player's stats and the cached
 * cards of the PK_BOSS persistent model. It spawns one grid item per card and links each item's
 * ReviveCD sprite into ArrReviveDate, then passes the remaining time to SetReviveTime.
 * SetReviveTime splits that time into per-card cooldowns using a configured time per card, and it
 * starts the TimeWarch countdown. Update drains only the first active cooldown, so cards come back
 * one after another. When the countdown ends, TimeEnd hides the panel and runs OnMyDisable.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Holds one card's remaining seconds and the sprite whose fill shows them. An active sprite
    /// marks a card that is still waiting.
    /// </summary>
    [System.Serializable]
    public class ReviveData
    {
        public float fReviveTime;
        public UI2DSprite spriteCD;
    }

    public class BossRevivePanel : MonoBehaviour
    {
        public UILabel labReviveGold;
        public UILabel labReviveDiamond;
        public UILabel labSumHarm;
        public UILabel labHarm;
        public UILabel labAtkCount;
        public UIButton btnExpedite;
        public UIGrid grid;
        public TimeWarch timeWarch;


        int nDiamond;
        int nGold;

        private float fTimeWeight = 0f;
        private bool bSpeedUp = false;
        private float fReviveTime = 0f;//复活时间
        private int nReviveSoulNum = 0;//复活卡牌数
        private int nSoulNum = 0;//总卡牌数
        /// <summary>
        /// Has one entry per cached card, in grid-child order. It stays null until OnMyEnable runs,
        /// which is why Update checks for null.
        /// </summary>
        private ReviveData[] ArrReviveDate;
        void Awake()
        {

            TransformHelper.FindChild<UIButton>(transform, "BtnAtOnce").onClick.Add(new EventDelegate(OnAtOnceButton));

            TransformHelper.FindChild<UIButton>(transform, "BtnExpedite").onClick.Add(new EventDelegate(OnExpediteButton));
        }
        public void OnMyEnable(int time)
        {
            // Re-enables the expedite button, because OnExpediteButton disables it after use.
            btnExpedite.SetState(UIButtonColor.State.Normal, true);
            btnExpedite.isEnabled = true;
            if (DataPool.Instance.armyMgr.myPeekType == PeekType.PkBoss)
            {
                // In PkBoss mode, constant 8 sets nDiamond and constant 44 sets nGold, and the
                // buttons spend these amounts. Other modes show 0 and their buttons only close the
                // panel.
                CfgConstVo vCurGold = StaticDataPool.configConstPool.GetCfgConstVo(8);
                nDiamond = vCurGold.value;
                labReviveDiamond.text = nDiamond.ToString();
                CfgConstVo vCurDiamond = StaticDataPool.configConstPool.GetCfgConstVo(44);
                nGold = vCurDiamond.value;
                labReviveGold.text = nGold.ToString();
            }
            else
            {
                labReviveDiamond.text = "0";
                labReviveGold.text = "0";

            }
            labSumHarm.text = DataPool.Instance.armyMgr.nMyRank.ToString();
            labHarm.text = DataPool.Instance.armyMgr.nSumHarm.ToString();
            labAtkCount.text = DataPool.Instance.armyMgr.nKillPoint.ToString();
            var mModel = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(PersistentModel.Kind.PK_BOSS));
            var mSoulList = mModel.getListCacheSoul();
            ArrayList array = new ArrayList();
            for (int i = 0; i < mSoulList.Count; i++)
            {
                var values = mSoulList[i] as CacheSoul;
                
                var exp = new BattleExp();
                exp.type = 1;//1卡牌经验，2资源，3貂蝉经验
                exp.oldLevel = values.level;
                exp.oldExp = values.exp;
                exp.oldExpMax = Formula.GetSoulExp(values.level);
                exp.level = values.level;
                exp.exp = values.exp;

                exp.expMax = Formula.GetSoulExp(values.level);
                exp.avatarId = values.soulId;
                exp.addExp = 0;
                exp.quality = values.quality;
                // Each spawn entry is an object array of a BattleExp and false. The old and new
                // level and exp are equal and addExp is 0, so the card is shown unchanged.
                array.Add(new object[] { exp, false });

            }

            GameTools._SpawnDragItems(grid, array, UI.DragItem.battlePrePath + "/" + UI.DragItem.EndScene_mSoulGird, 1, null, null, true);
            nSoulNum = mSoulList.Count;
            ArrReviveDate = new ReviveData[nSoulNum];
            for (int i = 0; i < nSoulNum; i++)
            {

                ArrReviveDate[i] = new ReviveData();
                // Pairs the i-th grid child with the i-th card, so the spawned items must come out
                // in soul-list order.
                ArrReviveDate[i].spriteCD = grid.GetChild(i).Find("ReviveCD").GetComponent<UI2DSprite>();


            }
            // false selects the normal per-card time (constant 45).
            SetReviveTime(time, false);
        }

        public void OnMyDisable()
        {
            if (timeWarch != null) timeWarch.enabled = false;
            // Sets BStartBossRetention and asks the server for the boss main data with the
            // UpdateScence type.
            DataPool.Instance.armyMgr.BStartBossRetention = true;
           Core.GGameMsgProcess.GetInstance().SendMessageGetBossMain(BossMainType.UpdateScence);
        }
        void TimeEnd()
        {
            gameObject.SetActive(false);
            OnMyDisable();
        }

        public void OnAtOnceButton()
        {
            if (DataPool.Instance.armyMgr.myPeekType == PeekType.PkBoss)
            {
                // The clear-cooldown request is passed as the callback for spending nDiamond
                // diamonds.
                GameTools.UseCurrencyInBattle(GameTools.CurrencyType.diamond, nDiamond, Core.GGameMsgProcess.GetInstance().SendClearReviveCdMessage);
            }
            else
            {
                var p = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
                p.mRoot.GetComponent<BossFightPanelV2>().ShowAccountPanel(false, 0);
            }
           
        }

        public void OnExpediteButton()
        {
            if (DataPool.Instance.armyMgr.myPeekType == PeekType.PkBoss)
            {
                // The button is disabled before spending gold, so it cannot be pressed again until
                // OnMyEnable resets it.
                btnExpedite.SetState(UIButtonColor.State.Disabled, true);
                btnExpedite.isEnabled = false;
                GameTools.UseCurrencyInBattle(GameTools.CurrencyType.gold, nGold, Core.GGameMsgProcess.GetInstance().SendAccelerationReviveCd);
            }
            else
            {
                var p = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
                p.mRoot.GetComponent<BossFightPanelV2>().ShowAccountPanel(false, 0);
            }
        }

        public void SetReviveTime(int time, bool bSpeedUp)
        {
            fReviveTime = time;
            this.bSpeedUp = bSpeedUp;
            CfgConstVo vTimeWeight;
            if (this.bSpeedUp)
                vTimeWeight = StaticDataPool.configConstPool.GetCfgConstVo(46);
            else
                vTimeWeight = StaticDataPool.configConstPool.GetCfgConstVo(45);
            fTimeWeight = vTimeWeight.value;


            // Example with time 25 and weight 10. The remainder is 5, and 25 / 10 = 2 plus 1 for
            // the remainder, so 3 cards wait. With 5 cards, cards 0 and 1 are ready, card 2 gets 5
            // s, and cards 3 and 4 get 10 s each. With 2 cards the count is capped at 2, so card 0
            // gets 5 s and card 1 gets 10 s.
            int nOfficeNum = (int)fReviveTime % vTimeWeight.value;
            nReviveSoulNum = ((int)(fReviveTime)) / vTimeWeight.value;
            if (nOfficeNum != 0)
            {
                nReviveSoulNum += 1;
            }
            if (nReviveSoulNum > nSoulNum) nReviveSoulNum = nSoulNum;
            // Every card is waiting. The partial slot, if there is one, goes on card 0, which
            // drains first.
            if (nSoulNum == nReviveSoulNum)
            {
                if (nOfficeNum != 0 && nSoulNum > 0)
                {
                    ArrReviveDate[0].fReviveTime = nOfficeNum;
                    ArrReviveDate[0].spriteCD.gameObject.SetActive(true);
                    for (int i = 1; i < ArrReviveDate.Length; i++)
                    {
                        ArrReviveDate[i].fReviveTime = fTimeWeight;
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(true);
                    }
                }
                else {
                    for (int i = 0; i < ArrReviveDate.Length; i++)
                    {
                        ArrReviveDate[i].fReviveTime = fTimeWeight;
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                // The waiting count is capped at the number of cards, so the count difference
                // stays in range.
                for (int i = 0; i < nSoulNum - nReviveSoulNum; i++)
                {
                    ArrReviveDate[i].fReviveTime = 0;
                    ArrReviveDate[i].spriteCD.gameObject.SetActive(false);
                }
                // The partial slot goes on the first waiting card, the one Update drains first.
                // Later waiting cards get a full weight each.
                if (nOfficeNum != 0)
                {
                    ArrReviveDate[nSoulNum - nReviveSoulNum].fReviveTime = nOfficeNum;
                    ArrReviveDate[nSoulNum - nReviveSoulNum].spriteCD.gameObject.SetActive(true);
                    for (int i = nSoulNum - nReviveSoulNum + 1; i < nSoulNum; i++)
                    {
                        ArrReviveDate[i].fReviveTime = fTimeWeight;
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(true);
                    }
                }
                else {
                    for (int i = nSoulNum - nReviveSoulNum; i < nSoulNum; i++)
                    {
                        ArrReviveDate[i].fReviveTime = fTimeWeight;
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(true);
                    }

                }
            }
            // The countdown runs one second past the revive time and calls TimeEnd when it ends.
            // Text 1060 is its label.
            timeWarch.SetIntervalTime((int)(fReviveTime + 1), TimeEnd, GameTools.GetErrCodeText(1060));

        }

        void Update()
        {

            if (ArrReviveDate == null) return;
            for (int i = 0; i < ArrReviveDate.Length; i++)
            {
                // The return after the first active sprite means only one cooldown runs per frame,
                // in array order. For example, 5, 10 and 10 seconds run in sequence rather than
                // together.
                if (ArrReviveDate[i].spriteCD.gameObject.activeSelf)
                {
                    ArrReviveDate[i].fReviveTime -= Time.deltaTime;
                    if (ArrReviveDate[i].fReviveTime <= 0)
                    {
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(false);
                    }
                    else
                    {
                        // The fill is remaining time over the per-card weight. For example, 5 of
                        // 10 gives 0.5, so a partial card starts below full.
                        float fTime = (ArrReviveDate[i].fReviveTime / fTimeWeight);
                        ArrReviveDate[i].spriteCD.fillAmount = fTime;
                    }
                    return;
                }
            }
        }
    }
}
