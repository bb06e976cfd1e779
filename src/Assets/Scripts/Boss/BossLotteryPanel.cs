/*
 * Runs the boss reward draw screen: it shows the player's kill points, draws, rank and damage,
 * deals three face-down cards, and reveals the picked prize and then the others. Awake and Start
 * set up buttons and labels and ask for the boss state; Update asks for retention info once the
 * retention activity is active; ShowLotteryData then fills the rank and damage labels and the rank
 * list. The draw runs in order: OnLuckyButton sends the draw request, ShowCardDesc shows the pool
 * and deals the cards, a card click through SetCardBgBtn sends the pick request and stores the
 * card index, and ShowCardDescOne flips that card. ShowCardDescAll then flips the other cards
 * three units later, and ShowCardDescEnd runs three units after that. The award pool in the shared
 * army data is read and reordered in place along the way.
 */
using System.Collections.Generic;
using Core;using System.Linq;
using UnityEngine;
using System;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

namespace Assets.Scripts.Boss
{
    /// <summary>
    /// 抽取奖励页面
    /// </summary>
    public class BossLotteryPanel : MonoBehaviour
    {
        /// <summary>
        /// 卡牌描述
        /// </summary>
        public GameObject[] arrGoCardDes;
        /// <summary>
        /// 卡牌背面
        /// </summary>
        public GameObject[] arrGoCardBg;
        /// <summary>
        /// 抽取按钮
        /// </summary>
        public GameObject luckyBtn;
        /// <summary>
        /// 击杀boss文本
        /// </summary>
        public GameObject killBossText;

        /// <summary>
        /// 自己的信息
        /// </summary>
        public UI2DSprite spMyIcon;
        public UI2DSprite spMyFrame;
        public UILabel labMyRank;
        public UILabel labMyRankText;
        public UILabel labMyHarm;
        public UILabel labMyHarmText;
        public UILabel labMyKillPoint;
        public UILabel labLuckyNum;
        public UILabel labMyLevel;

        /// <summary>
        /// 排名列表
        /// </summary>
        public UIGrid gridRank;

        public Animator animationFaPai;
        public GameObject goAnimationFaPai;
        /// <summary>
        /// 翻牌动画
        /// </summary>
        public Animator[] arrGofanpai;
        /// <summary>
        /// 排行的
        /// </summary>
        public GameObject itemGrid;

        /// <summary>
        /// Index (0 to 2) of the card the player clicked; ShowCardDescOne and ShowCardDescAll read
        /// it after the pick request.
        /// </summary>
        private int _nCardIndex = 0;
        /// <summary>
        /// Prize id from the last ShowCardDescOne call; ShowCardDescAll needs it to keep that prize
        /// under the chosen card.
        /// </summary>
        private int _nPrizeId = 0;
        /// <summary>
        /// Set once the retention info request has gone out, so Update sends it only one time.
        /// </summary>
        private bool _isInit = false;
        void Awake()
        {
            // Clears the shared boss retention start flag as soon as the panel exists.
            Singleton<DataPool>.Instance.armyMgr.BStartBossRetention = false;

            for (int i = 0; i < arrGoCardDes.Length; i++)
            {
                arrGoCardDes[i].SetActive(false);
            }
            // Card backs can't be clicked until ShowCardBgAndPlayAnimation turns their colliders
            // on during dealing.
            foreach (var obj in arrGoCardBg)
            {
                obj.GetComponent<UnityEngine.BoxCollider>().enabled = false;
            }

            GGameMsgProcess.GetInstance().SendBossStateAndTime();

            animationFaPai.enabled = false;

            // The three card back paths map to indices 0, 1 and 2, which must match the order of
            // arrGoCardDes and arrGofanpai.
            GameTools.RegisterBtn(transform, "Bg/root/cardBgoff1/cardBgoff1", OnCardBgBtn0);
            GameTools.RegisterBtn(transform, "Bg/root/cardBgoff2/cardBgoff1", OnCardBgBtn1);
            GameTools.RegisterBtn(transform, "Bg/root/cardBgoff3/cardBgoff1", OnCardBgBtn2);
            GameTools.RegisterBtn(transform, "checkRankBtn", OnOpenRankButton);
            GameTools.RegisterBtn(transform, "lotteryBtn", OnLuckyButton);
            GameTools.RegisterBtn(transform, "helpBtn", OnOpenLotteryDescPanelButton);
            GameTools.RegisterBtn(transform, "closeBtn", OnCloseButton);
        }

        void Start()
        {
            _isInit = false;
            killBossText.SetActive(false);
            // Rank and damage labels stay hidden until ShowLotteryData has server data to put in
            // them.
            if (labMyRank != null) labMyRank.gameObject.SetActive(false);
            if (labMyRankText != null) labMyRankText.gameObject.SetActive(false);
            if (labMyHarm != null) labMyHarm.gameObject.SetActive(false);
            if (labMyHarmText != null) labMyHarmText.gameObject.SetActive(false);

            labMyKillPoint.text = Singleton<DataPool>.Instance.armyMgr.nKillPoint.ToString();

            CfgConstVo cfg = StaticDataPool.configConstPool.GetCfgConstVo(9);
            // The number of draws the player can afford, which is kill points divided by config
            // constant 9; for example 300 points over a value of 100 shows 3.
            labLuckyNum.text = (Singleton<DataPool>.Instance.armyMgr.nKillPoint / cfg.value).ToString();

            labMyLevel.text = Singleton<RoleModel>.Instance.level.ToString();

            GameTools.ShowSoulQIcon(spMyIcon, Singleton<RoleModel>.Instance.avatarId);
            GameTools.ShowHeadFrame(spMyFrame, Singleton<DataPool>.Instance.roleInfo.headframe);
            
        }

        void Update()
        {
            // Polls every frame until the activity type becomes BossRetention, then asks for
            // retention info one time.
            if(!_isInit && ActivityModel.BossActivityType.BossRetention == Singleton<ActivityModel>.Instance.curType)
            {
                _isInit = true;
                GGameMsgProcess.GetInstance().SendRetentionInfo();
            }
        }



        /// <summary>
        /// 显示列表
        /// </summary>
        public void ShowCardDes()
        {
            luckyBtn.SetActive(false);
            for (int i = 0; i < arrGoCardDes.Length; i++)
            {
                // Reads the award pool by slot, so the pool must have at least as many entries as
                // arrGoCardDes.
                int prizeId = Singleton<DataPool>.Instance.armyMgr.arrAwardPool[i];

                ShowDesc(prizeId, i);
            }
            // The draw button stays hidden until ShowCardDescEnd shows it again.
            ShowCardBgAndPlayAnimation();
        }

        /// <summary>
        /// 显示背面并完全抽完才可以使用
        /// </summary>
        public void ShowCardBgAndPlayAnimation()
        {
            // Turning the animation object off and on again makes the dealing animation start
            // over.
            goAnimationFaPai.SetActive(false);
            foreach (var obj in arrGoCardBg)
            {
                // Card backs become clickable here, but SetCardBgBtn ignores clicks until the deal
                // animation has ended.
                obj.GetComponent<UnityEngine.BoxCollider>().enabled = true;
            }
            goAnimationFaPai.SetActive(true);
            animationFaPai.enabled = true;
        }

        /// <summary>
        /// 点击第一张牌翻到描述
        /// </summary>
        public void OnCardBgBtn0()
        {
            SetCardBgBtn(0);
        }
        /// <summary>
        /// 点击第二张牌翻到描述
        /// </summary>
        public void OnCardBgBtn1()
        {
            SetCardBgBtn(1);
        }
        /// <summary>
        /// 点击第三张牌翻到描述
        /// </summary>
        public void OnCardBgBtn2()
        {
            SetCardBgBtn(2);
        }

        private void SetCardBgBtn(int x)
        {
            var info = animationFaPai.GetCurrentAnimatorStateInfo(0);
            // Acts only after the BOSSjiangli state on layer 0 has played past its end
            // (normalizedTime above 1), so clicks during dealing do nothing.
            if (info.IsName("BOSSjiangli") && info.normalizedTime > 1.0f)
            {
                animationFaPai.enabled = false;

                // Sends the pick request. The player's choice is held locally in _nCardIndex, and
                // the prize comes back later through ShowCardDescOne.
                GGameMsgProcess.GetInstance().SendBossPickPrizeReceive();

                _nCardIndex = x;
                // Turning off all colliders stops a second card from being picked for this draw.
                foreach (var obj in arrGoCardBg)
                {
                    obj.GetComponent<UnityEngine.BoxCollider>().enabled = false;
                }
            }
            
        }

        /// <summary>
        /// 显示抽中的
        /// </summary>
        /// <param name="prizeId"></param>
        public void ShowCardDescOne(int prizeId)
        {
            _nPrizeId = prizeId;

            // Swaps the pool entries at slot 0 and the chosen slot. For example, with pool [a,b,c]
            // and card 2 chosen, the pool becomes [c,b,a].
            if(_nCardIndex != 0)
            {
                int index = Singleton<DataPool>.Instance.armyMgr.arrAwardPool[0];
                Singleton<DataPool>.Instance.armyMgr.arrAwardPool[0] = Singleton<DataPool>.Instance.armyMgr.arrAwardPool[_nCardIndex];
                Singleton<DataPool>.Instance.armyMgr.arrAwardPool[_nCardIndex] = index;
            }

            // Only the chosen card gets the server's prize here; the other cards are filled in by
            // ShowCardDescAll.
            ShowDesc(prizeId, _nCardIndex);

            Debug.Log("选择的卡牌是"+_nCardIndex);

            var vo = StaticDataPool.staticWorldBossPickPrizeDetailPool.GetStaticDataVo(prizeId);

            var item = StaticDataPool.configItemPool.GetConfigItemVo(vo.item_id);
            Debug.Log("抽到的奖品是"+ item.name);

            arrGofanpai[_nCardIndex].enabled = true;
            arrGofanpai[_nCardIndex].Play("fanpai");

            CfgConstVo cfg = StaticDataPool.configConstPool.GetCfgConstVo(9);
            // Updates the affordable draw count after the draw, using the same formula as in
            // Start.
            labLuckyNum.text = (Singleton<DataPool>.Instance.armyMgr.nKillPoint / cfg.value).ToString();

            // Shows the rest of the cards 3 time units later; OnDestroy cancels this if the panel
            // closes first.
            RealTimeEventManager.Instance.AddTimeEvent(3, ShowCardDescAll);
        }

        public void OnDestroy()
        {
            // Both delayed callbacks are released so they cannot fire on a destroyed panel.
            RealTimeEventManager.Instance.ReleaseTimeEvent(ShowCardDescAll);
            RealTimeEventManager.Instance.ReleaseTimeEvent(ShowCardDescEnd);
        }


        public void ShowCardDescAll()
        {

            // Shuffles a copy of the pool again and again until the chosen card's slot holds
            // _nPrizeId, so the reveal matches the server's prize.
            List<int> list = Singleton<DataPool>.Instance.armyMgr.arrAwardPool.ToList();
            bool isFlag = true;
            while(isFlag)
            {
                List<int> result = new List<int>();
                foreach(var v in list)
                {
                    // Insertion shuffle: each value goes in at a random position from 0 to the
                    // current count, because the int Range upper bound is exclusive. Three values
                    // give 1×2×3 = 6 orders, each equally likely.
                    int inndex = UnityEngine.Random.Range(0, result.Count + 1);
                    result.Insert(inndex, v);
                }
                // Keeps a shuffle only if it puts the prize under the chosen card; otherwise the
                // loop makes a new one.
                if(result[_nCardIndex] == _nPrizeId)
                {
                    isFlag = false;
                    list = result;
                }
            }

            for(int i = 0; i < list.Count; i++)
            {
                ShowDesc(list[i], i);
                arrGofanpai[i].enabled = true;
                // The chosen card already played "fanpai" in ShowCardDescOne, so only the other
                // cards play "fanpai02".
                if (_nCardIndex != i)
                    arrGofanpai[i].Play("fanpai02");
            }

            RealTimeEventManager.Instance.AddTimeEvent(3, ShowCardDescEnd);
        }
        
        public void ShowCardDescEnd()
        {
            // Animators are turned off after the reveal and turned back on per card in the next
            // draw.
            for (int i = 0; i < arrGofanpai.Length; i++)
            {
                arrGofanpai[i].enabled = false;
            }
            luckyBtn.SetActive(true);
        }

        /// <summary>
        /// 显示描述
        /// </summary>
        private void ShowDesc(int prizeId,int index)
        {
            var vo = StaticDataPool.staticWorldBossPickPrizeDetailPool.GetStaticDataVo(prizeId);
            // An unknown prize id leaves that card's description hidden and fills in nothing.
            if (vo == null)
            {
                Debug.LogError("收到的奖励id错误  id为" + prizeId);
                return;
            }
            arrGoCardDes[index].SetActive(true);

            var item = StaticDataPool.configItemPool.GetConfigItemVo(vo.item_id);

            Transform tran = arrGoCardDes[index].transform.Find("cardItemName");
            tran.gameObject.GetComponent<UILabel>().text = item.name;

            Transform tran1 = arrGoCardDes[index].transform.Find("cardItemInfo");
            tran1.gameObject.GetComponent<UILabel>().text = item.desc;

            Transform tran2 = arrGoCardDes[index].transform.Find("cardAwakItem");
            // Shows the prize as an item drop of type 0 with the configured item id and count.
            tran2.gameObject.GetComponent<BoxItemGrid>().InitModel(new object[] { BoxRewardType.item, new com.torlebex.xxjn.proto.ItemDrop() { type = 0, itemId = vo.item_id, num = vo.num} });
        }





        #region 按钮

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void OnCloseButton()
        {
            CurBossManager.current.SwitchState(BossCurLevelState.end);
        }

        /// <summary>
        /// 点击打开排名
        /// </summary>
        public void OnOpenRankButton()
        {
            if(ActivityModel.BossActivityType.BossRetention != Singleton<ActivityModel>.Instance.curType)
            {
                // Rankings are only available while the retention activity is running; otherwise
                // the error text for code 4023 is shown.
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4023));
                return;
            }

            // With no HP reward entries the panel is not opened, and the error text for code 3082
            // is shown.
            if (Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp.Count == 0)
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3082));
            else
                GameTools.OpenPanelID(PANEL_ID.BossRankPanel);
        }

        /// <summary>
        /// 点击打开奖励说明
        /// </summary>
        public void OnOpenLotteryDescPanelButton()
        {
            GameTools.OpenPanelID(PANEL_ID.BossLotteryDescPanel);
        }

        /// <summary>
        /// 点击抽奖
        /// </summary>
        public void OnLuckyButton()
        {
            if (ActivityModel.BossActivityType.BossRetention != Singleton<ActivityModel>.Instance.curType)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4023));
                return;
            }
            var cfg = StaticDataPool.configConstPool.GetCfgConstVo(9);
            // A draw needs at least one unit of config constant 9 in kill points; with fewer, the
            // error text for code 1066 is shown.
            if (Singleton<DataPool>.Instance.armyMgr.nKillPoint < cfg.value)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1066));
                return;
            }
            else if(Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossRetention)
            {
                GGameMsgProcess.GetInstance().SendLuckyDrawMessage();
            }

        }
        #endregion


        private void ShowRankInfo()
        {
            var list = Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.ranks;
            // Each row is built by writing the labels on the template itemGrid and then cloning
            // it, so the clone takes on that row's values.
            for (int i = 0; i < list.Count; i++)
            {
                itemGrid.transform.Find("ranking").GetComponent<UILabel>().text = list[i].rankNo.ToString();
                itemGrid.transform.Find("rolename").GetComponent<UILabel>().text = list[i].name;
                itemGrid.transform.Find("damage").GetComponent<UILabel>().text = list[i].damage.ToString();

                itemGrid.transform.Find("killer").gameObject.SetActive(list[i].isKiller == 1);
                itemGrid.transform.Find("killerNum").gameObject.SetActive(list[i].isKiller == 1);

                // The kill count text is only rewritten when the player is a killer with a kill
                // count above zero.
                if (list[i].isKiller == 1 && list[i].killNum > 0)
                    itemGrid.transform.Find("killerNum").GetComponent<UILabel>().text = GameTools.GetErrCodeText(1079, list[i].killNum.ToString());

                GameObject gb = NGUITools.AddChild(gridRank.gameObject, itemGrid);
                gb.gameObject.SetActive(true);
                // Row names are the template name plus the rank number.
                gb.name = itemGrid.name + list[i].rankNo;
            }
            // Reposition lays out the new rows in the grid.
            gridRank.Reposition();
        }

        public void ShowLotteryData()
        {
            if (Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.haveKiller == 1)
                killBossText.SetActive(true);
            else
                killBossText.SetActive(false);

            // A rank of -1 means the player is unranked, so both rank labels stay hidden.
            if(Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.myrank.rankNo == -1)
            {
                if (labMyRank != null) labMyRank.gameObject.SetActive(false);
                if (labMyRankText != null) labMyRankText.gameObject.SetActive(false);
            }
            else
            {
                if (labMyRank != null)
                {
                    labMyRank.gameObject.SetActive(true);
                    labMyRank.text = Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.myrank.rankNo.ToString();

                    // The rank caption is shown only when the rank value label exists too.
                    if (labMyRankText != null)
                    {
                        labMyRankText.gameObject.SetActive(true);
                    }
                }
            }

            labMyHarm.gameObject.SetActive(true);
            labMyHarmText.gameObject.SetActive(true);
            labMyHarm.text = Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.myrank.damage.ToString();
            labMyKillPoint.text = Singleton<DataPool>.Instance.armyMgr.nKillPoint.ToString();
            CfgConstVo cfg = StaticDataPool.configConstPool.GetCfgConstVo(9);
            labLuckyNum.text = (Singleton<DataPool>.Instance.armyMgr.nKillPoint / cfg.value).ToString();

            ShowRankInfo();
        }

    }
}
