/*
 * Drives the screen for a three-hero morra (rock-paper-scissors) match between the local player
 * and an opponent, one hero pair per round. Awake and Start read both line-ups from
 * CurMorraManager and fill the two icon grids. OnEnable subscribes to two network responses and to
 * the UpdateMorraResult UI event, then sends the first FistPacket after one second. Each round
 * runs in a fixed order: a RELAX_FIST_ROUND response spawns portraits and models, PlayLiHuiFinish
 * and PlayOver reopen the morra panel, the panel's result event plays attack, defend or death
 * animations, and RoundFinish or RoundDogfallFinish sends the next FistPacket. A RELAX_FIST_END
 * response ends the match by comparing the two loss counters nMyId and nOppositeId.
 */
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Spine;
using com.torlebex.xxjn.proto;

/// <summary>
/// 猜拳玩家对战界面
/// </summary>
namespace com.lorlatra.battlemodule
{
    public class MorraPKPanel : MonoBehaviour
    {
        
        /// <summary>
        /// 界面英雄列表
        /// </summary>
        public UIGrid gridL;
        /// <summary>
        /// Counterpart of gridL for the opponent; Start adds exactly three HeroFramePanel items to
        /// each grid.
        /// </summary>
        public UIGrid gridR;

        /// <summary>
        /// Portrait containers for the round intro. RestRoundData turns them on and PlayOver turns
        /// them off, and PlayOver also clears the children of their first child.
        /// </summary>
        public GameObject goLiHuiL;
        public GameObject goLiHuiR;

        /// <summary>
        /// Round-intro tweens. RestRoundData rewinds them so that the PlayForward call in
        /// OnResposeFist replays them from the start each round.
        /// </summary>
        public TweenTransform tweenLeft;
        public TweenTransform tweenRight;

        //英雄模型位置
        public GameObject heroPosLeft;
        /// <summary>
        /// Parents for the per-round hero models. RestRoundData clears their children, and
        /// ShowOrHideHeroPosLeftAndRight shows them during result animations and hides them while
        /// the morra panel is open.
        /// </summary>
        public GameObject heroPosRight;

        /// <summary>
        /// Shown after a hero dies, with that hero's portrait spawned under it. They are hidden
        /// again by the next fight response or by RoundFinish, and their "LiHuiBreak" child is
        /// emptied in RestRoundData.
        /// </summary>
        public GameObject heroPosBaoYiL;
        public GameObject heroPosBaoYiR;

        /// <summary>
        /// Only ever switched off here, in OnBtnReturn.
        /// </summary>
        public GameObject goResultWIn;
        public GameObject goResultLose;
        public GameObject goResultEqual;

        /// <summary>
        /// Shields turned on by the defend animations and turned off by RoundFinish and
        /// RoundDogfallFinish before the next request.
        /// </summary>
        public GameObject goShieldLeft;
        public GameObject goShieldRight;

        public UILabel labLeftPlayerName;
        public UILabel labRightPlayerName;

        /// <summary>
        /// One marker is shown per round outcome. OnResposeFist hides all three as soon as the next
        /// response arrives.
        /// </summary>
        public GameObject goRoundWin;
        public GameObject goRoundLose;
        public GameObject goRoundEqual;
        
        /// <summary>
        /// labLeftFraction shows nOppositeId, the count of opponent heroes beaten, and
        /// labRightFraction shows nMyId. Each side's score is therefore the other side's loss
        /// count.
        /// </summary>
        public UILabel labLeftFraction;
        public UILabel labRightFraction;

        /// <summary>
        /// 玩家摩拉克选择英雄的存储列表
        /// </summary>
        PkData[] pkDataL;
        //临时数组，没用到效率最高的dic = 。= 。
        private HeroFramePanel[] liftHeroIcon = new HeroFramePanel[3];
        /// <summary>
        /// Indexed by hero slot 0 to 2, which is the same index as nMyId and nOppositeId; Start
        /// fills both arrays.
        /// </summary>
        private HeroFramePanel[] rightHeroIcon = new HeroFramePanel[3];


        //弹出英雄立绘
        public LiHuiShowUnit showUnitBaoYi = null;
        /// <summary>
        /// PlayOver passes these to RemoveCurShowUnit.
        /// </summary>
        public LiHuiShowUnit showUnitL = null;
        public LiHuiShowUnit showUnitR = null;

        /// <summary>
        /// Filled in Awake from the opponent's morraMatrix, with heroID and heroName only.
        /// </summary>
        PkData[] pkDataR = new PkData[3];
        /// <summary>
        /// Drag-hero prefab instances for the current round, created inactive by AddHeroModelToPos
        /// and activated in PlayOver.
        /// </summary>
        private GameObject leftHero;
        private GameObject rightHero;

        /// <summary>
        /// Spine models placed under each hero's "graphic" child. Every animation method and every
        /// sorting change works on these two objects.
        /// </summary>
        private GameObject leftHeroAnim;
        private GameObject rightHeroAnim;

        int nResult = 0; //小场结果（4为平局）

        /// <summary>
        /// Fills names, scores and both line-ups before Start builds the grids, because Start
        /// indexes pkDataL and pkDataR.
        /// </summary>
        void Awake()
        {
            labLeftFraction.text = "0";
            labRightFraction.text = "0";
            //设置左右玩家名字
            labLeftPlayerName.text = Singleton<RoleModel>.Instance.nickname;
            labRightPlayerName.text = Singleton<CurMorraManager>.Instance.pkOppositeData.name;

            //玩家摩拉克选择英雄存储
            pkDataL = Singleton<CurMorraManager>.Instance.GetPKData();
            
            // Copies exactly three entries, so the opponent's morraMatrix must hold at least three
            // or the loop throws.
            for (int i = 0; i < 3; i++)
            {
                pkDataR[i] = new PkData();
                pkDataR[i].heroID = Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix[i].soulId;
                pkDataR[i].heroName = Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix[i].heroName;
            }
            // Both settlement buttons lead to OnBtnReturn, which the end-of-match tips also use as
            // their callback.
            GameTools.RegisterBtn(this.transform,"settlement/win", OnBtnReturn);
            GameTools.RegisterBtn(this.transform,"settlement/Lose", OnBtnReturn);
        }



        /// <summary>
        /// Creates three icon items per side from the same grid prefab. The left side reads the
        /// local cache entry for its hero, and the right side reads only the hero config.
        /// </summary>
        void Start()
        {
            #region 布置阵型
            /// 面板显示  
            /// 实例化左右玩家英雄列表  加入Grid
            string resPath = DragItem.battlePrePath + "/" + DragItem.ReadyFightScene_HeroGrid;
            for (int i = 0; i < 3; i++)
            {
                CacheSoul cacheHeroL = GameTools.GetCacheHasHero(pkDataL[i].heroID);
                ConfigHeroVo inConfigHeroL = GameTools.GetCfgHero(pkDataL[i].heroID);
                GameObject gridItemL = GameTools.AddChild(gridL.gameObject, resPath);
                // The item name only labels the object in the hierarchy and takes the form
                // "cacheId : soulId :  name".
                gridItemL.name = cacheHeroL.id + " : " + cacheHeroL.soulId + " :  " + inConfigHeroL.name;
                gridItemL.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
                liftHeroIcon[i] = gridItemL.GetComponent<HeroFramePanel>();
                liftHeroIcon[i].SetViewType(HeroFramePanel.ViewType.Type4);
                liftHeroIcon[i].SetViewDate(cacheHeroL.soulId);

                // No cache lookup is made for the right side; its icon gets the config id instead
                // of a soulId.
                ConfigHeroVo inConfigHeroR = GameTools.GetCfgHero(pkDataR[i].heroID);
                GameObject gridItemR = GameTools.AddChild(gridR.gameObject, resPath);
                gridItemR.name = inConfigHeroR.id + " :  :  " + inConfigHeroR.name;
                gridItemR.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
                rightHeroIcon[i] = gridItemR.GetComponent<HeroFramePanel>();
                rightHeroIcon[i].SetViewType(HeroFramePanel.ViewType.Type4);
                rightHeroIcon[i].SetViewDate(inConfigHeroR.id);
            }

            #endregion

        }
        /// <summary>
        /// Every listener added here is removed in OnDisable, so enabling and disabling the panel
        /// repeatedly does not stack handlers.
        /// </summary>
        void OnEnable()
        {
            GameMain.Instance.evt.AddListener((int)CMD.RESPOSE_FIST, OnResposeFist);
            GameMain.Instance.evt.AddListener((int)CMD.RESPOSE_ATK_FIST, OnResposeAtkFist);
            Singleton<Events.EventArgs.UIEventHolder>.Instance.UpdateMorraResult += OnUpdateMorraResult;
            // Invoke calls the method by name, so renaming SendFightPacket silently breaks the
            // first request. The one-second delay lets Start fill the icon arrays before any
            // response can reach RestRoundData.
            this.Invoke("SendFightPacket", 1);
        }
        /// <summary>
        /// Removes exactly the three subscriptions made in OnEnable.
        /// </summary>
        void OnDisable()
        {
            Singleton<Events.EventArgs.UIEventHolder>.Instance.UpdateMorraResult -= OnUpdateMorraResult;
            GameMain.Instance.evt.RemoveListener((int)CMD.RESPOSE_FIST, OnResposeFist);
            GameMain.Instance.evt.RemoveListener((int) CMD.RESPOSE_ATK_FIST, OnResposeAtkFist);
        }

        #region PK请求

        /// <summary>
        /// Sends an empty FistPacket to open the match. Later rounds send the same packet from
        /// RoundFinish or RoundDogfallFinish.
        /// </summary>
        void SendFightPacket()
        {
            FistPacket packet = new FistPacket();
            GameMain.Instance.Send(packet);
            Debug.Log("-- silent -- -- -- SendFightPacket --- 发送战斗请求协议 --- ");
        }

        /// <summary>
        /// 点去摩拉克时接受到的信息（无关动画播放）
        /// </summary>
        /// <param name="arg"></param>
        void OnResposeAtkFist(object arg)
        {
            // The payload arrives as raw bytes and is decoded with protobuf-net into
            // AtkFistResponse. Other result codes are ignored.
            byte[] message = (byte[])arg;
            Stream stream1 = new MemoryStream(message);
            AtkFistResponse response = ProtoBuf.Serializer.Deserialize<AtkFistResponse>(stream1);
            if (response.result == RelaxResult.RELAX_FIST_ATKED)
            {
                //改变界面体力
                Singleton<Events.EventArgs.UIEventHolder>.Instance.OnUpdateRoleInfo(response.win);
            }
        }

        /// <summary>
        /// 猜拳战斗过程的宝藏摩拉克请求返回
        /// </summary>
        /// <param name="arg"></param>
        void OnResposeFist(object arg)
        {
            #region 播放动画隐藏里面结算

            // Clears any death portrait from the previous round before this response is handled.
            if (this.heroPosBaoYiL.activeSelf)
            {
                this.heroPosBaoYiL.SetActive(false);
            }
            if (this.heroPosBaoYiR.activeSelf)
            {
                this.heroPosBaoYiR.SetActive(false);
            }

            #endregion

            // All three round markers are cleared whatever the result, including RELAX_FIST_END.
            this.goRoundWin.SetActive(false);
            this.goRoundLose.SetActive(false);
            this.goRoundEqual.SetActive(false);
            // 小场关结算
            // 小场进程，小场胜负关系一发，如果有人小场赢两局，则发送 摩拉克请求 战斗结束
            byte[] message = (byte[])arg;
            Stream stream1 = new MemoryStream(message);
            FistResponse response = ProtoBuf.Serializer.Deserialize<FistResponse>(stream1);
            Debug.Log("-- silent -- OnResposeFist -- 接受 请求战斗协议 -- ");
            // RELAX_FIST_ROUND starts a new round, RELAX_FIST_END ends the match, and any other
            // result code does nothing.
            if (response.result == RelaxResult.RELAX_FIST_ROUND)
            {
                //接收玩家1 2 出拳的结果 并赋值
                Singleton<CurMorraManager>.Instance.SetMorraValue(response.finger, response.fingerDef);

                //小场完成 进行操作
                RestRoundData();
                //加载立绘
                UILiHuiManager.Instance.SpawnJiNiangLiHui(goLiHuiL, pkDataL[(int)Singleton<CurMorraManager>.Instance.nMyId].heroID, UI_LiHui_Source.MorraPK, false);

                // nMyId and nOppositeId index the current hero on each side. The active pair's
                // icons grow to 1.2, and RestRoundData sets them back to 1 at the next round.
                liftHeroIcon[((int) Singleton<CurMorraManager>.Instance.nMyId)].transform.localScale =
                    new Vector3(1.2f, 1.2f, 1.0f);
                UILiHuiManager.Instance.SpawnJiNiangLiHui(goLiHuiR, pkDataR[(int)Singleton<CurMorraManager>.Instance.nOppositeId].heroID, UI_LiHui_Source.MorraPK, false);
                rightHeroIcon[((int)Singleton<CurMorraManager>.Instance.nOppositeId)].transform.localScale =
                    new Vector3(1.2f, 1.2f, 1.0f);
                // Models are created inactive and PlayOver activates them, so they only appear
                // after the portrait intro.
                leftHero = AddHeroModelToPos(pkDataL[(int)Singleton<CurMorraManager>.Instance.nMyId], heroPosLeft);
                rightHero = AddHeroModelToPos(pkDataR[(int)Singleton<CurMorraManager>.Instance.nOppositeId], heroPosRight);

                // May be null if the model has no "graphic" child, and later animation calls use
                // this value directly.
                leftHeroAnim = AddHeroAnimModel(pkDataL[(int)Singleton<CurMorraManager>.Instance.nMyId].heroID, leftHero);
                rightHeroAnim = AddHeroAnimModel(pkDataR[(int)Singleton<CurMorraManager>.Instance.nOppositeId].heroID, rightHero);

                //两个立绘出场
                tweenLeft.PlayForward();
                tweenRight.PlayForward();
            }
            else if (response.result == RelaxResult.RELAX_FIST_END)
            {
                //战斗结束
                string str = "";
                // nMyId grows each time a left hero falls and nOppositeId each time a right hero
                // falls. For example, nMyId 1 against nOppositeId 2 shows the win tip, and equal
                // values show the draw tip.
                if(Singleton<CurMorraManager>.Instance.nMyId < Singleton<CurMorraManager>.Instance.nOppositeId)
                {
                    Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_morra_pk_win, OnBtnReturn, str);
                }
                else if (Singleton<CurMorraManager>.Instance.nMyId == Singleton<CurMorraManager>.Instance.nOppositeId)
                {
                    Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_morra_pk_equal, OnBtnReturn, str);
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_morra_pk_lose, OnBtnReturn, str);
                }
            }


        }

        /// <summary>
        /// Looks up the "graphic" child of heroGO and places the pooled Spine model under it. If
        /// that child is missing, it returns null.
        /// </summary>
        GameObject AddHeroAnimModel(int heroId, GameObject heroGO)
        {
            GameObject go = null;
            Transform trans = heroGO.transform.Find("graphic");
            if (trans)
            {
                go = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(heroId, trans.gameObject);
                // Puts the model on the MORRA_PK sorting layer at order 0 and sets layer 5
                // directly. PlayOver later raises the order to 1.
                go.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName.MORRA_PK.ToString();
                go.GetComponent<MeshRenderer>().sortingOrder = 0;
                go.layer = 5;
            }
            return go;
        }
        #endregion

        /// <summary>
        /// Plays the one-shot "win" clip on hero and shows the given shield. The shield stays on
        /// until RoundFinish or RoundDogfallFinish turns it off.
        /// </summary>
        private void PlayDefenseAnimate(GameObject hero, GameObject shield)
        {
            
            hero.GetComponent<SkeletonAnimation>().loop = false;
            hero.GetComponent<SkeletonAnimation>().AnimationName = "win";

            // This handler is never removed, so it runs on every later completion of this
            // animation state.
            hero.GetComponent<SkeletonAnimation>().state.Complete += delegate
            {
                // After the one-shot "win" pose it returns to the idle clip by name (loop is still false).
                hero.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString();
            };
            shield.SetActive(true);
        }
        /// <summary>
        /// Scans the skeleton's animations in order and plays the first one whose name contains
        /// "Attack", then returns to Idle when the clip completes.
        /// </summary>
        private void playAttack(GameObject go)
        {
            go.GetComponent<SkeletonAnimation>().loop = false;
            SkeletonDataAsset data = go.GetComponent<SkeletonAnimation>().skeletonDataAsset;

            Spine.SkeletonData skeletonData = data.GetSkeletonData(false);
            string attackStringName = null;
            // The match is substring-based, so a clip named "Attack2" counts if it comes before
            // "Attack".
            for (int i = 0; i < skeletonData.Animations.Count; i++)
            {
                if (skeletonData.Animations[i].Name.IndexOf("Attack") != -1)
                {
                    attackStringName = skeletonData.Animations[i].Name;
                    break;
                }
            }
            go.GetComponent<SkeletonAnimation>().AnimationName = attackStringName;
            // Unlike the dead handlers, this Complete handler is not unsubscribed.
            go.GetComponent<SkeletonAnimation>().state.Complete += delegate { go.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString(); };

        }



        /// <summary>
        /// Called by name 0.3 s after the left attack, so the death follows the hit. Everything
        /// that settles the round waits for the "dead" clip to finish.
        /// </summary>
        private void PlayDeadAnimateRightHero()
        {
            // play next animate  

            rightHeroAnim.GetComponent<SkeletonAnimation>().loop = false;
            rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = ("dead");
            Action<Spine.AnimationState, int, int> onDead = null;
            rightHeroAnim.GetComponent<SkeletonAnimation>().state.Complete += onDead = delegate
            {
                // The handler removes itself first so the settle-up runs once, even though the
                // Idle clip set below also completes later.
                rightHeroAnim.GetComponent<SkeletonAnimation>().state.Complete -= onDead;
                // Both models drop back to order 0 so the death portrait can draw over them.
                SetHeroSortingOrderZero(leftHeroAnim);
                SetHeroSortingOrderZero(rightHeroAnim);
                rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString();
                heroPosBaoYiR.SetActive(true);

                UILiHuiManager.Instance.SpawnJiNiangLiHui(
                    heroPosBaoYiR, pkDataR[(int)Singleton<CurMorraManager>.Instance.nOppositeId].heroID,
                    UI_LiHui_Source.HeroInfo, true);

                // RoundFinish runs 3 s later and sends the next request.
                goRoundWin.SetActive(true);
                this.Invoke("RoundFinish", 3.0f);
                // Counts the right side's losses and also moves to its next hero. For example, 0
                // becomes 1, the left score shows "1" and rightHeroIcon[0] is hidden.
                Singleton<CurMorraManager>.Instance.nOppositeId += 1;
                var result = (int)Singleton<CurMorraManager>.Instance.nOppositeId;
                labLeftFraction.text = result.ToString();
                // result - 1 is the slot of the hero that just died. A fourth loss would index
                // past the three-element array.
                if (rightHeroIcon[result - 1] != null)
                    rightHeroIcon[result - 1].setHide();

            };
        }

        /// <summary>
        /// Mirror of PlayDeadAnimateRightHero for a left loss. It shows goRoundLose and advances
        /// nMyId and the right score.
        /// </summary>
        private void PlayDeadAnimateLeftHero()
        {
            // play next animate  

            leftHeroAnim.GetComponent<SkeletonAnimation>().loop = false;
            leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = ("dead");
            Action<Spine.AnimationState, int, int> onDead = null;
            leftHeroAnim.GetComponent<SkeletonAnimation>().state.Complete += onDead = delegate
            {
                leftHeroAnim.GetComponent<SkeletonAnimation>().state.Complete -= onDead;
                SetHeroSortingOrderZero(leftHeroAnim);
                SetHeroSortingOrderZero(rightHeroAnim);
                leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString();
                heroPosBaoYiL.SetActive(true);
                UILiHuiManager.Instance.SpawnJiNiangLiHui(
                    heroPosBaoYiL, pkDataL[(int)Singleton<CurMorraManager>.Instance.nMyId].heroID,
                    UI_LiHui_Source.HeroInfo, true);
                goRoundLose.SetActive(true);
                this.Invoke("RoundFinish", 3.0f);

                // For example, 1 becomes 2, so labRightFraction shows "2" and the icon in slot 1
                // is hidden.
                Singleton<CurMorraManager>.Instance.nMyId += 1;
                var result = (int)Singleton<CurMorraManager>.Instance.nMyId;
                labRightFraction.text = result.ToString();
                if (liftHeroIcon[result - 1] != null)
                {
                    liftHeroIcon[result - 1].setHide();
                    nResult++;
                }

            };
        }

        /// <summary>
        /// Toggles both model parents together. OnUpdateMorraResult shows them for the result
        /// animations, and PlayOver hides them when the morra panel reopens.
        /// </summary>
        private void ShowOrHideHeroPosLeftAndRight(bool state)
        {
            heroPosLeft.SetActive(state);
            heroPosRight.SetActive(state);
        }


        /// <summary>
        /// 猜拳结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnUpdateMorraResult(object sender, Events.EventArgs.MorraResult e)
        {
            //先关闭猜拳面板
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MORRA].isVisable)
            {
                // The morra panel is closed first so the animations are not hidden behind it.
                GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MORRA);
            }
        
            ShowOrHideHeroPosLeftAndRight(true);

            // Win and Lose schedule a death, so one side loses a hero. Dogfall changes no counters
            // and re-requests via RoundDogfallFinish, while DogfallThree advances both counters
            // through MorraDogfallThreeCallBack.
            switch ((MORRA_RESULT)e.IntValue)
            {
                case MORRA_RESULT.Win:
                    //播放攻击、玩家死亡动画
                    if(Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraAttack)
                        playAttack(leftHeroAnim);
                    else if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraDefense)
                        PlayDefenseAnimate(leftHeroAnim, goShieldLeft);
                    // Delayed by 0.3 s after the left hero's attack or defend clip starts. The
                    // right death and the round settle-up follow from there.
                    this.Invoke("PlayDeadAnimateRightHero", 0.3f);
                    break;
                case MORRA_RESULT.Lose:
                    //播放攻击动画
                    playAttack(rightHeroAnim);
                    // On a loss the opponent always attacks, whatever bAttackType is.
                    this.Invoke("PlayDeadAnimateLeftHero", 0.3f);
                    break;
                case MORRA_RESULT.Dogfall:
                    //结果特殊处理

                    if (Singleton<CurMorraManager>.Instance.GetMorraResult((int)Singleton<CurMorraManager>.Instance.LeftMorra, (int)Singleton<CurMorraManager>.Instance.RightMotta))
                    {
                        // Which left clip plays depends on GetMorraResult over the two stored
                        // fingers and on bAttackType. When GetMorraResult is false, only the
                        // defend stance plays.
                        if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraAttack)
                        {
                            playAttack(leftHeroAnim);
                        }
                        else if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraDefense)
                        {
                            PlayDefenseAnimate(leftHeroAnim, goShieldLeft);
                        }

                    }
                    else
                    {
                        // When GetMorraResult is false and the type is attack, the left hero plays
                        // nothing and stays in Idle.
                        if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraDefense)
                        {
                            PlayDefenseAnimate(leftHeroAnim, goShieldLeft);
                        }
                    }
                    // Random.Range(0f, 2f) > 1f picks the right hero's response with roughly even
                    // odds. Either branch ends in AnimateCompleteEqual.
                    if (UnityEngine.Random.Range(0f, 2f) > 1f)
                    {
                        playAttack(rightHeroAnim);
                        // On the attack branch, the draw marker is timed at 1.3 s rather than
                        // waiting for a completion event.
                        this.Invoke("AnimateCompleteEqual", 1.3f);
                    }
                    else
                    {
                        // On the defend branch, the draw marker waits for the "win" clip to
                        // complete, and its handler unsubscribes itself before finishing.
                        rightHeroAnim.GetComponent<SkeletonAnimation>().loop = false;
                        rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = ("win");
                        goShieldRight.SetActive(true);
                        //播放完后播放Idle动作
                        Action<Spine.AnimationState, int, int> onWin = null;
                        rightHeroAnim.GetComponent<SkeletonAnimation>().state.Complete += onWin = delegate
                        {
                            rightHeroAnim.GetComponent<SkeletonAnimation>().state.Complete -= onWin;
                            AnimateCompleteEqual();
                            rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString();
                        };
                    }
                    break;
                // The right side plays a random attack or defend. The left side decides how the
                // round closes: a defending left hero waits for its clip to complete, while any
                // other type uses a fixed 1.5 s timer.
                case MORRA_RESULT.DogfallThree:
                    //防守攻击特殊情况
                    if (UnityEngine.Random.Range(0f, 2f) > 1f)
                    {
                        playAttack(rightHeroAnim);
                    }
                    else
                    {
                        //接下来执行防御动画 | 然后Idle
                        PlayDefenseAnimate(rightHeroAnim, goShieldRight);
                    }
                    // On the defend branch, the sorting reset and MorraDogfallThreeCallBack both
                    // run only after the left "win" clip completes.
                    if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraDefense)
                    {
                        goShieldLeft.SetActive(true);
                        leftHeroAnim.GetComponent<SkeletonAnimation>().loop = false;
                        leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = ("win");
                        Action<Spine.AnimationState, int, int> onWin = null;
                        leftHeroAnim.GetComponent<SkeletonAnimation>().state.Complete += onWin = delegate
                        {
                            leftHeroAnim.GetComponent<SkeletonAnimation>().state.Complete -= onWin;
                            SetHeroSortingOrderZero(leftHeroAnim);
                            SetHeroSortingOrderZero(rightHeroAnim);
                            leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString();
                            MorraDogfallThreeCallBack();
                        };
                    }
                    else
                    {
                        // The callback is timed, so it runs even if no left animation is started
                        // below.
                        this.Invoke("MorraDogfallThreeCallBack", 1.5f);
                        if (Singleton<CurMorraManager>.Instance.GetMorraResult((int)Singleton<CurMorraManager>.Instance.LeftMorra, (int)Singleton<CurMorraManager>.Instance.RightMotta))
                        {
                            if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraAttack)
                            {
                                playAttack(leftHeroAnim);
                            }

                        }

                    }
                    break;
            }
        }



        /// <summary>
        /// Puts a model back on the MORRA_PK sorting layer at order 0, undoing the order 1 that
        /// PlayOver sets.
        /// </summary>
        private void SetHeroSortingOrderZero(GameObject go)
        {
            go.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName.MORRA_PK.ToString();
            go.GetComponent<MeshRenderer>().sortingOrder = 0;
        }


        /// <summary>
        /// Settles a round in which both heroes fall. Both counters and both scores advance, both
        /// current icons are hidden, and the next request goes out 1.5 s later.
        /// </summary>
        private void MorraDogfallThreeCallBack()
        {
            goRoundEqual.SetActive(true);
            this.Invoke("RoundFinish", 1.5f);

            // For example, from nMyId 0 and nOppositeId 0 both become 1, both labels show "1" and
            // slot 0 is hidden on each side.
            Singleton<CurMorraManager>.Instance.nMyId += 1;
            var result = (int)Singleton<CurMorraManager>.Instance.nMyId;
            labRightFraction.text = result.ToString();
            if (liftHeroIcon[result - 1] != null)
            {
                liftHeroIcon[result - 1].setHide();
                nResult++;
            }

            // Advanced together with nMyId, so a RELAX_FIST_END after this round can find the two
            // counters equal and show the draw tip.
            Singleton<CurMorraManager>.Instance.nOppositeId += 1;
            var result2 = (int)Singleton<CurMorraManager>.Instance.nOppositeId;
            labLeftFraction.text = result2.ToString();
            if (rightHeroIcon[result2 - 1] != null)
                rightHeroIcon[result2 - 1].setHide();
        }


        /// <summary>
        /// Used only on the Dogfall path. It shows the draw marker and re-requests through
        /// RoundDogfallFinish, which leaves the hero indexes unchanged.
        /// </summary>
        private void AnimateCompleteEqual()
        {
            goRoundEqual.SetActive(true);
            this.Invoke("RoundDogfallFinish", 1.5f);
        }


        /// <summary>
        /// 动画播放结束后  发送请求战斗协议。
        /// </summary>
        private void RoundFinish()
        {
            // Hides the death portraits and shields before asking the server for the next round.
            heroPosBaoYiL.SetActive(false);
            heroPosBaoYiR.SetActive(false);
            goShieldLeft.SetActive(false);
            goShieldRight.SetActive(false);
            // Its response comes back through OnResposeFist.
            FistPacket packet = new FistPacket();
            GameMain.Instance.Send(packet);
            Debug.Log("-- silent -- RoundFinish ---- ------- --- 发送请求战斗协议 -----");
        }

        /// <summary>
        /// Same as RoundFinish but leaves the death-portrait positions alone, because no hero died
        /// on the Dogfall path.
        /// </summary>
        private void RoundDogfallFinish()
        {
            goShieldLeft.SetActive(false);
            goShieldRight.SetActive(false);
            FistPacket packet = new FistPacket();
            GameMain.Instance.Send(packet);
            Debug.Log("-- silent -- RoundDogfallFinish -- 发送请求战斗协议 -- ");
        }


        /// <summary>
        /// 每回合刷新数据
        /// </summary>
        private void RestRoundData()
        {
            // Prepares the screen for a new round; it must run before the new portraits and models
            // are created in OnResposeFist.
            nResult = 0;
            for (int i = 0; i < 3; i++)
            {
                //默认雇佣英雄大小
                liftHeroIcon[i].transform.localScale = Vector3.one;
                rightHeroIcon[i].transform.localScale = Vector3.one;
            }
            // PlayOver hid the portrait containers, so they must be on again before the intro.
            goLiHuiL.SetActive(true);
            goLiHuiR.SetActive(true);
            // Without this rewind the second round's PlayForward would start from the finished
            // state and show no movement.
            tweenLeft.ResetToBeginning();
            tweenRight.ResetToBeginning();

            // Removes the previous round's models, then empties the "LiHuiBreak" child of each
            // death position, which must exist for Find to succeed.
            Singleton<CurMorraManager>.Instance.ClearAllChildren(heroPosLeft);
            Singleton<CurMorraManager>.Instance.ClearAllChildren(heroPosRight);
            Transform trans = heroPosBaoYiL.transform.Find("LiHuiBreak");
            Singleton<CurMorraManager>.Instance.ClearAllChildren(trans.gameObject);
            trans = heroPosBaoYiR.transform.Find("LiHuiBreak");
            Singleton<CurMorraManager>.Instance.ClearAllChildren(trans.gameObject);
        }

        /// <summary>
        /// 摩拉克英雄出场动画播放结束调用
        /// </summary>
        public void PlayLiHuiFinish()
        {
            // The coroutine runs on GameMain, so it belongs to that object rather than to this
            // panel.
            GameMain.Instance.StartCoroutine(PlayOver());
        }
        /// <summary>
        /// 播放动画
        /// </summary>
        /// <returns></returns>
        IEnumerator PlayOver()
        {
            // After one second the intro portraits are destroyed and the two models are activated,
            // looping Idle at sorting order 1.
            yield return new WaitForSeconds(1.0f);  //播放时间
            RemoveCurShowUnit(showUnitL);
            RemoveCurShowUnit(showUnitR);
            goLiHuiL.SetActive(false);
            goLiHuiR.SetActive(false);

            leftHero.gameObject.SetActive(true);
            leftHeroAnim.GetComponent<MeshRenderer>().sortingOrder = 1;
            leftHeroAnim.GetComponent<SkeletonAnimation>().loop = true;
            leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString();
            rightHero.gameObject.SetActive(true);
            rightHeroAnim.GetComponent<MeshRenderer>().sortingOrder = 1;
            rightHeroAnim.GetComponent<SkeletonAnimation>().loop = true;
            rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString();

            // Clears whatever was spawned under the first child of each portrait container.
            Singleton<CurMorraManager>.Instance.ClearAllChildren(goLiHuiL.transform.GetChild(0).gameObject);
            Singleton<CurMorraManager>.Instance.ClearAllChildren(goLiHuiR.transform.GetChild(0).gameObject);

            yield return new WaitForSeconds(1.0f);  //播放时间
            // One second later the morra panel reopens so the player can pick. Its result comes
            // back through UpdateMorraResult to OnUpdateMorraResult.
            GameTools.OpenPanelIDManage(PANEL_ID.MainScene_MORRA);

            ShowOrHideHeroPosLeftAndRight(false);
        }

        /// <summary>
        /// 移除当前立绘资源
        /// </summary>
        public void RemoveCurShowUnit(LiHuiShowUnit showUnit)
        {
            // Destroys the portrait object and, for dynamic portraits, its button set. A null unit
            // is skipped.
            if (showUnit != null)
            {
                NGUITools.Destroy(showUnit.liHui);
                if (showUnit.isDynamic)
                {
                    NGUITools.Destroy(showUnit.dynamic_lihui_btns);
                }
                showUnit = null;
            }
        }

        /// <summary>
        /// 加载配置对象的显示模型
        /// </summary>
        /// <param name="info">雇佣方法中加载的cache英雄</param>
        /// <param name="heroPos">将要加载的模型的位置</param>
        /// <returns></returns>
        public GameObject AddHeroModelToPos(PkData info, GameObject heroPos)
        {
            // Instantiates the drag-hero prefab for info.heroID. The name only labels the object
            // as "dbID : heroID :  name".
            GameObject go = GameObject.Instantiate(HeroResUnitPool.Instance.LoadDragHeroRes(info.heroID)) as GameObject;
            go.name = info.dbID + " : " + info.heroID + " :  " + info.heroName;

            // The world scale is read before parenting and then reused as the local scale, so the
            // model keeps the prefab's own scale instead of inheriting the parent's.
            Vector3 proScale = go.transform.lossyScale;

            go.transform.parent = heroPos.transform;
            go.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
            go.transform.localScale = proScale;
            go.transform.localPosition = Vector3.zero;
            // The layer is copied from the scene object named "2DUI", so that object must exist
            // when this runs.
            go.layer = GameObject.Find("2DUI").layer;
            go.SetActive(false);
            // Removes the drag component the prefab carries. Unity destroys it at the end of the
            // frame.
            ReadyFightScene_DragHeroGrid drag = go.GetComponent<ReadyFightScene_DragHeroGrid>();
            Destroy(drag);
            return go;
        }

        /// <summary>
        /// 结算界面按钮
        /// </summary>
        public void OnBtnReturn()
        {
            // Handles both the settlement buttons and the end-of-match tip callbacks.
            goResultWIn.SetActive(false);
            goResultLose.SetActive(false);

            // The result objects are turned off before switching to ENDROUND, which closes this
            // panel.
            Singleton<CurMorraManager>.Instance.SwitchState(CurLevelState.ENDROUND);
        }
    }
}
