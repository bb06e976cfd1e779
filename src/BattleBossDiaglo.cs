/*
 * Shows one story dialog line during battle. SetContent loads a config entry and fills in the
 * names, head icons, portraits and an optional background. Update then reveals the text one
 * character at a time, one step every showOneWordTime seconds. The first tap on the background
 * completes the text and the next tap closes the panel; in auto mode the panel closes itself three
 * seconds after the reveal ends. Close and Skip both destroy the panel, reporting through
 * clickSignal with the auto flag or through skipDialog. The skip button pauses the game with
 * Time.timeScale until the confirmation calls Skip or UnSkip.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using ProtoBuf;

public class BattleBossDiaglo : MonoBehaviour
{
    public GameObject bg;
    public UILabel contentLabel;
    private UILabel leftNameLabel;
    private UILabel rightNameLabel;
    private UI2DSprite rightNpcIcon;
    private UI2DSprite leftNpcIcon;
    public float showOneWordTime = 0.2f;
    /// <summary>
    /// Countdown to the next reveal step. It starts at zero, so the first Update shows the empty
    /// prefix at once.
    /// </summary>
    private float showWordTime = 0;
    /// <summary>
    /// Length of the prefix shown next, from 0 up to word.Length. Once it passes word.Length, the
    /// reveal has ended.
    /// </summary>
    private int wordIndex = 0;
    private string word;
    private UITexture m_bgTexture;
    private GameObject m_skipBtHK;
    /// <summary>
    /// Pairs parsed from girl_id: x is a character id and y a slot, where 0 is left, 1 middle and 2
    /// right.
    /// </summary>
    private List<Vector2> heroMap = new List<Vector2>();
    private GameObject m_mask;

    public Action<bool> clickSignal;
    public Action skipDialog;
    private GameObject goLiHuiLeft;
    private GameObject goLiHuiMiddel;
    private GameObject goLiHuiRight;

    private GameObject m_autoBtn;
    private GameObject m_unautoBtn;
    /// <summary>
    /// Tracks which of the auto/unauto buttons is visible. HideBattleDialogPanel reads it and Close
    /// passes it out.
    /// </summary>
    private bool isAutoPlay = true;

    private CfgStoryDialogVo cfgVo;
    void Awake()
    {
        m_bgTexture = TransformHelper.FindChild<UITexture>(transform, "bgTexture");
        m_skipBtHK = TransformHelper.FindChild(transform, "skipBtHK");
        goLiHuiLeft = TransformHelper.FindChild(transform, "LiHuiLeft");
        goLiHuiMiddel = TransformHelper.FindChild(transform, "LiHuiMiddel");
        goLiHuiRight = TransformHelper.FindChild(transform, "LiHuiRight");
        m_autoBtn = TransformHelper.FindChild(transform, "auto");
        m_unautoBtn = TransformHelper.FindChild(transform, "unauto");
        rightNpcIcon = TransformHelper.FindChild<UI2DSprite>(transform, "right_NPC");
        leftNpcIcon = TransformHelper.FindChild<UI2DSprite>(transform, "left_NPC");
        rightNameLabel = TransformHelper.FindChild<UILabel>(rightNpcIcon.transform, "NpcNameText");
        // The name labels are searched under their icon sprites, so the icons must be found first.
        leftNameLabel = TransformHelper.FindChild<UILabel>(leftNpcIcon.transform, "NpcNameText");

        m_mask = TransformHelper.FindChild(transform, "Mask");
        m_mask.GetComponent<UIStretch>().enabled = true;
    }
    // Use this for initialization
    void Start()
    {
        // These handlers are assigned with =, which replaces any earlier handler on the shared
        // listeners.
        UIEventListener.Get(bg).onClick = BtnClick;
        UIEventListener.Get(m_skipBtHK).onClick = ClickSkipBtn;

        // The visible auto button turns auto mode off, and the unauto button turns it back on.
        UIEventListener.Get(m_autoBtn).onClick = (GameObject obj) =>
        {
            AutoPlay(false);
        };
        UIEventListener.Get(m_unautoBtn).onClick = (GameObject obj) =>
        {
            AutoPlay(true);

            // If the text is already complete, turning auto back on closes the panel at once
            // instead of waiting for a timer.
            if (IsFinishShow())
                Close();
        };
    }

    /// <summary>
    /// Update reads the word set here. girl_id is '0' when there are no characters; otherwise it
    /// holds ';'-separated 'id#slot' pairs. For example, '2001#0;1002#2' yields (2001,0) and
    /// (1002,2): 2001 becomes the head icon, and the two ids spawn portraits at the left and right.
    /// </summary>
    public void SetContent(CfgStoryDialogVo _cfgVo, bool _isAotuPlay)
    {
        cfgVo = _cfgVo;
        isAutoPlay = _isAotuPlay;
        AutoPlay(isAutoPlay);

        heroMap.Clear();
        if (m_skipBtHK) m_skipBtHK.SetActive(true);
        if (cfgVo.girl_id != "0")
        {
            string[] arrs = cfgVo.girl_id.Split(';');
            for (int i = 0; i < arrs.Length; i++)
            {
                // Entries without '#' are skipped; a part that is not a number makes int.Parse
                // throw.
                if (arrs[i] != "" && arrs[i].Contains("#"))
                {
                    string[] str = arrs[i].Split('#');
                    Vector2 pos = new Vector2();
                    pos.x = int.Parse(str[0]);
                    pos.y = int.Parse(str[1]);
                    heroMap.Add(pos);
                }
            }
            if (heroMap.Count > 0)
            {
                // Only the first pair chooses the head icon. An id of 0 leaves both icons as they
                // were.
                int iconId = (int)heroMap[0].x;
                if (iconId != 0)
                {
                    GameTools.ShowSoulQIcon(leftNpcIcon, iconId);
                    GameTools.ShowSoulQIcon(rightNpcIcon, iconId);

                    // dialog_type 0 shows the speaker on the left; any other value uses the right
                    // side.
                    leftNpcIcon.gameObject.SetActive(cfgVo.dialog_type == 0);
                    leftNameLabel.gameObject.SetActive(cfgVo.dialog_type == 0);
                    rightNpcIcon.gameObject.SetActive(cfgVo.dialog_type != 0);
                    rightNameLabel.gameObject.SetActive(cfgVo.dialog_type != 0);
                }
                for (int i = 0; i < heroMap.Count; i++)
                {
                    Vector2 pos = heroMap[i];
                    // Pairs with x of 1001 or less spawn no portrait, and slots outside 0–2 are
                    // ignored.
                    if (pos.x > 1001)
                    {
                        if ((int)pos.y == 0)
                            GameTools.SpawnJiNiangLiHui(goLiHuiLeft, (int)pos.x, UI_LiHui_Source.RoleFriend_PromoteClassPanel);
                        else if ((int)pos.y == 1)
                            GameTools.SpawnJiNiangLiHui(goLiHuiMiddel, (int)pos.x, UI_LiHui_Source.RoleFriend_PromoteClassPanel);
                        else if ((int)pos.y == 2)
                            GameTools.SpawnJiNiangLiHui(goLiHuiRight, (int)pos.x, UI_LiHui_Source.RoleFriend_PromoteClassPanel);
                    }
                }
            }
        }
        else
        {
            rightNpcIcon.gameObject.SetActive(false);
            leftNpcIcon.gameObject.SetActive(false);
        }


        word = cfgVo.dialog_desc;
        contentLabel.text = "";

        leftNameLabel.text = cfgVo.name;
        rightNameLabel.text = cfgVo.name;
        // Together with the emptied label, this restarts the reveal from nothing.
        wordIndex = 0;

        // A bg of '0' or empty hides the background and drops its texture. Otherwise the texture
        // is loaded from a path built from the DialogBg folder and that name.
        if (cfgVo.bg != "0" && cfgVo.bg != "")
        {
            m_bgTexture.gameObject.SetActive(true);

            string path = FixTool.GetArrStringToString("UI/BattleScene/DialogBg/", cfgVo.bg);
            m_bgTexture.mainTexture = HotResources.Load<Texture>(path);
        }
        else
        {
            m_bgTexture.gameObject.SetActive(false);
            m_bgTexture.mainTexture = null;
        }
    }

    // Update is called once per frame
    void Update()
    {
        showWordTime -= Time.deltaTime;
        // At 0.2 s per step, a 10-character line takes eleven steps (prefixes of length 0 to 10),
        // or about 2 s.
        if (showWordTime <= 0)
        {

            if (wordIndex <= word.Length)
            {
                contentLabel.text = word.Substring(0, wordIndex);
                wordIndex++;
                showWordTime = showOneWordTime;
            }
            else
            {
                // Parking the countdown high stops further steps, so the close timer is not
                // scheduled again every frame.
                showWordTime = 99999f;
                Invoke("HideBattleDialogPanel", 3);
            }
        }
    }
    void HideBattleDialogPanel()
    {
        // In manual mode the timer does nothing, and the panel waits for a tap.
        if (isAutoPlay == false)
            return;

        Close();
    }

    /// <summary>
    /// The timer is cancelled first so it cannot call Close on a destroyed panel. Then the portrait
    /// shown through UILiHuiManager is removed, the listener is told the auto flag, and the panel
    /// is destroyed.
    /// </summary>
    void Close()
    {
        CancelInvoke("HideBattleDialogPanel");
        UILiHuiManager.Instance.RemoveCurShowUnit();
        if (clickSignal != null)
            clickSignal(isAutoPlay);

        GameObject _Panel = gameObject;
        NGUITools.Destroy(_Panel);
        _Panel = null;
    }

    public bool IsFinishShow()
    {
        if (wordIndex < word.Length)
            return false;
        return true;
    }

    /// <summary>
    /// After this, the next Update shows the full text once more and moves on to the close timer.
    /// </summary>
    public void SetFinishText()
    {
        contentLabel.text = word.Substring(0, word.Length);
        wordIndex = word.Length;
    }

    void AutoPlay(bool isPlay)
    {
        m_autoBtn.SetActive(isPlay);
        m_unautoBtn.SetActive(!isPlay);
        isAutoPlay = isPlay;
    }

    /// <summary>
    /// 按了对话框
    /// </summary>
    /// <param name="goObj"></param>
    private void BtnClick(GameObject goObj)
    {
        // The handler is removed before Close so that a repeat tap cannot start a second close.
        if (IsFinishShow())
        {
            UIEventListener.Get(bg).onClick -= BtnClick;
            Close();
        }
        else
        {
            SetFinishText();
        }
    }

    /// <summary>
    /// 按下跳过键
    /// </summary>
    /// <param name="goObj"></param>
    private void ClickSkipBtn(GameObject goObj)
    {
        // The colliders are disabled so taps are ignored while the skip confirmation is open;
        // UnSkip turns them back on.
        ShowOrHideBoxCollider(false);
        SkipDialogPanel();
    }

    /// <summary>
    /// 跳过对话面板
    /// </summary>
    private void SkipDialogPanel()
    {
        // A timeScale of 0 freezes the reveal and the close timer until Skip or UnSkip restores it
        // to 1.
        Time.timeScale = 0;

        ConfigEctypePlotVo _cfgPlotVo = StaticDataPool.configEctypePlotPool.GetConfigEctypePlotVo(cfgVo.scence_id);
        StaticEctypeVo _ectypeVo = StaticDataPool.staticEctypePool.GetVoData(cfgVo.scence_id);

        // For chapter 3, index 5, the title is '3-5', two spaces, then the localized word. The
        // body key is 'dialog_3_5_' followed by response_type.
        string title = _cfgPlotVo.chapter_id + "-" + _cfgPlotVo.index + "  " + LanguageMgr.Get("shortstory");
        string text = LanguageMgr.Get("dialog_" + _cfgPlotVo.chapter_id + "_" + _cfgPlotVo.index + "_" + cfgVo.response_type);

        Singleton<SceneMgr>.Instance.CreateSkipDialog(title, text, Skip, UnSkip);
    }

    /// <summary>
    /// Cleans up like Close, but also clears both click handlers and restores time, and it signals
    /// skipDialog instead of clickSignal.
    /// </summary>
    private void Skip(object obj)
    {
        UIEventListener.Get(bg).onClick = null;
        UIEventListener.Get(m_skipBtHK).onClick = null;
        Time.timeScale = 1f;
        CancelInvoke("HideBattleDialogPanel");
        UILiHuiManager.Instance.RemoveCurShowUnit();


        if (skipDialog != null)
            skipDialog();

        GameObject _Panel = gameObject;
        NGUITools.Destroy(_Panel);
        _Panel = null;
    }
    private void UnSkip(object obj)
    {
        ShowOrHideBoxCollider(true);
        Time.timeScale = 1f;
    }

    private void ShowOrHideBoxCollider(bool b)
    {
        // Either object may lack a BoxCollider, and a missing one is simply skipped.
        BoxCollider boxCollider = bg.GetComponent<BoxCollider>();
        if (boxCollider)
            boxCollider.enabled = b;

        BoxCollider boxColliderX = m_skipBtHK.GetComponent<BoxCollider>();
        if (boxColliderX)
            boxColliderX.enabled = b;
    }
}
