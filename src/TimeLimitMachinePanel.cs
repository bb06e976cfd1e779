/*
 * Shows the limited-time build screen: at Start it registers network listeners and requests the
 * event list, and the list response builds one page dot per entry plus up to five TextureBanner
 * cards. The arrow buttons move cur_Page_index, tween the banners sideways and recycle a far-off
 * banner to the opposite end. This lets five instances page through a longer list. Purchase and
 * score-claim responses open result or reward panels, adjust cur_vo.curScore locally and refresh
 * the centred banner. The banner sets buyTen before sending a purchase, and listeners are removed
 * in OnDestroy.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

public class TimeLimitMachinePanel : MonoBehaviour
{
    /// <summary>
    /// Last parsed event list; it stays null until the first response, and the arrow handlers check
    /// for that.
    /// </summary>
    private SC_LimitManu sc_vo = null;
    /// <summary>
    /// Position in sc_vo.list of the centred entry; this also selects the active page dot.
    /// </summary>
    private int cur_Page_index = 0;
    private OneLimitManu cur_vo;
    /// <summary>
    /// True while a banner tween runs; arrow clicks are ignored until OnBannerTweenFinish clears
    /// it.
    /// </summary>
    private bool playAction = false;
    bool buyTen = false;
    GameObject mainGo;
    GameObject bottom;
    GameObject actSoulRoot;
    UILabel actSoulLabel;
    UI2DSprite actSoulIcon;
    GameObject purchasePanelGo;
    private Transform bannerParent;
    private TimeWarch warch;
    private UILabel label_residue;
    private UILabel endTime;
    /// <summary>
    /// Set from the full list size, then capped at 5 once banners are built, so afterwards it
    /// equals the number of banner instances.
    /// </summary>
    private int listCount;
    /// <summary>
    /// Banner transforms kept in left-to-right order; arrangeBannerList relies on this when it
    /// picks the end to recycle.
    /// </summary>
    private ArrayList bannerList;
    private GameObject pagesNode;
    private GameObject[] pages;
    private Vector3 bannerCenterPos = new Vector3(0, 0, 0);
    private BoxCollider leftbox;
    private BoxCollider rightbox;
    /// <summary>
    /// The banner whose TextureBanner receives data refreshes after purchases and claims.
    /// </summary>
    private Transform curPageBanner;
    private bool isRight;
    private void Awake()
    {
        bannerList = new ArrayList();
        leftbox = TransformHelper.FindChild(transform, "Texture/Left_Arrow").GetComponent<BoxCollider>();
        rightbox = TransformHelper.FindChild(transform, "Texture/Right_Arrow").GetComponent<BoxCollider>();
        leftbox.enabled = true;
        rightbox.enabled = true;
    }

    // Use this for initialization
    void Start()
    {
        mainGo = TransformHelper.FindChild(transform, "Main");
        bottom = TransformHelper.FindChild(transform, "Main/Bottom");
        actSoulRoot = TransformHelper.FindChild(transform, "Right_Anchor/advanced/SoulRateRoot");
        actSoulLabel = TransformHelper.FindChild<UILabel>(actSoulRoot.transform, "discountText/girlName");
        actSoulIcon = TransformHelper.FindChild<UI2DSprite>(actSoulRoot.transform, "tuzhi_item/item/icon_property");

        warch = TransformHelper.FindChild<TimeWarch>(transform, "Right_Anchor/advanced/residue");
        label_residue = TransformHelper.FindChild<UILabel>(transform, "Right_Anchor/advanced/time");
        endTime = TransformHelper.FindChild<UILabel>(transform, "Texture/ActEndTime/Label");

        UIPanel scrollView = TransformHelper.FindChild<UIPanel>(transform, "Main/Texture/Scroll View");
        bannerParent = scrollView.transform;

        UIEventListener.Get(TransformHelper.FindChild(transform, "Texture/Right_Arrow")).onClick = BtnClick;
        UIEventListener.Get(TransformHelper.FindChild(transform, "Texture/Left_Arrow")).onClick = BtnClick;

        UIEventListener.Get(TransformHelper.FindChild(transform, "BG/fanghui/fanhuiB")).onClick = BtnClick;

        // Listeners are registered before the request is sent, so the response cannot arrive
        // unhandled.
        RegisterReponse();

        playAction = false;

        DefualtUI();
        GetLimitTimeManuPacket packet = new GetLimitTimeManuPacket();
        GameMain.Instance.Send(packet);

    }

    private void DefualtUI()
    {
        actSoulRoot.SetActive(false);
        label_residue.text = "";


    }

    private void RegisterReponse()
    {
        GameMain.Instance.evt.AddListener((int)ResCode.RES_GetLimitTimeManu, onGetLimitManu);
        GameMain.Instance.evt.AddListener((int)ResCode.RES_LimitTimeManu, onLimitManu);
        GameMain.Instance.evt.AddListener((int)ResCode.RES_GetLimitScoreReward, onGetLimitScoreReward);
    }
    public void RealseReponse()
    {
        GameMain.Instance.evt.RemoveListener((int)ResCode.RES_GetLimitTimeManu, onGetLimitManu);
        GameMain.Instance.evt.RemoveListener((int)ResCode.RES_LimitTimeManu, onLimitManu);
        GameMain.Instance.evt.RemoveListener((int)ResCode.RES_GetLimitScoreReward, onGetLimitScoreReward);
    }


    /// <summary>
    /// Copies the dropped items into a CommonReward for display. It then subtracts one threshold
    /// from the local score, so 13 with scoreNeed 10 leaves 3, and refreshes the banner without
    /// reloading its textures.
    /// </summary>
    private void onGetLimitScoreReward(object vo)
    {
        if (cur_vo == null) return;
        if (mainGo == null) return;
        ManuResponse manuResponse = UnitySingleton<NetworkManager>.Instance.Parse<com.torlebex.xxjn.proto.ManuResponse>(vo);


        CommonReward rewardMsg = new CommonReward();
        foreach (ItemDrop itemDrop in manuResponse.drop)
        {
            rewardMsg.item.Add(new ItemDrop { type = itemDrop.type, itemId = itemDrop.itemId, num = itemDrop.num });
        }
        Singleton<SceneMgr>.Instance.CreateCommandPanel(rewardMsg, null);


        cur_vo.curScore -= cur_vo.scoreNeed;
        var banner = curPageBanner.GetComponent<TextureBanner>();
        banner.SetLimitManuData(cur_vo, false);
        banner.UpdateBulidScore();

    }
    /// <summary>
    /// Hides the main view and shows a result panel chosen by the buyTen flag. The result panel's
    /// close action destroys it and re-shows the main view. The local score rises by 1 or 10 to
    /// match the pull count.
    /// </summary>
    private void onLimitManu(object vo)
    {
        if (cur_vo == null) return;
        if (mainGo == null) return;

        ManuResponse manuResponse = UnitySingleton<NetworkManager>.Instance.Parse<com.torlebex.xxjn.proto.ManuResponse>(vo);
        //界面隐藏
        mainGo.SetActive(false);
        //打开限时抽奖界面
        if (buyTen == false)
        {
            // An existing result panel is reused until its close action destroys it and clears the
            // way for a new one.
            if (purchasePanelGo == null)
            {
                purchasePanelGo = GameTools.AddChildInitialize(gameObject, UI.systemPanelPath + "/" + UI.MainScene_PurChaseOne);
                purchasePanelGo.GetComponent<PurchaseOnePanel>().closeAction = delegate
                {
                    Destroy(purchasePanelGo);
                    mainGo.SetActive(true);
                };
            }
            purchasePanelGo.GetComponent<PurchaseOnePanel>().Create(manuResponse.drop, cur_vo.type, 1, cur_vo);

            cur_vo.curScore += 1;
        }
        else
        {
            if (purchasePanelGo == null)
            {
                purchasePanelGo = GameTools.AddChildInitialize(gameObject, UI.systemPanelPath + "/" + UI.MainScene_PurChaseTen);
                purchasePanelGo.GetComponent<PurchaseTenPanel>().closeAction = delegate
                {
                    Destroy(purchasePanelGo);
                    mainGo.SetActive(true);
                };
            }
            purchasePanelGo.GetComponent<PurchaseTenPanel>().Create(manuResponse.drop, cur_vo.type, 10, cur_vo.tenPrice, cur_vo);
            cur_vo.curScore += 10;
        }

        var banner = curPageBanner.GetComponent<TextureBanner>();
        banner.SetLimitManuData(cur_vo, false);
        banner.UpdateBulidScore();
    }

    /// <summary>
    /// Runs on the list response. If Start has not cached mainGo yet, the data is stored but
    /// nothing is built.
    /// </summary>
    public void onGetLimitManu(object vo)
    {
        sc_vo = UnitySingleton<NetworkManager>.Instance.Parse<SC_LimitManu>(vo);

        if (mainGo == null) return;
        mainGo.SetActive(true);

        listCount = sc_vo.list.Count;

        GameObject icon = HotResources.Load<GameObject>("UI/Jianzao/PageNum");
        pagesNode = new GameObject();
        pagesNode.transform.name = "pagesNode";

        //页码        
        pagesNode.transform.parent = bottom.transform;
        pagesNode.transform.localScale = new Vector3(1, 1, 1);
        pagesNode.transform.localPosition = Vector3.zero;

        pages = new GameObject[listCount];
        // Dots are spaced one icon width apart and centred on zero. For example, width 20 with 4
        // entries gives a total of 80 and x positions -40, -20, 0, 20; integer division applies.
        int totalWidth = icon.GetComponent<UIWidget>().width * listCount;
        for (int i = 0; i < listCount; i++)
        {
            pages[i] = Instantiate(icon, pagesNode.transform);
            pages[i].transform.localPosition = new Vector3(totalWidth / listCount * i + -(totalWidth / 2), 0, 0);
        }

        // Only five banners are created even when the list is longer; arrangeBannerList reuses
        // them while paging.
        listCount = listCount > 5 ? 5 : listCount;
        //banner
        GameObject bannerPrefab = HotResources.Load<GameObject>("UI/Jianzao/Texture_Banner");
        for (int i = 0; i < listCount; i++)
        {
            Transform banner = Instantiate(bannerPrefab, bannerParent).transform;

            bannerList.Add(banner);

            // Banners start at x 0 and are spaced at background width plus 50, so the first banner
            // starts centred.
            float pos = i * (banner.Find("Background").GetComponent<UIWidget>().width + 50f);
            banner.localPosition = new Vector3(pos, 0, 0);

            var textureBanner = banner.GetComponent<TextureBanner>();
            textureBanner.SetIndex(i);
            // The same rewrite is applied in arrangeBannerList, so a banner shows the same item
            // whether it was built here or recycled.
            if (sc_vo.list[i].itemID == 3) sc_vo.list[i].itemID = 24403;
            textureBanner.SetLimitManuData(sc_vo.list[i], true);
        }
        pages[cur_Page_index].transform.Find("Sprite").gameObject.SetActive(true);
        getBannerByIndex(cur_Page_index).GetComponent<TextureBanner>().SetState(true);


        SetPageUI(cur_Page_index);
        FlusnBannerArrow();
    }


    /// <summary>
    /// Indices past the end of the list are ignored. cur_vo is switched to the selected entry, and
    /// curPageBanner is only set here on the very first call; after that PlayBannerTween keeps it
    /// up to date.
    /// </summary>
    public void SetPageUI(int pageIndex)
    {
        if (!(sc_vo.list.Count > pageIndex))
        {
            return;
        }

        OneLimitManu vo = sc_vo.list[pageIndex];
        actSoulRoot.SetActive(false);
        if (cur_vo == null)
        {
            curPageBanner = bannerList[0] as Transform;
        }
        cur_vo = vo;

        TransformHelper.FindChild<UILabel>(transform, "Texture/Label_ActDes").text = vo.des;
        TransformHelper.FindChild<UILabel>(transform, "Right_Anchor/advanced/advancedlabel").text = "[b]" + vo.name;



        //冷却时间
        int nowTime = Singleton<DataPool>.Instance.GetServerTime();
        // Before the free time, the watch counts down the remaining difference and writes the free
        // label when done. After it, the label is set immediately. A freeTime of 0 or less leaves
        // the label unchanged.
        if (nowTime < vo.freeTime)
        {

            Action del = delegate ()
            {
                label_residue.text = "Free for single purchase";
            };

            string doubleResidue = "";
            string normalResidue = "";
            warch.SetIntervalTime(vo.freeTime - nowTime, del, doubleResidue, normalResidue, false, false);
        }
        else if (vo.freeTime > 0)
            label_residue.text = "Free for single purchase";

        DateTime startDate = Tool.GetTime(sc_vo.startTime);
        DateTime endDate = Tool.GetTime(sc_vo.endTime);
        // Date parts are unpadded and time parts are padded to two digits, with the start and end
        // joined by a dash.
        string endStr = string.Format("{0}/{1}/{2} {3:d2}:{4:d2}:{5:d2}—{6}/{7}/{8} {9:d2}:{10:d2}:{11:d2}",startDate.Year,startDate.Month,startDate.Day,startDate.Hour,startDate.Minute,startDate.Second,
            endDate.Year, endDate.Month, endDate.Day, endDate.Hour, endDate.Minute, endDate.Second);
        TransformHelper.FindChild<UILabel>(transform, "Texture/Label_ActTime").text = endStr;
    }

    //显示动画
    private void PlayBannerTween(bool isRight)
    {
        // Stored on the field because arrangeBannerList reads the direction from it.
        this.isRight = isRight;
        arrangeBannerList();

        foreach (Transform banner in bannerList)
        {
            TextureBanner comp = banner.GetComponent<TextureBanner>();
            int index = comp.GetIndex();
            if (index == cur_Page_index)
            {
                curPageBanner = banner.transform;
                Vector3 bannerPos = banner.transform.localPosition;
                Vector3 targetPos = new Vector3(0, 0, 0);
                // Only the tween of the newly current banner has a finish callback, so
                // OnBannerTweenFinish runs once per page turn.
                EnumCoroutine.Instance.ToMove(bannerPos, targetPos, 0.8f, 0, (Vector3 pos) => banner.transform.localPosition = pos, OnBannerTweenFinish);
            }
            else
            {

                Vector3 srcBannerPos = banner.transform.localPosition;
                var width = banner.transform.Find("Background").GetComponent<UIWidget>().width;
                // Moving right shifts every other banner left by one background width, and moving
                // left shifts them right.
                Vector3 distance = new Vector3((isRight ? -width : width), 0, 0);
                Vector3 tarBannerPos = srcBannerPos + distance;
                EnumCoroutine.Instance.ToMove(srcBannerPos, tarBannerPos, 0.8f, 0, (Vector3 pos) => banner.transform.localPosition = pos, null);
            }
        }
        playAction = true;
    }

    /// <summary>
    /// Snaps the centre banner exactly to the origin after the tween, refreshes the page text,
    /// activates the banner and re-enables both arrow colliders.
    /// </summary>
    private void OnBannerTweenFinish()
    {
        curPageBanner.localPosition = bannerCenterPos;
        SetPageUI(cur_Page_index);
        playAction = false;
        getBannerByIndex(cur_Page_index).GetComponent<TextureBanner>().SetState(true);
        leftbox.enabled = true;
        rightbox.enabled = true;
    }

    private Transform getBannerByIndex(int index)
    {
        foreach (Transform banner in bannerList)
        {
            if (banner.GetComponent<TextureBanner>().GetIndex() == index)
            {
                return banner;
            }
        }

        // Returns null when no banner currently holds that index.
        return null;
    }

    /// <summary>
    /// Recycles the trailing banner when it lies more than 2000 units off-screen on the side being
    /// left. For example, moving right with the leftmost banner at x -2400 and the rightmost at 200
    /// holding index 4 moves the leftmost banner to 200 plus width plus 50 and gives it index 5. It
    /// is then moved to the end of the list so the left-to-right order is kept.
    /// </summary>
    private void arrangeBannerList()
    {
        Transform last = bannerList[isRight ? 0 : listCount-1] as Transform;

        float width = last.localPosition.x;

        if (isRight ? width < -2000 : width > 2000)
        {
            Transform firstOrLast = bannerList[isRight ? listCount - 1 : 0] as Transform;
            int nextIndex = firstOrLast.GetComponent<TextureBanner>().GetIndex() + (isRight ? 1 : -1);
            // Stops at either end of the server list, so no banner gets an out-of-range index.
            if (nextIndex > sc_vo.list.Count - 1 || nextIndex < 0) return;
            int nexWidth = firstOrLast.Find("Background").GetComponent<UIWidget>().width + 50;
            last.localPosition = new Vector3(firstOrLast.localPosition.x + (isRight ? nexWidth : -nexWidth), 0, 0);
            bannerList.Remove(isRight ? bannerList[0] : bannerList[listCount-1]);

            if (isRight) bannerList.Add(last); else bannerList.Insert(0, last);

            var textureBanner = last.GetComponent<TextureBanner>();
            textureBanner.SetIndex(nextIndex);
            if (sc_vo.list[nextIndex].itemID == 3) sc_vo.list[nextIndex].itemID = 24403; 
            textureBanner.SetLimitManuData(sc_vo.list[nextIndex], true);
        }
    }

    private void FlusnBannerArrow()
    {
        // The right arrow shows unless the last entry is current, and the left arrow shows unless
        // the first is.
        TransformHelper.FindChild(transform, "Texture/Right_Arrow").SetActive(cur_Page_index < sc_vo.list.Count - 1);
        TransformHelper.FindChild(transform, "Texture/Left_Arrow").SetActive(cur_Page_index > 0);
    }

    /// <summary>
    /// Deactivates the old banner and swaps the highlighted dot. The new banner is only activated
    /// when its tween finishes.
    /// </summary>
    private void OnClickArrow(bool isRight)
    {
        getBannerByIndex(cur_Page_index).GetComponent<TextureBanner>().SetState(false);

        pages[cur_Page_index].transform.Find("Sprite").gameObject.SetActive(false);

        if (isRight) cur_Page_index++; else cur_Page_index--;

        pages[cur_Page_index].transform.Find("Sprite").gameObject.SetActive(true);

    }
    /// <summary>
    /// 按钮点击
    /// </summary>
    /// <param name="goObj"></param>
    private void BtnClick(GameObject goObj)
    {

        switch (goObj.name)
        {
            case "Right_Arrow":
                // Both arrows are ignored until the list has arrived and while a tween is running.
                // Their colliders stay disabled until OnBannerTweenFinish.
                if (sc_vo == null) return;
                if (playAction) return;
                if (cur_Page_index < sc_vo.list.Count - 1)
                {
                    leftbox.enabled = false;
                    rightbox.enabled = false;
                    OnClickArrow(true);
                    FlusnBannerArrow();
                    PlayBannerTween(true);
                }
                break;
            case "Left_Arrow":
                if (sc_vo == null) return;
                if (playAction) return;
                if (cur_Page_index > 0)
                {
                    leftbox.enabled = false;
                    rightbox.enabled = false;
                    OnClickArrow(false);
                    FlusnBannerArrow();
                    PlayBannerTween(false);
                }
                break;
            case "fanhuiB":
                GameTools.ClosePanelIDManage(PANEL_ID.TimeLimitMachinePanel);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Set by TextureBanner just before it sends a purchase packet; onLimitManu reads it to choose
    /// the single or ten-pull result panel.
    /// </summary>
    public void SetBuyTen(bool isBuyTen)
    {
        buyTen = isBuyTen;
    }

    private void OnDestroy()
    {
        // Removing the listeners stops the event hub from calling back into this destroyed panel.
        RealseReponse();
    }

}
