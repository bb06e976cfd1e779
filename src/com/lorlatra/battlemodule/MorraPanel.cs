/*
 * Runs the morra lobby: the player's hero list, three drop slots, the match button and the match
 * countdown. Awake prepares the shared CurMorraManager and sends a fist info request; the handlers
 * for events 2210 and 2211 are attached in OnEnable and removed in OnDisable. The info reply fills
 * the labels and builds the hero grid. Update then checks every frame whether all three manager
 * slots hold a hero and shows the match button only then. OnMatch sends the three slot ids and
 * disables the slot colliders until a cancel, the timer callback or a return, and a matched reply
 * stores the opponent's three units and moves the manager to SHOWUI.
 */
using GameUtils;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.IO;
using System.Linq;

namespace com.lorlatra.battlemodule
{

    /// <summary>
    /// 英雄出拳界面 ，
    /// </summary>
    public class MorraPanel : MonoBehaviour
    {
        private List<MorraScene_HeroGrid> heroGirds = new List<MorraScene_HeroGrid>();//当前身上拥有的英雄
        public TimeWarch time;

        /// <summary>
        /// Set in Awake; MorradragHeroPool.PushDragHeroModel parents hidden models under this
        /// panel, so it must exist before any model is pushed.
        /// </summary>
        public static MorraPanel instance;

        public UIScrollView mScrollView;
        public UIGrid mGrid;
        public GameObject mBtnBack;
        public GameObject mBtnMatch;
        public GameObject mBtnCancel;
        public UITexture[] mPosArr;//左右两边

        public GameObject goShowTime;
        public UILabel labTitle;
        public UILabel labMorraCount;
        public UILabel labPerformance;
        public UILabel labMorraCountDown;
        public UILabel labTipText;

        public UILabel labMorraNums;
        public GameObject mBtnRule;
        public GameObject mBtnCancelRule;
        public GameObject goRulePanel;

        public GameObject goBgCG;

        /// <summary>
        /// True while a match request is pending; it keeps Update from showing the match button
        /// again during the countdown.
        /// </summary>
        private bool bShowMatchBtn;

        /// <summary>
        /// Remaining match count from the last info reply; OnMatch refuses to send when it is zero
        /// or less.
        /// </summary>
        private int fistNum = 0;
        public ReadyFightModel readyFightModel
        {
            get { return DataPool.shareFightData.readyFightModel; }
        }
        void Awake()
        {
            instance = this;

            //初始化数据
            Singleton<CurMorraManager>.Instance.Init();
            // Init must come first, since it creates the slot objects that SetInitializePKData
            // writes to.
            for (int i = 0; i < 3; i++)
            {
                Singleton<CurMorraManager>.Instance.SetInitializePKData(i);
            }

            // The reply is handled by OnResponseGetFistInfo, which OnEnable registers right after
            // Awake when the panel starts active.
            SendGetFistInfoMessage();
        }

        private void OnDisable()
        {
            // Removing the listeners here and adding them in OnEnable keeps one registration per
            // enable.
            GameMain.Instance.evt.RemoveListener(2210, OnResponseGetFistInfo);
            GameMain.Instance.evt.RemoveListener(2211, OnResponseMatchFist);
            ClearPanelData();
        }
        
        void OnEnable()
        {
            // The background stays hidden until InitView runs after the info reply.
            goBgCG.SetActive(false);
            bShowMatchBtn = false;

            GameMain.Instance.evt.AddListener(2210, OnResponseGetFistInfo);
            GameMain.Instance.evt.AddListener(2211, OnResponseMatchFist);
        }

        private void OnResponseMatchFist(object arg)
        {
            var bytes = (byte[])arg;
            Stream stream = new MemoryStream(bytes);

            MatchFistResponse response = ProtoBuf.Serializer.Deserialize<MatchFistResponse>(stream);
            // Only a matched result is handled; any other result leaves the panel in its waiting
            // state.
            if (response.result == RelaxResult.RELAX_FIST_MATCHED)
            {
                Singleton<CurMorraManager>.Instance.pkOppositeData.name = response.fister.name;

                // A new list replaces the opponent's previous units, and exactly three units are
                // read from the reply, each named from the hero config by soulId.
                Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix = new List<MorraMatrixUnit>();
                for (int i = 0; i < 3; i++)
                {
                    MorraMatrixUnit wit = new MorraMatrixUnit();
                    wit.soulId = response.fister.unit[i].soulId;
                    wit.pos = response.fister.unit[i].pos;
                    wit.level = response.fister.unit[i].level;
                    wit.quality = response.fister.unit[i].quality;
                    var heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(wit.soulId);
                    wit.heroName = heroVo.name;
                    Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix.Add(wit);
                }

                // Icons and drag models are cleared before the PK panel opens.
                ClearPanelData();

                Singleton<CurMorraManager>.Instance.SwitchState(CurLevelState.SHOWUI);
            }
        }

        /// <summary>
        /// 打开该面板先获取猜拳信息
        /// </summary>
        void SendGetFistInfoMessage()
        {
            GetFistInfoPacket pkt = new GetFistInfoPacket();
            GameMain.Instance.Send(pkt);
        }

        public void OnResponseGetFistInfo(object arg)
        {
            var bytes = (byte[])arg;
            Stream stream = new MemoryStream(bytes);

            GetFistInfoResponse response = ProtoBuf.Serializer.Deserialize<GetFistInfoResponse>(stream);
           
            // Count and title come from RoleModel and the record from the reply: for example wins
            // 5, draws 2 and losses 3 give "5/2/3".
            labMorraCount.text = Singleton<RoleModel>.Instance.fist_money.ToString();
            labTitle.text = StaticDataPool.configFistTitlePool.GetFistTitleVo(Singleton<RoleModel>.Instance.fist_money_max);
            labPerformance.text = FixTool.GetArrStringToString(response.wins.ToString() + "/" + response.equal + "/" + response.fails);
            fistNum = response.fist_num;
            labMorraNums.text = response.fist_num.ToString();
            // InitView rebuilds the hero grid, so each info reply resets the list.
            InitView();
        }

        void Update()
        {
            // Counts slots whose dbID is not -1, the empty marker set by Init and
            // SetInitializePKData; with 2 of 3 filled, the tip shows and the match button hides.
            int morraMatterCount = 0;
            for (int i = 0; i < 3; i++)
            {
                PkData data = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(i);
                if (data.dbID != -1)
                {
                    morraMatterCount++;
                }
            }
            if (morraMatterCount == 3)
            {
                labTipText.gameObject.SetActive(false);
                if (!bShowMatchBtn)
                    mBtnMatch.SetActive(true);
            }
            else
            {
                labTipText.gameObject.SetActive(true);
                mBtnMatch.SetActive(false);
            }

            //设置英雄图片层级
            ChangeHeroLayer();
        }
        void ChangeHeroLayer()
        {
            for (int i = 0; i < mPosArr.Length; i++)
            {
                Transform tr = mPosArr[i].transform;
                for (int j = 0; j < tr.childCount; j++)
                {
                    GameObject go = tr.GetChild(j).gameObject;
                    MeshRenderer mesh = go.GetComponent<MeshRenderer>();
                    if (mesh != null)
                    {
                        // Models in the first slot get order 1 and those in the other slots order
                        // 2 on the MORRA layer, so the other slots draw above the first.
                        mesh.sortingLayerName = SortingLayerName.MORRA.ToString();
                        if (i == 0)
                            mesh.sortingOrder = 1;
                        else
                            mesh.sortingOrder = 2;
                    }
                }
            }
        }

        private void BtnClick(GameObject goObj)
        {
            switch (goObj.name)
            {
                case "fanghuiB":
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Sorts higher level first, then higher quality.
        /// </summary>
        private int Order(SoulModel smL, SoulModel smR)
        {
            if (smL.cacheSoul.level > smR.cacheSoul.level)
            {
                return -1;
            }
            else if (smL.cacheSoul.level < smR.cacheSoul.level)
            {
                return 1;
            }
            else
            {
                if (smL.cacheSoul.quality > smR.cacheSoul.quality)
                {
                    return -1;
                }
                else if (smL.cacheSoul.quality < smR.cacheSoul.quality)
                {
                    return 1;
                }
                else
                {
                    if (smL.heroVo.id > smR.heroVo.id)
                    {
                        return 1;
                    }
                    else if (smL.heroVo.id < smR.heroVo.id)
                    {
                        return 0;
                    }
                    return 0;
                }
            }
        }
        public void InitView()
        {
            mBtnMatch.SetActive(false);
            mBtnCancel.SetActive(false);
            goShowTime.SetActive(false);
            goRulePanel.SetActive(false);
            UpdateShowHeroIcon();

       
            goBgCG.SetActive(true);
        }
         private void UpdateShowHeroIcon()
         {
             // Old icons and drag models are cleared first, so a rebuild never duplicates entries.
             ClearPanelData();

             List<GameTools.ModelData> listCache = new List<GameTools.ModelData>();
             foreach (KeyValuePair<long,CacheSoul> item in DataPool.Instance.herosDic)
             {
                 GameTools.ModelData modelData = new GameTools.ModelData();
                 modelData.id = item.Value.soulId;
                 modelData.power = Formula.GetSoulBattlePower(item.Value.id);
                 CacheSoul cacheSoul = GameTools.GetCacheHasHero(item.Value.soulId);
                 modelData.level = cacheSoul.level;
                 modelData.quality = cacheSoul.quality;
                 listCache.Add(modelData);
             }

             // Each entry carries soulId, battle power, level and quality; the list is sorted by
             // GameTools.SoulOrder, and icons are spawned in that order.
             listCache.Sort(GameTools.SoulOrder);

             for (int i = 0; i < listCache.Count; i++)
             {
                 long soulId = listCache[i].id;
                 MorraScene_HeroGrid icon = SpawnHeroIcon(mGrid, soulId);
                 heroGirds.Add(icon);
             }

             // The coroutine runs on GameMain, so it keeps going if this panel is disabled; it
             // repositions again at frame end, in addition to the immediate Reposition below.
             GameMain.Instance.StartCoroutine(GridReSort());
             listCache.Clear();

             mGrid.Reposition();
         }

         private void ClearPanelData()
         {
             Singleton<MorradragHeroPool>.Instance.ClearModel();
             // Only the children of each icon and of the grid are destroyed, and heroGirds is
             // emptied afterwards.
             for (int i = 0; i < heroGirds.Count; i++)
                 Singleton<CurMorraManager>.Instance.ClearAllChildren(heroGirds[i].gameObject);
             Singleton<CurMorraManager>.Instance.ClearAllChildren(mGrid.gameObject);

             heroGirds.Clear();
         }

        private void SendMatchMessage()
        {
            MatchFistPacket pkt = new MatchFistPacket();
            pkt.data.type = 0;

            // Slot ids are joined with commas, for example 101, 205 and 330 give "101,205,330";
            // type 0 requests a match, and type 1, in SendCancelMatchMessage, cancels one.
            pkt.data.matrix = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(0).dbID.ToString() + "," 
                + Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(1).dbID.ToString() + ","
                + Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(2).dbID.ToString();
            GameMain.Instance.Send(pkt);
        }

        private void SendCancelMatchMessage()
        {
            MatchFistPacket pkt = new MatchFistPacket();
            pkt.data.type = 1;

            GameMain.Instance.Send(pkt);
        }

        /// <summary>
        /// 取消匹配按扭callback
        /// </summary>
        public void OnCancelMatch()
        {
            SendCancelMatchMessage();
            mBtnCancel.SetActive(false);
            mBtnMatch.SetActive(true);
            goShowTime.SetActive(false);
            time.enabled = false;
            bShowMatchBtn = false;
            // Slot colliders are turned back on, so the slots take input again.
            ChangeHeroPosBoxCollider(true);
        }

        private void ChangeHeroPosBoxCollider(bool state)
        {
            for (int i = 0; i < mPosArr.Length; i++)
            {
                BoxCollider box = mPosArr[i].transform.GetComponent<BoxCollider>();
                if (box != null)
                {
                    box.enabled = state;
                }
            }
        }

        /// <summary>
        /// 开始匹配按扭call back
        /// </summary>
        public void OnMatch()
        {
            // When fistNum is zero or less, a tip is shown and nothing is sent or changed.
            if (fistNum <= 0) {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(175), 0f, false);
                return;
            }
            SendMatchMessage();
            goShowTime.SetActive(true);
            time.enabled = true;
            // TimeEnd is handed to the timer as its callback along with the value 60.
            time.SetIntervalTime(60, TimeEnd, "", "");

            mBtnCancel.SetActive(true);
            mBtnMatch.SetActive(false);

            bShowMatchBtn = true;
            // Slot colliders are disabled so the slots take no input during matching.
            ChangeHeroPosBoxCollider(false);
        }


        public void OnBtnRuleCallBack()
        {
            goRulePanel.SetActive(true);
        }

        public void OnBtnRuleCancelCallBack()
        {
            goRulePanel.SetActive(false);
        }

        /// <summary>
        /// Restores the same idle state as OnCancelMatch but sends no cancel packet.
        /// </summary>
        void TimeEnd()
        {
            mBtnCancel.SetActive(false);
            mBtnMatch.SetActive(true);
            goShowTime.SetActive(false);
            time.enabled = false;
            bShowMatchBtn = false;
            ChangeHeroPosBoxCollider(true);
        }

        public void OnBtnReturn()
        {
            // A cancel is sent even when no match is pending.
            SendCancelMatchMessage();

            mBtnCancel.SetActive(false);
            mBtnMatch.SetActive(false);
            goShowTime.SetActive(false);
            time.enabled = false;
            bShowMatchBtn = false;
            ChangeHeroPosBoxCollider(true);

            GameTools.ClosePanelIDManage(PANEL_ID.MORRAPANEL);

            // Destory removes the onlyLight object that CurMorraManager.Init created.
            Singleton<CurMorraManager>.Instance.Destory();
        }

        /// <summary>
        /// 更新英雄本身 
        /// </summary>
        public void UpdateSelectHeroList(long dbId, bool setActive)
        {
            string dsf = null;
            if (setActive)
                dsf = string.Format("增加英雄 id为 {0}", dbId);
            else
                dsf = string.Format("释放英雄 id为 {0}", dbId);
            Debug.Log(dsf);

            // Looks the icon up by dbId; with no match, nothing changes.
            MorraScene_HeroGrid icon = heroGirds.FirstOrDefault(x => (x.dbId == dbId));
            if (icon)
            {
                icon.gameObject.SetActive( setActive );
                GameMain.Instance.StartCoroutine(GridReSort());
            }
        }

        /// <summary>
        /// 生成英雄本身
        /// </summary>
        public MorraScene_HeroGrid SpawnHeroIcon(UIGrid skillsGrid, long soulId)
        {
            string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
            CacheSoul soul = GameTools.GetCacheHasHero(soulId);
            ConfigHeroVo heroVo = GameTools.GetCfgHero(soulId);
            GameObject go = GameTools.AddChild(skillsGrid.gameObject, path);
            go.name = soul.id + " : " + soul.soulId + " :  " + heroVo.name;

            //打开Scroll面板
            go.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
            go.GetComponent<UIDragScrollView>().enabled = true;
            HeroFramePanel heroFramePanel = go.GetComponent<HeroFramePanel>();
            heroFramePanel.SetViewType(HeroFramePanel.ViewType.Type5);
            heroFramePanel.SetViewDate(soul);
            MorraScene_HeroGrid morraSceneHeroGrid = go.AddComponent<MorraScene_HeroGrid>();
            morraSceneHeroGrid.dbId = soul.id;
            morraSceneHeroGrid.pkData = new PkData();
            morraSceneHeroGrid.pkData.dbID = soul.id;
            // The icon's PkData carries the dbId, the soulId cast to int as heroID, and the config
            // name.
            morraSceneHeroGrid.pkData.heroID = (int)soulId;
            morraSceneHeroGrid.pkData.heroName = heroVo.name;
            return morraSceneHeroGrid;
        }

        private System.Collections.IEnumerator GridReSort(System.Action callBack = null)
        {
            // Waits for frame end so the grid repositions after this frame's activations and
            // spawns; repositionNow asks the grid to do it once more on its own update.
            yield return new WaitForEndOfFrame();

            mGrid.Reposition();
            mGrid.repositionNow = true;
            yield return new WaitForEndOfFrame();  
         
            // The optional callback runs only after the second frame end.
            if (callBack != null)
                callBack();
        }      

    }
}
