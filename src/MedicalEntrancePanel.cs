/*
 * Entrance screen for medical content. It has a row of soul icons for the current or past page,
 * switched by two buttons, and four chapter cards for the selected soul. The selection lives in
 * DataPool.medicalManager.selectSoulId, shared with other code, where 0 means none. Awake binds
 * the buttons, loads the prefabs and listens for event 2600, which reruns InitUI. Start runs
 * InitUI and may show the rule panel. InitUI picks the page that holds the remembered soul, then
 * InitHeroItems rebuilds the icons and calls FreshChapters for the chosen soul.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using Core;


public class MedicalEntrancePanel : MonoBehaviour {

    private UIButton m_closeBtn;
    private Transform m_iconGrid;
    private Transform m_chapterGrid;
    private GameObject m_scrollView;
    private GameObject m_nowBtn;
    private GameObject m_agoBtn;
    private GameObject m_helpBtn;

    private GameObject heroFrameObj;
    private GameObject chapterItemObj;

    /// <summary>
    /// Static, so the highlighted frame outlives this panel instance. Each click un-highlights it
    /// before highlighting the new one.
    /// </summary>
    public static UISprite selectHeroFrame;

    /// <summary>
    /// 1 is the current page and 2 is the past page.
    /// </summary>
    int seledtPage = 1;
    UILabel m_emptyLable;

    private void Awake()
    {

        m_scrollView = TransformHelper.FindChild(transform, "Scroll View");
        m_scrollView.GetComponent<CFX_TweenReuse>().enabled = false;
        m_iconGrid = TransformHelper.FindChild(transform, "IconGrid").transform;
        m_chapterGrid = TransformHelper.FindChild<UIGrid>(transform, "ChapterGrid").transform;
        m_closeBtn = TransformHelper.FindChild<UIButton>(transform, "fanghuiB");
        UIEventListener.Get(m_closeBtn.gameObject).onClick = null;
        UIEventListener.Get(m_closeBtn.gameObject).onClick += BtnClick;

        m_nowBtn = TransformHelper.FindChild(transform, "btn_now");
        UIEventListener.Get(m_nowBtn.gameObject).onClick = null;
        UIEventListener.Get(m_nowBtn.gameObject).onClick += BtnClick;
        m_agoBtn = TransformHelper.FindChild(transform, "btn_ago");
        UIEventListener.Get(m_agoBtn.gameObject).onClick = null;
        UIEventListener.Get(m_agoBtn.gameObject).onClick += BtnClick;

        m_helpBtn = TransformHelper.FindChild(transform, "help");
        UIEventListener.Get(m_helpBtn.gameObject).onClick = null;
        UIEventListener.Get(m_helpBtn.gameObject).onClick += BtnClick;

        m_emptyLable = TransformHelper.FindChild<UILabel>(transform, "empty");

        heroFrameObj = HotResources.Load<GameObject>(UI.MedicalHeroFrame);
        chapterItemObj = HotResources.Load<GameObject>(UI.MedicalChapterItem);
        GameMain.Instance.evt.AddListener(2600, FreshUI);
    }

    private void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2600, FreshUI);
    }

    void FreshUI(object param)
    {
        InitUI();
    }

    void Start ()
    {
        InitUI();
        ShowHelp();
    }

    private void InitUI()
    {
        List<OneMedicalInfo> agoList = DataPool.medicalManager.GetAgoMedicalList();
        // Hides the past-page button when there is nothing to list. Nothing in this class shows it
        // again.
        if (agoList == null || agoList.Count == 0)
            m_agoBtn.gameObject.SetActive(false);

        if (DataPool.medicalManager.selectSoulId != 0)
        {
            var recentOneData = DataPool.medicalManager.GetSoulMedicalData(DataPool.medicalManager.selectSoulId);
            if (recentOneData != null)
            {
                // A remembered soul with timetype 2 opens on the past page. If its data is gone,
                // the selection resets to 0.
                if (recentOneData.timetype == 2)
                    seledtPage = 2;
                else
                    seledtPage = 1;
            }
            else
                DataPool.medicalManager.selectSoulId = 0;

        }

        
        InitHeroItems();
    }
    private void ShowHelp()
    {
        // The key includes the role id, so each role sees the rule panel automatically only once,
        // after reaching the guide-step threshold.
        System.String pp = Singleton<DataPool>.Instance.acountInfo.rolerId.ToString() + @"_medical_help";
        int help_key = 0;
        bool if_have = PlayerPrefs.HasKey(pp);
        if (if_have)
        {
            help_key = PlayerPrefs.GetInt(pp);
        }
        if (Singleton<DataPool>.Instance.acountInfo.guideStep >= 85 && help_key == 0)
        {
            GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.MedicalRule);
            PlayerPrefs.SetInt(pp, 1);
        }
    }
    private void InitHeroItems()
    {
        // Clears old icons before anything else, so an empty page leaves none behind. Unity
        // destroys them at the end of the frame.
        for (int i = 0; i < m_iconGrid.transform.childCount; i++)
        {
            GameObject.Destroy(m_iconGrid.transform.GetChild(i).gameObject);
        }

        m_chapterGrid.gameObject.SetActive(false);

        if (seledtPage == 1)
        {
            m_nowBtn.GetComponent<UISprite>().spriteName = "medical_btn_on";
            m_agoBtn.GetComponent<UISprite>().spriteName = "medical_btn_off";
        }
        else
        {
            m_nowBtn.GetComponent<UISprite>().spriteName = "medical_btn_off";
            m_agoBtn.GetComponent<UISprite>().spriteName = "medical_btn_on";
        }

        List<OneMedicalInfo> dataList = new List<OneMedicalInfo>();
        if (seledtPage == 1)
            dataList = DataPool.medicalManager.GetRecentMedicalList();
        else
            dataList = DataPool.medicalManager.GetAgoMedicalList();

        // For an empty page only the label shows, and the chapter grid stays hidden.
        if (dataList.Count <= 0)
        {
            m_emptyLable.gameObject.SetActive(true);
            return;
        }
        else
            m_emptyLable.gameObject.SetActive(false);

        if (DataPool.medicalManager.selectSoulId == 0)
        {
            DataPool.medicalManager.selectSoulId = dataList[0].soulId;
            FreshChapters(dataList[0].soulId);
        }
        else
        {
            // A remembered soul that is not on this page falls back to the page's first entry.
            OneMedicalInfo info = dataList.Find(x => x.soulId == DataPool.medicalManager.selectSoulId);
            if (info == null)
            {
                DataPool.medicalManager.selectSoulId = dataList[0].soulId;
                FreshChapters(dataList[0].soulId);
            }
            else
                FreshChapters(info.soulId);
        }

        for (int i = 0; i < m_iconGrid.transform.childCount; i++)
        {
            GameObject.Destroy(m_iconGrid.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < dataList.Count; i++)
        {
            OneMedicalInfo data = dataList[i];
            if (heroFrameObj != null)
            {
                // The frame is named by soul id, and the click handler parses the id back from the
                // name.
                GameObject heroFrame = GameObject.Instantiate(heroFrameObj,m_iconGrid);
                heroFrame.name = data.soulId.ToString();
                UI2DSprite soulIconSp = TransformHelper.FindChild<UI2DSprite>(heroFrame.transform, "icon");
                GameTools.ShowSoulQIcon(soulIconSp, data.soulId);

                //剩余时间
                GameObject limitObj = TransformHelper.FindChild(heroFrame.transform, "limit");
                // For timetype 1, a countdown runs to endStamp from server time. When it expires,
                // the selection is cleared and the medical list is requested from the server
                // again.
                if (data.timetype == 1)
                {
                    TimeWarch  bg = TransformHelper.FindChild<TimeWarch>(heroFrame.transform, "CutDown");
                    bg.SetIntervalTime(data.endStamp - Singleton<DataPool>.Instance.GetServerTime(),
                       () =>
                       {                           
                           DataPool.medicalManager.selectSoulId = 0;
                           GGameMsgProcess.GetInstance().SendMedicalList();
                       }, "", "");
                    limitObj.SetActive(true);
                }
                else
                    limitObj.SetActive(false);

                //光晕
                if (DataPool.medicalManager.selectSoulId == data.soulId)
                {
                    // Highlights the selected soul's frame and stores it so a later click can
                    // reset it.
                    heroFrame.GetComponent<UISprite>().spriteName = "hero_frame_limit";
                    selectHeroFrame = heroFrame.GetComponent<UISprite>();
                }
                else
                {
                    heroFrame.GetComponent<UISprite>().spriteName = "hero_frame_normal";
                }

                //btn
                UIEventListener.Get(heroFrame).onClick = null;
                // A click moves the highlight to this frame, stores the soul id as the selection
                // and redraws the chapters.
                UIEventListener.Get(heroFrame).onClick += delegate (GameObject obj)
                {
                    if (selectHeroFrame != null)
                        selectHeroFrame.spriteName = "hero_frame_normal";
                    UISprite sp = obj.GetComponent<UISprite>();
                    sp.spriteName = "hero_frame_limit";
                    selectHeroFrame = sp;

                    DataPool.medicalManager.selectSoulId = int.Parse(obj.name);
                    FreshChapters(int.Parse(obj.name));
                };              
                   
            }
        }
        // Asks the grid to lay out the new icons on its next update.
        m_iconGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    private void FreshChapters(int soulId)
    {
        List<CfgMedicalVo> cfgData = DataPool.medicalManager.GetSoulMedicalCfgs(soulId);
        OneMedicalInfo info = DataPool.medicalManager.GetSoulMedicalData(soulId);

        m_chapterGrid.gameObject.SetActive(true);
        //每种兵魂只有4个章节
        for (int i = 0; i < 4; ++i) 
        {
            GameObject chapterItem;
            // Fills exactly four cards, reusing existing children and instantiating only the
            // missing ones. cfgData needs at least four entries.
            if (m_chapterGrid.childCount > i)
                chapterItem = m_chapterGrid.GetChild(i).gameObject;
            else
                chapterItem = GameObject.Instantiate(chapterItemObj, m_chapterGrid);

            MedicalChapterItem chap = chapterItem.GetComponent<MedicalChapterItem>();
            chap.InitData(info,cfgData[i]);
            chap.gameObject.name = "MedicalChapterItem" + i;
        }

        m_chapterGrid.GetComponent<UIGrid>().repositionNow = true;
    }

   
    void BtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "fanghuiB":
                // Clears the selection so the next opening starts from the first entry.
                DataPool.medicalManager.selectSoulId = 0;
                GameTools.ClosePanelIDManage(PANEL_ID.MedicalEntrancePanel); 
                break;
            case "btn_now":
                // Changing the page clears the selection so the new page starts at its first
                // entry. Clicking the active page does nothing.
                if (seledtPage != 1)
                {
                    Debug.LogError("btn_now --- ");
                    seledtPage = 1;
                    DataPool.medicalManager.selectSoulId = 0;
                    InitHeroItems();
                }
                break;
            case "btn_ago":
                if (seledtPage != 2)
                {
                    Debug.LogError("btn_ago --- ");
                    seledtPage = 2;
                    DataPool.medicalManager.selectSoulId = 0;
                    InitHeroItems();
                }
                break;
            case "help":
                GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.MedicalRule);
                break;
            default:
                break;
        }
    }
}
