/*
 * Drives the treatment screen for one hero and one chapter, chosen through
 * DataPool.medicalManager.selectChapter before the panel starts. SetStarData turns the hero's
 * total rate into chapter, star and leftover rate and picks the current star's question. ShowUI
 * then shows one of three views: a finished state with a replay button, a story dialogue followed
 * by two answers, or the cost-item buttons. Clicking an answer or an affordable item sends a
 * request, and events 2601 and 2602 call UpdateUI, which re-reads progress, animates the bar and
 * floats a gain label. curCostItem carries the clicked item's gain from the click to that
 * animation.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using System.Linq;
using DG.Tweening;
using Core;

public class MedicalPanel : MonoBehaviour {

    /// <summary>
    /// 使用的字体
    /// </summary>
	private Font font;

    /// <summary>
    /// 左边道具位置槽
    /// </summary>
    private GameObject m_leftItemPos;
    /// <summary>
    /// 右边道具位置槽
    /// </summary>
    private GameObject m_rightItemPos;

    /// <summary>
    /// 中间选项区
    /// </summary>
    private GameObject m_middleArea;

    /// <summary>
    /// 底部故事区
    /// </summary>
    private GameObject m_bottomArea;

    /// <summary>
    /// 武将位置
    /// </summary>
    private GameObject m_heroPos;
    /// <summary>
    /// 武将进度爱心区
    /// </summary>
    private GameObject m_heartParent;

    /// <summary>
    /// 顶部栏
    /// </summary>
    private GameObject m_top;

    /// <summary>
    /// 底部栏
    /// </summary>
    private GameObject m_bottomBg;
    /// <summary>
    /// 对话框区域
    /// </summary>
    private GameObject m_talkBg;

    /// <summary>
    /// 消费物品按钮性
    /// </summary>
    private List<GameObject> m_itemObList;

    /// <summary>
    /// 武将头像
    /// </summary>
    private UI2DSprite m_touxiang;
    /// <summary>
    /// 武将名称
    /// </summary>
    private UILabel m_heroNameTxt;
    /// <summary>
    /// 武将内容
    /// </summary>
    private UILabel m_decsTxt;
    /// <summary>
    /// 武将档次
    /// </summary>
    private UILabel m_rateTxt;
    /// <summary>
    /// 档次标题
    /// </summary>
    private UILabel m_rateLabel;
    /// <summary>
    /// 武将背景
    /// </summary>
    private UITexture m_bg;
    /// <summary>
    /// 进度条
    /// </summary>
    private UISprite m_sliderSp;

    /// <summary>
    /// 回顾按钮
    /// </summary>
    private UIButton m_replayBtn;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    private UIButton m_closeBtn;

    private SelectChapter selectChapter;
    /// <summary>
    /// Stars completed in the current chapter, capped at 2; used as the index into the chapter's
    /// '|' and '#' separated config lists.
    /// </summary>
    private int maxStar = 0;
    /// <summary>
    /// 是否显示年度增加的过程
    /// </summary>
    private bool showLerp = false;
    /// <summary>
    /// Seconds elapsed in the current one-second bar animation, advanced by Update.
    /// </summary>
    private float lerpMark = 0f;
    private float startRate = 0f;
    private float endRate = 0f;
    private float maxRate = 0f;

    /// <summary>
    /// Index of the story line being shown; advanced by clicks on the talk background.
    /// </summary>
    private int storyMark = 0;
    private Vector3 starData;

    /// <summary>
    /// Record of the selected hero; its rate and timetype decide which view ShowUI builds.
    /// </summary>
    private OneMedicalInfo medicalInfo;
    private CfgMedicalQuestionVo questionCfg;
    private List<CfgMedicalStoryVo> storyList;

    private DG.Tweening.Tween sliderTween;

    #region 初始化相关

    private void Awake()
    {
        font = HotResources.Load("Font/zaoziheiti") as Font;

        m_bg = TransformHelper.FindChild<UITexture>(transform, "Texture");

        m_touxiang = TransformHelper.FindChild<UI2DSprite>(transform, "touxiang");
        m_leftItemPos = TransformHelper.FindChild(transform, "Left/itemPos");
        m_rightItemPos = TransformHelper.FindChild(transform, "Right/itemPos");

        m_middleArea = TransformHelper.FindChild(transform, "Middle");
        m_bottomArea = TransformHelper.FindChild(transform, "Bottom");

        m_heroPos = TransformHelper.FindChild(transform, "LiHui");
        m_heroPos.transform.localPosition = new Vector3(m_heroPos.transform.localPosition.x, 0, 0);
        m_talkBg = TransformHelper.FindChild(transform, "TalkBg");

        m_top = TransformHelper.FindChild(transform, "top");
        m_heartParent = TransformHelper.FindChild(m_top.transform, "HeartParent");
        m_sliderSp = TransformHelper.FindChild<UISprite>(m_top.transform, "Slider");
        m_rateLabel = TransformHelper.FindChild<UILabel>(m_top.transform, "rateLabel");

        m_heroNameTxt = TransformHelper.FindChild<UILabel>(transform, "NameTxt");
        m_decsTxt = TransformHelper.FindChild<UILabel>(transform, "DecsTxt");

        m_closeBtn = TransformHelper.FindChild<UIButton>(transform, "fanghuiB");
        m_replayBtn = TransformHelper.FindChild<UIButton>(transform, "replay");

        // Clearing onClick before adding BtnClick leaves a single BtnClick handler on each button.
        UIEventListener.Get(m_closeBtn.gameObject).onClick = null;
        UIEventListener.Get(m_closeBtn.gameObject).onClick += BtnClick;

        UIEventListener.Get(m_replayBtn.gameObject).onClick = null;
        UIEventListener.Get(m_replayBtn.gameObject).onClick += BtnClick;

        // The item slots must exist before any event reaches UpdateUI, because HideItemObjs and
        // FreshItem iterate them.
        AddItemObjs();
        OnAddListener();
    }


    private void OnDestroy()
    {
        // Removes the same handlers OnAddListener added, so these events no longer reach a
        // destroyed panel.
        OnRemoveListener();
    }

    void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(2601, UpdateUI);
        GameMain.Instance.evt.AddListener(2602, UpdateUI);
    }

    void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2601, UpdateUI);
        GameMain.Instance.evt.RemoveListener(2602, UpdateUI);
    }
#endregion

    private void Start()
    {
        // selectChapter must be set on the manager before the panel starts. SetStarData has to run
        // before the Show methods, which read starData, maxStar and questionCfg.
        selectChapter = DataPool.medicalManager.selectChapter;
        medicalInfo = DataPool.medicalManager.GetSoulMedicalData(selectChapter.souldId);
        SetStarData();
        ShowUI();
        ShowTop();
        ShowLihui();
        //播放对话框动画
        PlayPlotAnimation();
    }

    private void SetStarData()
    {
        starData = DataPool.medicalManager.GetProgressData(selectChapter.souldId, medicalInfo.rate);

        var questionArr = selectChapter.config.questionId.Split('|');
        // A third completed star still selects index 2. For example, a star count of 3 reads the
        // third question id.
        maxStar = (int)Mathf.Min(starData.y, 2f);
        int questionId = int.Parse(questionArr[maxStar]);
        questionCfg = DataPool.medicalManager.GetMedicalQuestionCfg(questionId);
    }

    #region 界面更新相关
    /// <summary>
    /// 界面更新
    /// </summary>
    /// <param name="obj">Object.</param>
    private void UpdateUI(object obj)
    {
        if (this.gameObject == null)
        {
            Debug.LogError("this.gameObject is null");
            return;
        }
        SetStarData();
        ShowUI();
        // ShowTopSliderAdd must read curCostItem before ShowRateAdd resets it to zero; in the
        // other order the bar would jump straight to the new value instead of animating.
        ShowTopSliderAdd();
        HeroPlayAnimation();
        ShowRateAdd();
        PlayPlotAnimation();

    }

    private void HeroPlayAnimation()
    {
        GameObject animationObj = TransformHelper.FindChild(m_heroPos.transform, medicalInfo.soulId + "_btns(Clone)");
        if (animationObj != null)
        {
            if (animationObj.transform.childCount > 0)
            {
                // Random.Range with int bounds excludes the upper bound, so any child index can be
                // picked. The picked child's name is broadcast as the animation to trigger.
                int randIndex = Random.Range(0, animationObj.transform.childCount);
                string animationName = animationObj.transform.GetChild(randIndex).name;
                Messenger.Broadcast_1<string>(NotiConst.uiLogic_trigger_JiNiangAnimtion_Signal.ToString(), animationName);
            }
        }
    }

    /// <summary>
    /// 展示界面
    /// </summary>
    private void ShowUI()
    {
        // The chapter counts as finished when progress has moved past this panel's chapter or
        // reached chapter 4 star 3. A record with timetype 2 gets the same read-only view.
        bool isFinishMedical = (selectChapter.config.chapter < starData.x ||
                                (starData.x == 4 && starData.y == 3));//是否完成治疗
        if ( isFinishMedical || medicalInfo.timetype == 2)//已经过去的话，也是这样的状态
        {
            //选择项相关
            HideItemObjs();
            m_middleArea.SetActive(false);
            m_bottomArea.SetActive(false);
            m_top.SetActive(false);

            m_talkBg.SetActive(false);
            m_replayBtn.gameObject.SetActive(true);
        }
        else
        {
            m_replayBtn.gameObject.SetActive(false);
            // A leftover rate of zero means a new star has just started, so its story and question
            // come before items; otherwise items are offered.
            if (starData.z == 0)//需要显示剧情
            {
                // Stories are keyed by the chapter's story_id and the 1-based star. For example,
                // story_id 12 with maxStar 1 gives "12_2".
                string storyId = selectChapter.config.story_id + "_" + (maxStar + 1);
                storyList = StaticDataPool.configMedicalStoryPool.GetHeroStoryList(storyId);
                //选择项相关
                m_middleArea.SetActive(false);
                m_bottomArea.SetActive(true);
                m_top.SetActive(true);

                HideItemObjs();
                if (storyList == null || storyList.Count == 0)
                {
                    ShowAnswerItems();
                }
                else {
                    UIEventListener.Get(m_talkBg).onClick = null;
                    // The handler is replaced rather than added, so each click advances exactly
                    // one line.
                    UIEventListener.Get(m_talkBg).onClick = (obj) =>
                    {
                        storyMark++;
                        ShowStory();
                    };
                    ShowStory();
                }
            }
            else//选择项相关展示
            {
                m_middleArea.SetActive(false);
                m_bottomArea.SetActive(false);
                m_top.SetActive(true);

                m_talkBg.SetActive(false);

                FreshItem();
            }
        }

    }

    /// <summary>
    /// 显示顶部区域
    /// </summary>
    void ShowTop()
    {
        var rateArr = selectChapter.config.maxRate.Split('|');
        var curMaxRate = int.Parse(rateArr[maxStar]);

        //档次展示
        m_sliderSp.fillAmount = starData.z / (float)curMaxRate;
        m_rateLabel.text = starData.z + "/" + curMaxRate;

        //星级展示
        for (int i = 0; i < m_heartParent.transform.childCount; i++)
        {
            // Heart i shows when more than i stars are done, so maxStar 2 lights the first two
            // hearts.
            m_heartParent.transform.GetChild(i).gameObject.SetActive(maxStar > i);
        }
    }

    /// <summary>
    /// 顶部显示字数的改变
    /// </summary>
    void ShowTopSliderAdd()
    {
        // The bar is set directly instead of animated when no item is pending, or when the gain
        // reaches back to or past the start of the current star.
        if (DataPool.medicalManager.curCostItem == Vector2.zero || starData.z- DataPool.medicalManager.curCostItem.y <= 0)
        {
            showLerp = false;
            lerpMark = 0;
            ShowTop();
            return;
        }

        var rateArr = selectChapter.config.maxRate.Split('|');

        // For example, a leftover of 25 after a gain of 10 animates from 15 to 25.
        startRate = starData.z - DataPool.medicalManager.curCostItem.y;
        endRate = starData.z;
        maxRate = int.Parse(rateArr[maxStar]);

        lerpMark = 0f;
        showLerp = true;
    }
    private void Update()
    {
        if (showLerp)
        {
            lerpMark += Time.deltaTime;
            // Mathf.Lerp clamps t to 1, so the last frame lands exactly on endRate; the label
            // truncates the value to int.
            float curFloat = Mathf.Lerp(startRate, endRate, lerpMark / 1);

            m_sliderSp.fillAmount = curFloat / maxRate;
            m_rateLabel.text = (int)curFloat + "/" + maxRate;

            if (lerpMark >= 1f)
            {
                showLerp = false;
                lerpMark = 0;
            }
   
        }
    }

    /// <summary>
    /// 展示对话框
    /// </summary>
    private void ShowStory()
    {
        if (storyList == null)
            return;
        m_talkBg.gameObject.SetActive(true);
        // storyMark walks the list one line per click. Once it passes the end, the dialogue resets
        // and the answers take over.
        if (storyMark < storyList.Count)
        {
            CfgMedicalStoryVo curStory = storyList[storyMark];

            ConfigHeroVo heroCfg = StaticDataPool.configHeroPool.GetConfigHeroVo(medicalInfo.soulId);
            m_touxiang.gameObject.SetActive(true);
            m_heroNameTxt.text = curStory.name;
            // Lines from this fixed speaker name use icon 1000 and one colour, and lines under the
            // hero's own name use the hero's icon and another colour. Any other speaker hides the
            // portrait.
            if (curStory.name == "指挥官")
            {
                m_heroNameTxt.color = new Color(0.876f, 0.496f, 0.04f);
                GameTools.ShowSoulQIcon(m_touxiang, 1000);
            }
            else if (curStory.name == heroCfg.name)
            {
                m_heroNameTxt.color = new Color(0.448f, 0.48f, 0.956f);
                GameTools.ShowSoulQIcon(m_touxiang, medicalInfo.soulId);
            }
            else
            {
                m_touxiang.gameObject.SetActive(false);
            }
            m_decsTxt.text = curStory.subtitle;

        }
        else {
            // Clearing storyList and the click handler ends the dialogue, so further clicks on the
            // talk background do nothing.
            storyMark = 0;
            m_heroNameTxt.text = "";
            storyList = null;
            UIEventListener.Get(m_talkBg).onClick = null;
            ShowAnswerItems();
        }
    }

    /// <summary>
    /// 显示选择项
    /// </summary>
    void ShowAnswerItems()
    {
        m_talkBg.gameObject.SetActive(false);
        m_middleArea.SetActive(true);
        for (int i = 0; i < m_middleArea.transform.childCount; i++)
        {
            UILabel txt= m_middleArea.transform.GetChild(i).GetComponent<UILabel>();
            GameObject btnObj = txt.transform.GetChild(0).gameObject;
            // Naming the button after its index lets the shared handler send it as the answer
            // number: 0 for answer1, 1 for answer2.
            btnObj.name = i.ToString();
            if (i == 0)
            {
                txt.text = questionCfg.answer1;
                txt.gameObject.SetActive(true);
            }
            else if(i == 1)
            {
                txt.text = questionCfg.answer2;
                txt.gameObject.SetActive(true);
            }
            else {
                // Only two answers exist, so any further option rows are hidden.
                txt.gameObject.SetActive(false);
            }
            UIEventListener.Get(btnObj.gameObject).onClick = null;
            UIEventListener.Get(btnObj.gameObject).onClick = (obj) => {
                GGameMsgProcess.GetInstance().SendMedicalUseAnswer(medicalInfo.soulId,int.Parse(obj.name));
            };
        }

        var heroCfg = StaticDataPool.configHeroPool.GetConfigHeroVo(medicalInfo.soulId);
        if (heroCfg != null)
            m_heroNameTxt.text = heroCfg.name;
        else
            Debug.LogError("heoCfg is null");
        m_decsTxt.text = questionCfg.question;
    }

    void HideItemObjs()
    {
        for (int i = 0; i < m_itemObList.Count; i++)
        {
            m_itemObList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 添加资源子物体
    /// </summary>
    private void AddItemObjs()
    {
        var obj = HotResources.Load<GameObject>(UI.MedicalItem);

        m_itemObList = new List<GameObject>();
        // Slots 0 and 1 sit on the left and slots 2 and 3 on the right; FreshItem fills them in
        // that order from GetCostItem.
        for (int i = 0; i < 2; i++)
        {

            //额外功能模块
            GameObject itemObs = GameObject.Instantiate(obj,m_leftItemPos.transform);
            itemObs.SetActive(false);
            m_itemObList.Add(itemObs);
        }

        for (int i = 0; i < 2; i++)
        {
            //额外功能模块
            GameObject item = GameObject.Instantiate(obj, m_rightItemPos.transform);
            item.SetActive(false);
            m_itemObList.Add(item);
        }
    }

    /// <summary>
    /// 展示立绘
    /// </summary>
    void ShowLihui()
    {
        CacheSoul soulData = Singleton<DataPool>.Instance.HasHero(medicalInfo.soulId);
        int fashionId = 0;
        // A hero not found by HasHero falls back to fashion 0.
        if (soulData != null)
            fashionId = soulData.fashion;
        UILiHuiManager.Instance.SpawnJiNiangLiHui(
            this.gameObject,
            medicalInfo.soulId,
            UI_LiHui_Source.JinBan,
            fashionId);
    }

    /// <summary>
    /// 刷新内容区域
    /// </summary>
    void FreshItem()
    {
        List<Vector3> itemList = GetCostItem();
        for (int i = 0; i < m_itemObList.Count; i++)
        {
            if (itemList.Count > i)
            {
                var itemList_i = itemList[i];
                var obj = m_itemObList[i];
                // The slot name carries the index so the click handler can look up its entry in
                // itemList.
                obj.name = i.ToString();
                UISprite bgSp = m_itemObList[i].transform.GetComponent<UISprite>();
                var icon = TransformHelper.FindChild<UI2DSprite>(m_itemObList[i].transform, "icon");

                var attrLabel = TransformHelper.FindChild<UILabel>(m_itemObList[i].transform, "title");
                attrLabel.text = "+" + itemList_i.z;

                var costNumTxt = TransformHelper.FindChild<UILabel>(m_itemObList[i].transform, "costNumTxt");
                costNumTxt.text = "x" + itemList_i.y;

                m_itemObList[i].GetComponent<BoxCollider>().enabled = true;

                int curCost = 0;
                // Ids up to 4 are treated as MoneyType values. Only gold and diamond read a
                // balance; other types keep curCost at 0.
                if (itemList_i.x <= 4)
                {
                    MoneyType moneyType = (MoneyType)itemList_i.x;
                    bgSp.spriteName = "zl_item_frame_04";
                    GameTools.ShowMoneyIcon(icon, moneyType);

                    if (moneyType == MoneyType.gold)
                    {
                        curCost = Singleton<RoleModel>.Instance.gold;
                    }
                    else if (moneyType == MoneyType.diamond)
                    {
                        curCost = Singleton<RoleModel>.Instance.diamond;
                    }

                    // Balances above 9999 are shown in units of ten thousand with a "w" suffix.
                    // For example, 123456 is reduced to 12 by integer division.
                    if (curCost > 9999)
                        TransformHelper.FindChild<UILabel>(m_itemObList[i].transform, "leftNumTxt").text = FixTool.GetArrStringToString(curCost / 10000 + "", "w");
                    else
                        TransformHelper.FindChild<UILabel>(m_itemObList[i].transform, "leftNumTxt").text = curCost + "";
                }
                else
                {
                    ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo((int)itemList_i.x);
                    bgSp.spriteName = "zl_item_frame_0" + configItemVo.quality;
                    GameTools.ShowItemIcon(icon, configItemVo.id);

                    // Items the player doesn't own are absent from the dictionary and count as 0.
                    if (Singleton<DataPool>.Instance.itemsDicByItemID.ContainsKey((int)itemList_i.x))
                        curCost = (Singleton<DataPool>.Instance.itemsDicByItemID[(int)itemList_i.x]).num;
                    TransformHelper.FindChild<UILabel>(m_itemObList[i].transform, "leftNumTxt").text = curCost + "";
                }


                // Affordable slots send the use request; the others open a confirm dialog that
                // leads to the mall.
                if (curCost >= (int)itemList_i.y)
                {
                    bgSp.color = Color.white;
                    TransformHelper.FindChild<UILabel>(m_itemObList[i].transform, "leftTxt").color = Color.green;

                    UIEventListener.Get(obj.gameObject).onClick = null;
                    UIEventListener.Get(obj.gameObject).onClick += (obj1) =>
                    {
                        int index = int.Parse(obj1.name);
                        // Disabling the collider blocks repeat clicks until FreshItem re-enables
                        // it on the next refresh. The stored promised gain is what UpdateUI later
                        // animates.
                        m_itemObList[index].GetComponent<BoxCollider>().enabled = false;
                        DataPool.medicalManager.curCostItem = new Vector2(index, itemList[index].z);
                        GGameMsgProcess.GetInstance().SendMedicalUseItem(medicalInfo.soulId, index);
                    };

                }
                else
                {
                    bgSp.color = Color.grey;
                    TransformHelper.FindChild<UILabel>(m_itemObList[i].transform, "leftTxt").color = Color.red;
                    UIEventListener.Get(obj.gameObject).onClick = null;
                    UIEventListener.Get(obj.gameObject).onClick += (obj1) =>
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("txtGoToShopGet"),
                         GoToMall
                         );
                    };
                }
                m_itemObList[i].SetActive(true);
            }
            else {
                // Slots beyond the options for this star stay hidden.
                m_itemObList[i].SetActive(false);
            }

        }

        // Makes each UIGrid re-lay its children after slots are shown or hidden.
        m_leftItemPos.GetComponent<UIGrid>().repositionNow = true;
        m_rightItemPos.GetComponent<UIGrid>().repositionNow = true;
    }

    void GoToMall(object obj)
    {
        GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.UpgradeGiftActivityPanel);
    }

    /// <summary>
    /// 获取物品信息
    /// </summary>
    /// <returns>The cost item.</returns>
    List<Vector3> GetCostItem()
    {
        List<Vector3> resultList = new List<Vector3>();

        // costItem holds one '#' group per star, each with '|' options of id:count, and addItem
        // mirrors it with one gain per option. For example, costItem "3:100|2001:1" and addItem
        // "10|20" at maxStar 0 give (3,100,10) and (2001,1,20).
        var costArr = selectChapter.config.costItem.Split('#');
        var addArr = selectChapter.config.addItem.Split('#');
        if (maxStar < 3)
        {
            var curCostArr = costArr[maxStar].Split('|');
            var curAddArr = addArr[maxStar].Split('|');
            for (int i = 0; i < curCostArr.Length; i++)
            {
                var arr = curCostArr[i].Split(':');
                Vector3 temp = new Vector3(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(curAddArr[i]));
                resultList.Add(temp);
            }
        }

        return resultList;
    }

    void BtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "fanghuiB":
                // For soul 4102 in chapter 1 with fewer than 3 stars, closing first asks for
                // confirmation.
                if(medicalInfo.soulId == 4102 && starData.y <3 && starData.x == 1)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("txtWithMikpeik"), ClosePanel);
                }
                else
                {
                    ClosePanel();
                }
                break;
            case "replay":
                PlayPlotAnimation();
                break;
            default:
                break;
        }
    }

    void ClosePanel(object obj = null)
    {
        GameTools.ClosePanelIDManage(PANEL_ID.MedicalPanel);
        // The money panel's root is shown again if that panel exists in the current scene.
        MainScene_MoneyPanel ui = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel] as MainScene_MoneyPanel;
        if (ui != null)
            ui.mRoot.SetActive(true);
    }

    /// <summary>
    /// 播放剧情动画
    /// </summary>
    private void PlayPlotAnimation()
    {
        bool isFinishMedical = (selectChapter.config.chapter < starData.x ||
                        (starData.x == 4 && starData.y == 3));//是否完成治疗
        // Only finished chapters play a plot. This method runs on Start, on each update and on
        // replay.
        if (isFinishMedical)
        {
            var animationCfg = StaticDataPool.configPlotAnimationPool.GetMedicalQuestionVo(selectChapter.config.eventId);
            bool isFinish = false;
            PlotNodeManager.Instance.Play(animationCfg.heroId.ToString(), animationCfg.plotId, () =>
             {
                 isFinish = true;
                 this.gameObject.SetActive(true);
             });
            // The panel hides 0.02 seconds later unless the plot has already finished, and the
            // plot's finish callback shows it again.
            EnumCoroutine.Instance.DelayAction(()=> {
                if (!isFinish)
                    this.gameObject.SetActive(false);
            }, 0.02f);
           
        }

    }

    /// <summary>
    /// 展示增加文字
    /// </summary>
    void ShowRateAdd()
    {
        if (DataPool.medicalManager.curCostItem == Vector2.zero)
        {
            return;
        }
        var index = (int)DataPool.medicalManager.curCostItem.x;
        // The floating label is attached to the clicked slot; curCostItem is cleared only when
        // that index is valid.
        if(m_itemObList.Count>index)
        {
            GameObject gObj = new GameObject();
            var label = gObj.AddComponent<UILabel>();
            label.trueTypeFont = this.font;
            label.text = "+ " + DataPool.medicalManager.curCostItem.y;
            label.fontSize = 30;
            label.depth = 10;

            label.applyGradient = false;
            label.effectStyle = UILabel.Effect.Outline;
            label.transform.SetParent(m_itemObList[index].transform);
            label.transform.localScale = Vector3.one;
            label.transform.localPosition = new Vector3(0, 100, 0);

            label.width = 150;
            label.height = 50;

            // The label rises to y 120 over one second and is then destroyed.
            gObj.transform.DOLocalMoveY(120, 1)
              .OnComplete(() =>
              {
                  if (gObj != null)
                      Destroy(gObj);
              });

            // Resetting curCostItem marks the pending use as handled, so the next event does not
            // animate it again.
            DataPool.medicalManager.curCostItem = Vector2.zero;
        }

    }
}
#endregion
