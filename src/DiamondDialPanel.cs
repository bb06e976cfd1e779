/*
 * Drives a spin-the-wheel reward panel. The server pushes panel data into OnSC_Get, which builds
 * the buttons, score milestones and wheel items, then a frame later overlays milestone labels and
 * claim masks. Spin buttons send a request for 1 or 10 spins, and the reply plays a stepping
 * highlight across the wheel, opening the reward popup when it ends. Milestone masks send a claim
 * whose reply marks that milestone as taken. sc_vo is the shared state: handlers change its score
 * and claim states locally, and FlushScoreStateUI redraws from it.
 */
using com.torlebex.xxjn.proto;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class DiamondDialPanel : MonoBehaviour
{
    /// <summary>
    /// Panel data from OnSC_Get; null until then, which Update and the spin and item handlers check
    /// before touching it.
    /// </summary>
    private SC_DiamondDialInfo sc_vo;
    /// <summary>
    /// Milestone index of the last claim sent; OnScoreRewardGet marks this index claimed, so only
    /// the latest pending claim is tracked.
    /// </summary>
    private int cur_RequestScorePos;
    /// <summary>
    /// Spin count of the last request (1 or 10), added to the local score when the spin reply
    /// arrives.
    /// </summary>
    private int curDialNum;
    private Transform scoreItemParent;
    private Transform dialItems;
    private Transform DialTweenCell;
    private GameObject Btn_TweenStop;
    private UILabel consumItemLabel;
    private UILabel actEndTimeLabel;
    private DateTime endTime;

    private Coroutine DialTweenEffectCoroutine;


    /// <summary>
    /// When true, spins animate faster with fewer laps; loaded from and saved to PlayerPrefs under
    /// "jumpbool".
    /// </summary>
    private bool tweenSpeedUp = false;
    /// <summary>
    /// Set by the stop button; the running animation checks it on each step and jumps to its end.
    /// </summary>
    private bool isBreakTween;
    /// <summary>
    /// Delay in seconds of the final highlight step of each run; earlier steps are shorter by
    /// powers of the growth factor.
    /// </summary>
    private const float endSeped = 0.7f;

    /// <summary>
    /// Runs before OnSC_Get can be called, so listeners are live before any server reply arrives.
    /// </summary>
    private void Awake()
    {
        RegisterReponse();
        consumItemLabel = transform.FindChild<UILabel>("zhuanpang/LeftPanel/ConsumItem/Label_Num");
        actEndTimeLabel = transform.FindChild<UILabel>("zhuanpang/LeftPanel/ActEndTime/Label");
    }

    private void RegisterReponse()
    {
        GameMain.Instance.evt.AddListener(2394, OnDialReward);
        GameMain.Instance.evt.AddListener(2395, OnScoreRewardGet);
        Singleton<RoleModel>.Instance.updateSignal += OnItemCountUpdate;
    }

    /// <summary>
    /// Undoes each subscription made in RegisterReponse; OnDestroy calls it.
    /// </summary>
    public void RealseReponse()
    {
        GameMain.Instance.evt.RemoveListener(2394, OnDialReward);
        GameMain.Instance.evt.RemoveListener(2395, OnScoreRewardGet);
        Singleton<RoleModel>.Instance.updateSignal -= OnItemCountUpdate;
    }

    void Update()
    {
        if(sc_vo != null)
        {
            UpdateEndTime();
        }
    }

    /// <summary>
    /// Formats the time left until endTime against server time: with whole days left, 1 day 2 h 3
    /// min 4 s gives "01:02:03:04", otherwise 2 h 3 min 4 s gives "02:03:04".
    /// </summary>
    private void UpdateEndTime()
    {
        DateTime timeMin = GameTools.GetDateTimeFromServerTime();
        TimeSpan ts = endTime - timeMin;

        string strTime;
        if (ts.Days > 0)
            strTime = string.Format("{0:d2}:{1:d2}:{2:d2}:{3:d2}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
        else
            strTime = string.Format("{0:d2}:{1:d2}:{2:d2}", ts.Hours, ts.Minutes, ts.Seconds);
        actEndTimeLabel.text = LanguageMgr.Get("TimeLeft") + strTime;
    }

    /// <summary>
    /// Entry point: stores the data, converts its end time and builds the UI; the spin and claim
    /// handlers depend on this having run.
    /// </summary>
    public void OnSC_Get(SC_DiamondDialInfo sc_vo)
    {
        this.sc_vo = sc_vo;
        this.endTime = GameTools.GetDateTimeFromNeedServerTime(sc_vo.endTime);
        InitMainUI();
    }
    /// <summary>
    /// Claim reply: parsed as SC_DiamondDial and only its item list is used; the claimed slot comes
    /// from cur_RequestScorePos, not from the reply.
    /// </summary>
    public void OnScoreRewardGet(object vo)
    {
        SC_DiamondDial sc_vo = UnitySingleton<NetworkManager>.Instance.Parse<SC_DiamondDial>(vo);

        ShowRewardUI(sc_vo.itemList);
        this.sc_vo.scoreItemStates[cur_RequestScorePos] = 1;
        FlushScoreStateUI();
    }

    /// <summary>
    /// Spin reply: reward.pos lists the wheel indices to animate, one per spin; the popup waits for
    /// the animation, but the score label updates at once.
    /// </summary>
    public void OnDialReward(object vo)
    {
        SC_DiamondDial reward = UnitySingleton<NetworkManager>.Instance.Parse<SC_DiamondDial>(vo);

        //前端动画
        PlayDialTweenEffect(reward.pos, () => ShowRewardUI(reward.itemList));

        // Local score grows by the spin count, e.g. a ten-spin at score 25 gives 35, which can
        // unlock masks in FlushScoreStateUI.
        this.sc_vo.score += curDialNum;
        FlushScoreStateUI();
    }

    /// <summary>
    /// Copies drops into a new reward for the common popup, clamping negative counts to zero.
    /// </summary>
    private void ShowRewardUI(List<ItemDrop> itemList)
    {
        CommonReward reward = new CommonReward();
        for (int i = 0; i < itemList.Count; i++)
        {
            reward.item.Add(new ItemDrop()
            {
                type = itemList[i].type,
                itemId = itemList[i].itemId,
                num = itemList[i].num < 0 ? 0 : itemList[i].num
            });
        }
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
    }





    /// <summary>
    /// Handlers are cleared before adding, so a second OnSC_Get does not stack duplicate click
    /// delegates.
    /// </summary>
    private void InitMainUI()
    {
        UIButton oneDialBtn = transform.FindChild<UIButton>("zhuanpang/LeftPanel/Btn_One");
        UIButton tenDialBtn = transform.FindChild<UIButton>("zhuanpang/LeftPanel/Btn_Ten");
        UIButton skipBtn = transform.FindChild<UIButton>("zhuanpang/LeftPanel/Btn_Jump");

        oneDialBtn.onClick.Clear();
        tenDialBtn.onClick.Clear();
        skipBtn.onClick.Clear();

        oneDialBtn.onClick.Add(new EventDelegate(OneDialOnClick));
        tenDialBtn.onClick.Add(new EventDelegate(TenDialOnClick));
        // Toggles speed-up, shows its check icon and saves the choice so it persists across
        // sessions.
        skipBtn.onClick.Add(new EventDelegate(() =>
        {
            tweenSpeedUp = !tweenSpeedUp;
            transform.FindChild("zhuanpang/LeftPanel/Btn_Jump/icon").SetActive(tweenSpeedUp);
            PlayerPrefs.SetInt("jumpbool", tweenSpeedUp ? 1 : 0);
        }));

        UIEventListener.Get(transform.FindChild("help")).onClick = (GameObject obj) =>
        {
            GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, UI.DiamondDialRulePanel);
        };

        // Restores the saved speed-up choice; the default 0 means off.
        tweenSpeedUp = PlayerPrefs.GetInt("jumpbool", 0) > 0;
        transform.FindChild("zhuanpang/LeftPanel/Btn_Jump/icon").SetActive(tweenSpeedUp);



        UIEventListener.Get(transform.FindChild("zhuanpang/LeftPanel/ConsumItem/Btn_Add")).onClick =
            (GameObject go) =>
            {
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.UpgradeGiftActivityPanel);
            };

        transform.FindChild<UILabel>("zhuanpang/LeftPanel/Btn_One/Label").text = sc_vo.oneConsume.ToString();
        transform.FindChild<UILabel>("zhuanpang/LeftPanel/Btn_Ten/Label").text = sc_vo.tenConsume.ToString();

        transform.FindChild<UI2DSprite>("zhuanpang/LeftPanel/ConsumItem").sprite2D = GameTools.LoadSpriteByItemID(sc_vo.itemID);
        transform.FindChild<UI2DSprite>("zhuanpang/LeftPanel/Btn_One/icon").sprite2D = GameTools.LoadSpriteByItemID(sc_vo.itemID);
        transform.FindChild<UI2DSprite>("zhuanpang/LeftPanel/Btn_Ten/icon").sprite2D = GameTools.LoadSpriteByItemID(sc_vo.itemID);

        // Shows the owned count of the spin currency; OnItemCountUpdate keeps it current later.
        consumItemLabel.text = Singleton<DataPool>.Instance.GetHaveItemCount(sc_vo.itemID).ToString();
          

        DialTweenCell = transform.FindChild<Transform>("zhuanpang/LeftPanel/DialTweenCell");
        Btn_TweenStop = transform.FindChild("Btn_TweenStop");
        // The stop button is shown only while an animation runs; clicking it sets isBreakTween.
        UIEventListener.Get(Btn_TweenStop).onClick = StopDialTweenOnClick;

        // Milestone rewards fill the right grid; AdjustItemPosUI later treats child i of this grid
        // as milestone i.
        scoreItemParent = transform.FindChild<Transform>("zhuanpang/RightPanel/Grid");
        CommonReward reward = new CommonReward();
        reward.item.AddRange(sc_vo.scoreItems);
        GameTools.ShowItemsScale(scoreItemParent, reward, 1.45f);
        UIGrid scoreGid = scoreItemParent.GetComponent<UIGrid>();
        scoreGid.Reposition();
        scoreGid.repositionNow = true;

        dialItems = transform.FindChild<Transform>("zhuanpang/LeftPanel/DialItems");
        reward = new CommonReward();
        reward.item.AddRange(sc_vo.itemList);
        // ShowItemsScale places the wheel items first; AdjustItemPosUI then moves them onto anchor
        // points.
        GameTools.ShowItemsScale(dialItems, reward, 1.75f);

        // The overlays need the spawned children, so the rest runs in a coroutine a frame later.
        StartCoroutine(AdjustItemPosUI());

    }


    /// <summary>
    /// Waits a frame for the spawned items. For each milestone it clones the hidden ScoreItem
    /// template onto grid child i, sets its threshold label (outlined once reached) and adds a mask
    /// button claiming index i. Wheel items are then moved onto the matching children of the anchor
    /// object, so dialItems needs at least as many children as there are anchors. After another
    /// frame, FlushScoreStateUI can find the Mask and GetFlag children created here.
    /// </summary>
    private IEnumerator AdjustItemPosUI()
    {
        yield return null;
        GameObject scoreItemPrefab = transform.FindChild("zhuanpang/RightPanel/ScoreItem");
        for (int i = 0; i < sc_vo.scoreItems.Count; i++)
        {
            var scoreItem = scoreItemParent.GetChild(i);
            var newScoreItem = GameObject.Instantiate(scoreItemPrefab, scoreItem);
            newScoreItem.SetActive(true);
            newScoreItem.transform.localPosition = Vector3.zero;

            // Copy of i, so each click delegate claims its own index rather than the loop's final
            // value.
            int pos = i;
            var scoreTxt = newScoreItem.FindChild<UILabel>("Label_Score");
            scoreTxt.text = sc_vo.scoreNums[pos].ToString();

            if (sc_vo.score >= sc_vo.scoreNums[pos])
            {
                scoreTxt.effectStyle = UILabel.Effect.Outline;
                scoreTxt.effectColor = new Color(0.7254902f, 0.34509805f, 0.08627451f);              
            }
            else
            {
                scoreTxt.effectStyle = UILabel.Effect.None;
                scoreTxt.effectColor = Color.white;
            }


            UIButton maskBtn = newScoreItem.FindChild<UIButton>("Mask");
            maskBtn.onClick.Clear();
            maskBtn.onClick.Add(new EventDelegate(() => GetScoreRewardOnClick(pos)));
        }

        var dialItemsPos = transform.FindChild<Transform>("zhuanpang/LeftPanel/GameObject");
        for (int i = 0; i < dialItemsPos.childCount; i++)
            dialItems.GetChild(i).position = dialItemsPos.GetChild(i).position;

        yield return null;

        FlushScoreStateUI();
    }

    /// <summary>
    /// Redraws from sc_vo. GetFlag marks claimed milestones (state 1), and the mask, which is the
    /// claim button, shows only when the score is reached and the milestone is unclaimed; e.g.
    /// score 25 against threshold 20 with state 0 shows it.
    /// </summary>
    private void FlushScoreStateUI()
    {
        transform.FindChild<UILabel>("zhuanpang/RightPanel/times/timelabel").text = sc_vo.score.ToString();

        for (int i = 0; i < sc_vo.scoreItemStates.Count; i++)
        {          
            var state = sc_vo.scoreItemStates[i];
            var scoreItem = scoreItemParent.GetChild(i);
            var maskBtnGo = scoreItem.FindChild("Mask");
            scoreItem.FindChild("GetFlag").SetActive(state == 1);
            var num = sc_vo.scoreNums[i];
            maskBtnGo.gameObject.SetActive(sc_vo.score >= num && state == 0);
        }
    }



    /// <summary>
    /// Only one animation runs at a time: a running one is stopped first, and its finish callback,
    /// and so its reward popup, is not invoked.
    /// </summary>
    private void PlayDialTweenEffect(List<int> itemIndexs, Action finish)
    {
        if (DialTweenEffectCoroutine != null)
            StopCoroutine(DialTweenEffectCoroutine);
        DialTweenEffectCoroutine = StartCoroutine(DialTweenEffect(itemIndexs, finish));
    }

    /// <summary>
    /// Steps a highlight around the wheel once per entry in itemIndexs. Each step waits curSpeedT,
    /// which is then multiplied by rub, so steps slow down geometrically and the last step of every
    /// run waits exactly endSeped. Single spins use rub 1.2 and 2 or 3 laps; multi-spins use rub 2
    /// and one lap; speed-up multiplies rub by 5 and keeps one lap.
    /// </summary>
    private IEnumerator DialTweenEffect(List<int> itemIndexs, Action finsish)
    {
        isBreakTween = false;
        DialTweenCell.gameObject.SetActive(true);
        Btn_TweenStop.SetActive(true);

        Debug.LogError(itemIndexs.Count);

        float rub;
        if (itemIndexs.Count == 1)
            rub = 1.2f;
        else
            rub = 2f;

        if (tweenSpeedUp)
            rub *= 5;

        int itemIndex = 0;

        for (int j = 0; j < itemIndexs.Count; j++)
        {
            int turnsNumber = 1;

            if (itemIndexs.Count == 1)
            {
                if (tweenSpeedUp)
                    turnsNumber = 1;
                else
                    turnsNumber = UnityEngine.Random.Range(2, 4);
            }
            else
            {
                turnsNumber = 1;
            }

            itemIndex = itemIndexs[j];

            // Laps plus offset: with 8 items, 2 laps and index 3 this is 19, so 20 positions are
            // visited and the first wait is 0.7 / 1.2^19, about 0.022 s.
            int cellNum = sc_vo.itemList.Count * turnsNumber + itemIndex;

            float curSpeedT = endSeped / Mathf.Pow(rub, cellNum);
            // Every run starts its highlight at wheel item 0; cellIndex wraps at the wheel's child
            // count, so the final step lands on itemIndex when that count equals itemList.Count.
            int cellIndex = 0;

            for (int i = 0; i <= cellNum; i++)
            {
                if (isBreakTween)
                {
                    break;
                }

                DialTweenCell.position = dialItems.GetChild(cellIndex).position;

                cellIndex++;
                cellIndex %= dialItems.childCount;

                yield return new WaitForSeconds(curSpeedT);

                curSpeedT *= rub;

            }

            // Stopping ends all remaining runs, not just the current one.
            if (isBreakTween)
            {
                break;
            }
        }
       
        // Snaps to the index of the run in progress, which is where a stopped animation lands.
        DialTweenCell.position = dialItems.GetChild(itemIndex).position;

        if(tweenSpeedUp)
            yield return new WaitForSeconds(0.5f);
        else
            yield return new WaitForSeconds(1f);

        // Cleanup happens before finish, so the popup opens with the highlight and stop button
        // hidden.
        isBreakTween = false;
        DialTweenEffectCoroutine = null;
        DialTweenCell.gameObject.SetActive(false);
        Btn_TweenStop.SetActive(false);

        if (finsish != null)
            finsish();
    }

    private void StopDialTweenOnClick(GameObject go)
    {
        isBreakTween = true;
    }


    private void OneDialOnClick()
    {
        if (sc_vo == null) return;
        // Checks owned currency against the one-spin price; if the player has too little, a buy
        // tip shows and no request is sent.
        if (Singleton<DataPool>.Instance.GetHaveItemCount(sc_vo.itemID) < sc_vo.oneConsume)
        {
            GameTools.ItemBuyTips(sc_vo.itemID);
            return;
        }

        // Set before sending so OnDialReward adds the matching count.
        curDialNum = 1;
        DiamondDialPacket diamondDialPacket = new DiamondDialPacket(curDialNum);
        GameMain.Instance.Send(diamondDialPacket);
    }

    private void TenDialOnClick()
    {
        if (sc_vo == null) return;
        if (Singleton<DataPool>.Instance.GetHaveItemCount(sc_vo.itemID) < sc_vo.tenConsume)
        {
            GameTools.ItemBuyTips(sc_vo.itemID);
            return;
        }
        curDialNum = 10;
        DiamondDialPacket diamondDialPacket = new DiamondDialPacket(curDialNum);
        GameMain.Instance.Send(diamondDialPacket);
    }


    /// <summary>
    /// Ignores claimed or unreached milestones; otherwise it remembers pos for OnScoreRewardGet and
    /// sends the claim.
    /// </summary>
    private void GetScoreRewardOnClick(int pos)
    {
        var state = sc_vo.scoreItemStates[pos];
        if (state == 1)
            return;

        var num = sc_vo.scoreNums[pos];
        if (sc_vo.score < num)
        {
            Debug.LogError("未到达");
            return;
        }

        cur_RequestScorePos = pos;

        DiamondDialScoreGetPacket diamondDialScoreGetPacket = new DiamondDialScoreGetPacket(pos);
        GameMain.Instance.Send(diamondDialScoreGetPacket);

    }
    //物品数量发生变化
    private void OnItemCountUpdate(RoleModel roleModel)
    {
        // Guards against currency updates that arrive before panel data.
        if (sc_vo == null) return;
        consumItemLabel.text = Singleton<DataPool>.Instance.GetHaveItemCount(sc_vo.itemID).ToString();
    }

    private void OnDestroy()
    {
        RealseReponse();
    }
}
