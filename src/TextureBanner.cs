/*
 * Drives one banner card in the limited-time build panel for a single OneLimitManu entry: it shows
 * the banner art, item cost labels, build-score progress and a countdown, and turns button clicks
 * into purchase, score-claim or probability requests. The parent TimeLimitMachinePanel calls
 * SetLimitManuData right after instantiating or recycling the banner, and calls SetState to mark
 * the one centred banner as active. Only an active banner runs the per-frame countdown and reacts
 * to clicks. Before each purchase it tells the panel whether a single or ten-pull was sent,
 * because the panel decides which result screen to open from that flag when the response arrives.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System;

public class TextureBanner : MonoBehaviour
{

    internal bool IsEnable()
    {
        return _isEnable;
    }

    /// <summary>
    /// Refreshes the cost labels as well as storing the flag, so a banner that becomes active shows
    /// current item counts.
    /// </summary>
    internal void SetState(bool state)
    {
        _isEnable = state;

        UpdateState();
    }

    /// <summary>
    /// The index points into the server list held by the panel, not into the panel's banner list;
    /// recycled banners get new indices.
    /// </summary>
    internal void SetIndex(int index)
    {
        _index = index;
    }

    internal int GetIndex()
    {
        return _index;
    }

    /// <summary>
    /// Example: curScore 7 and scoreNeed 10 give the label "7/10", an x scale of 0.7 and box sprite
    /// suffix 0. At 12/10 the ratio 1.2 is clamped to a scale of 1 and the suffix becomes 1.
    /// </summary>
    internal void UpdateBulidScore()
    {
        bulidScoreLabel.text = cur_vo.curScore + "/" + cur_vo.scoreNeed;

        // The cast to float comes before the division, so the ratio is fractional rather than
        // integer-truncated.
        float progressValue = (float)cur_vo.curScore / cur_vo.scoreNeed;

        var value = new Vector3(Math.Min(progressValue, 1), 1, 1);
        bulidScoreProgress.localScale = value;

        rewardBoxSprite.sprite2D = FixTool.LoadSprite("UI/Fuli/TimeLimitMachine/Reward_box_" + (progressValue>=1 ? 1 : 0));
    }

    /// <summary>
    /// Awake must already have cached soultip and equiptip. The panel passes isUpdateView false
    /// after purchases and claims, so only the labels refresh and the textures are not reloaded.
    /// </summary>
    internal void SetLimitManuData(OneLimitManu vo, bool isUpdateView)
    {
        cur_vo = vo;
        // The two tips use separate type ranges: 10 and above 20 for one, 11 through 20 for the
        // other, so at most one is shown; other types hide both.
        soultip.SetActive(vo.type == 10 || vo.type > 20);
        equiptip.SetActive(vo.type >= 11 && vo.type <= 20);

        UpdateState();

        if (isUpdateView) InitView();
    }
    #region Private
    /// <summary>
    /// True only for the banner currently centred by the panel; gates both Update and BtnClick.
    /// </summary>
    private bool _isEnable = false;
    private TimeLimitMachinePanel tlmp;
    /// <summary>
    /// Both buttons share the same currency icon. Their labels show "owned/needed", for example
    /// "3/1" and "3/10".
    /// </summary>
    private void UpdateState()
    {
        var cacheItem = Singleton<PackageModel>.Instance.GetItemByItemId(cur_vo.itemID);
        var haveNumber = 0;
        if (cacheItem != null) haveNumber = cacheItem.num;
        var price = GameTools.LoadSpriteByItemID(cur_vo.itemID);
        TransformHelper.FindChild<UI2DSprite>(transform, "Buttons/btnAdvanceBuyOne/onemoney/2D Sprite").sprite2D = price;
        TransformHelper.FindChild<UI2DSprite>(transform, "Buttons/btnAdvanceBuyTen/advanced 2D Sprite").sprite2D = price;
        TransformHelper.FindChild<UILabel>(transform, "Buttons/btnAdvanceBuyOne/onemoney").text = haveNumber + "/" + cur_vo.onePrice;
        TransformHelper.FindChild<UILabel>(transform, "Buttons/btnAdvanceBuyTen/tenmoney").text = haveNumber + "/" + cur_vo.tenPrice;

        // For types 8 and 9 the owned count is replaced by the bare price, since those types are
        // checked against DataPool rather than the package cache when clicked.
        if (cur_vo.type == 8 || cur_vo.type == 9)
        {
            TransformHelper.FindChild<UILabel>(transform, "Buttons/btnAdvanceBuyOne/onemoney").text = cur_vo.onePrice + "";
            TransformHelper.FindChild<UILabel>(transform, "Buttons/btnAdvanceBuyTen/tenmoney").text = cur_vo.tenPrice + "";
        }

    }
    private void InitView()
    {
        // Computed once per view load; Update only subtracts the current server time from it each
        // frame.
        doubleEndTime = GameTools.GetDateTimeFromNeedServerTime((int)cur_vo.endTime);

        string fileName;
        // Example: modelID 3 gives "machineNiang_banner_03" and modelID 12 gives
        // "machineNiang_banner_12", so IDs below 10 are zero-padded to two digits.
        if (cur_vo.modelID == 0) fileName = "generalEquipment_banner";
        else
        {
            if (cur_vo.modelID < 10)
            {
                fileName = "machineNiang_banner_0" + cur_vo.modelID;
            }
            else
            {
                fileName = "machineNiang_banner_" + cur_vo.modelID;
            }
        }
        bgTexture.mainTexture = HotResources.Load<Texture>("Textures/TimeLimitBuild/" + fileName);
        // Resizes the widget to the native size of the newly loaded texture.
        bgTexture.MakePixelPerfect();

        // The numeric suffix 1 or 10 picks the single or ten-pull button sprite within the chosen
        // colour set.
        var buttonPath = "UI/Fuli/TimeLimitMachine/" + (cur_vo.modelID == 0 ? "buildButtonBlue_" : "buildButton_");
        TransformHelper.FindChild<UI2DSprite>(transform, "Buttons/btnAdvanceBuyOne").sprite2D = FixTool.LoadSprite(buttonPath + 1);
        TransformHelper.FindChild<UI2DSprite>(transform, "Buttons/btnAdvanceBuyTen").sprite2D = FixTool.LoadSprite(buttonPath + 10);

        UpdateBulidScore();

        TransformHelper.FindChild<UILabel>(transform, "Buttons/btnBulidScoreReward/Label").text = string.Format(LanguageMgr.Get("BuildRewardTips"), cur_vo.scoreNeed);

    }
    private void UpdateDoubleEndTime()
    {
        var nowTime = GameTools.GetDateTimeFromServerTime();
        var timeSpan = doubleEndTime - nowTime;
        // The day field only appears when at least one full day remains. For example 1 day 2 h 3
        // min 4 s gives "01:02:03:04", and 5 h gives "05:00:00".
        var time = timeSpan.Days > 0 ? string.Format("{0:d2}:{1:d2}:{2:d2}:{3:d2}", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds) : string.Format("{0:d2}:{1:d2}:{2:d2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        endTimeLabel.text = LanguageMgr.Get("TimeLeft") + Environment.NewLine + time;
    }

    /// <summary>
    /// Dispatches on the clicked object's name, which Awake wired to four child buttons. Inactive
    /// banners ignore clicks.
    /// </summary>
    private void BtnClick(GameObject goObj)
    {
        if (cur_vo == null) return;
        if (!_isEnable) return;
        switch (goObj.name)
        {
            case "btnAdvanceBuyOne":
                // Types 8 and 9 compare DataPool's item count against the configured price. Other
                // types compare the package cache's item count against a fixed 1 or 10.
                if (cur_vo.type == 8 || cur_vo.type == 9)
                {
                    if (Singleton<DataPool>.Instance.GetHaveItemCount(cur_vo.itemID) < cur_vo.onePrice)
                    {
                        GameTools.ItemBuyTips(cur_vo.itemID);
                    }
                    else
                    {
                        // Must be called before Send, because the panel reads this flag when the
                        // purchase response comes back.
                        tlmp.SetBuyTen(false);
                        CLimitTimeManuPacket packet = new CLimitTimeManuPacket();
                        packet.data.manuId = cur_vo.type;
                        packet.data.num = 1;
                        GameMain.Instance.Send(packet);
                    }
                }
                else
                {
                    var itemID = cur_vo.itemID;
                    var cacheItem = Singleton<PackageModel>.Instance.GetItemByItemId(itemID);
                    if (cacheItem == null || cacheItem.num < 1)
                    {
                        GameTools.ItemBuyTips(cur_vo.itemID);
                    }
                    else
                    {
                        tlmp.SetBuyTen(false);
                        CLimitTimeManuPacket packet = new CLimitTimeManuPacket();
                        packet.data.manuId = cur_vo.type;
                        packet.data.num = 1;
                        GameMain.Instance.Send(packet);
                    }
                }


                break;
            case "btnAdvanceBuyTen":
                if (cur_vo.type == 8 || cur_vo.type == 9)
                {
                    if (Singleton<DataPool>.Instance.GetHaveItemCount(cur_vo.itemID) < cur_vo.tenPrice)
                    {
                        GameTools.ItemBuyTips(cur_vo.itemID);
                    }
                    else
                    {
                        tlmp.SetBuyTen(true);
                        CLimitTimeManuPacket packet = new CLimitTimeManuPacket();
                        packet.data.manuId = cur_vo.type;
                        packet.data.num = 10;
                        GameMain.Instance.Send(packet);
                    }
                }
                else
                {
                    var itemID = cur_vo.itemID;
                    var cacheItem = Singleton<PackageModel>.Instance.GetItemByItemId(itemID);
                    if (cacheItem == null || cacheItem.num < 10)
                    {
                        GameTools.ItemBuyTips(cur_vo.itemID);
                    }
                    else
                    {
                        tlmp.SetBuyTen(true);
                        CLimitTimeManuPacket packet = new CLimitTimeManuPacket();
                        packet.data.manuId = cur_vo.type;
                        packet.data.num = 10;
                        GameMain.Instance.Send(packet);
                    }
                }
                break;
            case "btnBulidScoreReward":
                // The claim is only sent when the score has reached the threshold; otherwise the
                // reward item's tip is shown instead.
                if (cur_vo.curScore >= cur_vo.scoreNeed)
                {
                    CLimitScoreRewardPacket packet = new CLimitScoreRewardPacket();
                    packet.data.type = cur_vo.type;
                    GameMain.Instance.Send(packet);
                }
                else
                {
                    ShowScoreRewardTips();
                }
                break;
            case "btnQueryProps":
                // The tip panel is parented to the owning panel, not to the banner. Type mapping:
                // 8 gives 0, 9 gives 3, 11 to 20 give 2, and everything else gives 1.
                var command = GameTools.AddChildInitialize(tlmp.gameObject, UI.ProbabilityTipPanel);
                var type = 1;
                if (cur_vo.type == 8) type = 0;
                if (cur_vo.type == 9) type = 3;
                if (cur_vo.type > 10 && cur_vo.type < 21) type = 2;
                command.GetComponent<ProbabilityTipPanel>().Create(type);
                break;
            default:
                break;
        }
    }

    //单抽
    private void SendOneJuan(object obj)
    {
        tlmp.SetBuyTen(false);
        CLimitTimeManuPacket packet = new CLimitTimeManuPacket();
        packet.data.manuId = cur_vo.type;
        packet.data.num = 1;
        GameMain.Instance.Send(packet);
    }

    //十连
    private void SendTenJuan(object obj)
    {
        tlmp.SetBuyTen(true);
        CLimitTimeManuPacket packet = new CLimitTimeManuPacket();
        packet.data.manuId = cur_vo.type;
        packet.data.num = 10;
        GameMain.Instance.Send(packet);
    }
    UITexture bgTexture;
    UILabel endTimeLabel;
    UILabel bulidScoreLabel;
    UI2DSprite rewardBoxSprite;


    Transform bulidScoreProgress;

    DateTime doubleEndTime;
    private int _index;
    private OneLimitManu cur_vo;

    /// <summary>
    /// Caches child references by path and routes all four buttons to BtnClick, which tells them
    /// apart by GameObject name. The panel is found by searching up the parent chain.
    /// </summary>
    private void Awake()
    {
        bgTexture = transform.gameObject.transform.Find("Background").GetComponent<UITexture>();
        endTimeLabel = TransformHelper.FindChild<UILabel>(transform, "ActEndTime/Label");
        bulidScoreLabel = TransformHelper.FindChild<UILabel>(transform, "Buttons/btnBulidScoreReward/Reward_box/Label");
        bulidScoreProgress = TransformHelper.FindChild(transform, "Buttons/btnBulidScoreReward/Progress_bg/progress").transform;
        rewardBoxSprite = TransformHelper.FindChild<UI2DSprite>(transform, "Buttons/btnBulidScoreReward/Reward_box");

        soultip = TransformHelper.FindChild(transform, "soul_tip");
        equiptip = TransformHelper.FindChild(transform, "equip_tip");

        UIEventListener.Get(TransformHelper.FindChild(transform, "Buttons/btnQueryProps")).onClick = BtnClick;
        UIEventListener.Get(TransformHelper.FindChild(transform, "Buttons/btnAdvanceBuyOne")).onClick = BtnClick;
        UIEventListener.Get(TransformHelper.FindChild(transform, "Buttons/btnAdvanceBuyTen")).onClick = BtnClick;
        UIEventListener.Get(TransformHelper.FindChild(transform, "Buttons/btnBulidScoreReward")).onClick = BtnClick;

        tlmp = transform.GetComponentInParent<TimeLimitMachinePanel>();
    }

    private void Update()
    {
        if (_isEnable)
        {
            UpdateDoubleEndTime();
        }
    }


    GameObject soultip;
    GameObject equiptip;


    /// <summary>
    /// Expects scoreReward to have at least one entry. If there are more, an error is logged and
    /// only the first one is shown, with its count passed as the quantity text.
    /// </summary>
    private void ShowScoreRewardTips()
    {
        if (cur_vo.scoreReward.Count > 1) Debug.LogError("累计建造奖励不止1种");
            int id = cur_vo.scoreReward[0].itemId;
            ConfigItemVo configItemVo = Singleton<DataPool>.Instance.getItemVo(id);
            string name = configItemVo.name;
            string suijia = "";
            string star = "";
            string desc = configItemVo.desc;
            String prop = null;
            int pingji = configItemVo.quality;
            Singleton<SceneMgr>.Instance.CreateItemTipPanel(name, star, desc, prop, id, pingji, TipsType.item, suijia, "", cur_vo.scoreReward[0].num+"");
    }

    int costnum;
    #endregion
}
