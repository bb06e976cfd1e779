/*
 * Shows a soul's detail page: name, description, a five-value ability figure drawn through
 * MeshCtor2, a portrait and a six-tab level picker. InitWidget finds labels and buttons by path
 * and routes every click through BtnClick, which dispatches on the clicked object's name. OnEnable
 * subscribes the BaoYi handler, seeds BaoYiState from the model and only then draws everything
 * through InitView. Events 2018 and 2056 answer with a tip and a portrait redraw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BookSoulDetialPanel : PanelUnit
{
    /// <summary>
    /// Invoked with old and new values on every BaoYiState assignment, including ones that repeat
    /// the current value.
    /// </summary>
    public System.Action<bool, bool> BaoYiStateChangeSignal;

    private bool _BaoYiState = false;
    public bool BaoYiState
    {
        get { return this._BaoYiState; }
        set
        {
            bool _oldState = this._BaoYiState;
            this._BaoYiState = value;
            if (BaoYiStateChangeSignal != null) BaoYiStateChangeSignal(_oldState, this._BaoYiState);
        }
    }

    public BookSoulModel model;
    public UILabel name;
    public starManager starMgr;
    public UILabel desc;
    public GameObject setSelfInfoBtn;
    public GameObject fanghuiB;
    public UIToggle baoyi_toggle;
    private Transform tabParent;

    /// <summary>
    /// Looked up anew on each access, so the loop in ShowJiNiangInfo runs GetComponent five times.
    /// </summary>
    public MeshCtor2 meshCtor2
    {
        get { return this.basePanel.view[0].GetComponent<MeshCtor2>(); }
    }

    /// <summary>
    /// These paths must match the prefab hierarchy; a missing child makes Find return null and the
    /// following access throw.
    /// </summary>
    public override void InitWidget()
    {
        name = mRoot.transform.Find("2D Sprite/name").GetComponent<UILabel>();
        desc = mRoot.transform.Find("2D Sprite/Bg/jiniangInfoTextBg/Scroll View/Label").GetComponent<UILabel>();
        tabParent = mRoot.transform.Find("left/TabBtns");
        fanghuiB = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        setSelfInfoBtn = mRoot.transform.Find("left/shezhiB").gameObject;
        UIEventListener.Get(fanghuiB.gameObject).onClick += BtnClick;
        UIEventListener.Get(setSelfInfoBtn).onClick += BtnClick;
        for (int i = 0; i < tabParent.childCount; i++)
        {
            UIEventListener.Get(tabParent.GetChild(i).gameObject).onClick += BtnClick;
        }

        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += BtnClick;
        }
        // Pressing the first button shows a hint label while it is held, and releasing it hides
        // the label again.
        UIEventListener.Get(basePanel.btns[0]).onPress += BoolDelegate;
    }

    protected override void OnAddListener()
    {
        // Both listeners are removed in OnRemoveListener with the same ids and handlers.
        GameMain.Instance.evt.AddListener(2018, changeAvatar);
        GameMain.Instance.evt.AddListener(2056, Response_FashionSoul_Handler);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2018, changeAvatar);
        GameMain.Instance.evt.RemoveListener(2056, Response_FashionSoul_Handler);
    }

    public override void OnEnable()
    {
        // The order matters: the handler is attached, then the seeded state fires it, which hides
        // label[0] when false, then the view is drawn.
        BaoYiStateChangeSignal += OnBaoYiStateChanged;
        BaoYiState = model.isBaoYi;
        this.InitView();
    }

    public override void OnDisable()
    {
        BaoYiStateChangeSignal -= OnBaoYiStateChanged;
        UILiHuiManager.Instance.RemoveCurShowUnit();
    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fangda":
                // The callback hands this panel's model to the opened panel, which reads it on
                // enable.
                GameTools.OpenPanelIDManage(PANEL_ID.BookSoulBreatkDetialPanel, (panel) =>
                {
                    (panel as BookSoulBreatkDetialPanel).model = model;
                });
                break;
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "shezhiB":
                // Sends the soul's database id as rsId. Event 2018 is handled by changeAvatar.
                ChangeAvatarPacket packet2 = new ChangeAvatarPacket();
                packet2.data.rsId = model.dbSoul.id;
                Debug.Log("this.model.dbSoul.id" + this.model.dbSoul.id);
                GameMain.Instance.Send(packet2);
                break;
            case "switch_btn":
                // Same toggle as baoyiB in BookSoulBreatkDetialPanel: flip, then pass the new
                // state to the model.
                this.BaoYiState = !this.BaoYiState;
                this.model.SwitchBaoYi(this.BaoYiState);
                break;
            case "btn_1":
                UILiHuiManager.Instance.SaveHeroSelectFashion(this.model.soulId, 0);
                ShowJiNiang();
                break;
            case "btn_2":
                ClickTabBtn(1);
                break;
            case "btn_3":
                ClickTabBtn(2);
                break;
            case "btn_4":
                ClickTabBtn(3);
                break;
            case "btn_5":
                ClickTabBtn(4);
                break;
            case "btn_6":
                ClickTabBtn(5);
                break;
        }
    }

    /// <summary>
    /// Same values as lockDic in BookSoulBreatkDetialPanel. Each panel reads only its own copy, so
    /// a change to one does not reach the other.
    /// </summary>
    Dictionary<int, int> lockDic = new Dictionary<int, int>()
        {
            {0, 0},
            {1, 1},
            {2, 2},
            {3, 4},
            {4, 6},
            {5, 8}
        };

    /// <summary>
    /// Same rule as the break-detail panel, except the tip gets an extra argument of 0.
    /// </summary>
    private void ClickTabBtn(int idx)
    {
        var level = lockDic[idx];
        if (model.dbSoul.strength >= level)
        {
            UILiHuiManager.Instance.SaveHeroSelectFashion(this.model.soulId, level);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(51874), 0);
            return;
        }
        ShowJiNiang();
    }



    /// <summary>
    /// The text is rebuilt on every press and release from the restrict level, the soul's level and
    /// the restrict level again. The state argument then decides whether the label is visible.
    /// </summary>
    public void BoolDelegate(GameObject go, bool state)
    {
        string msg = "";
        msg += GameTools.GetErrCodeText(8106, new string[] { model.cfgVo.fashion_restrict_lv.ToString(), this.model.dbSoul.level.ToString(), this.model.cfgVo.fashion_restrict_lv.ToString() });
        basePanel.label[0].text = msg;
        basePanel.label[0].gameObject.SetActive(state);
    }

    /// <summary>
    /// Fills the labels and ability figure first, then the tabs, then the portrait.
    /// </summary>
    public void InitView()
    {

        ShowJiNiangInfo();
        ShowBtns();
        ShowJiNiang();

    }

    /// <summary>
    /// ability_description must hold at least five comma-separated integers. Fewer entries throw
    /// IndexOutOfRangeException, a non-number throws FormatException, and extra entries are
    /// ignored. Each value is divided by 100, so "80,50,..." sets factors 0.8 and 0.5.
    /// </summary>
    public void ShowJiNiangInfo()
    {

        name.text = model.cfgVo.name;
        desc.text = model.cfgVo.desc;

        string abilityDescription = model.cfgVo.ability_description;
        string[] soulAbilityArr = abilityDescription.Split(',');

        for (int i = 0; i < 5; i++)
        {
            meshCtor2.model.SetFactor(i, int.Parse(soulAbilityArr[i]) / 100f);
        }
    }



    public void ShowJiNiang()
    {
        UILiHuiManager.Instance.SpawnJiNiangLiHui(mRoot, model.cfgVo.id, UI_LiHui_Source.JiNiangTab, model.dbSoul.fashion);
    }

    /// <summary>
    /// Minimum config quality for each tab index to be shown; quality 2, for example, shows tabs 0
    /// to 4.
    /// </summary>
    Dictionary<int, int> btnDic = new Dictionary<int, int>()
        {
            {0, 0},
            {1, 1},
            {2, 1},
            {3, 2},
            {4, 2},
            {5, 3}
        };

    /// <summary>
    /// For every child, the tab is hidden below its btnDic quality; otherwise it is shown, locked
    /// below its lockDic strength, and labelled by GetBtnName.
    /// </summary>
    private void ShowBtns()
    {
        int quality = model.cfgVo.quality;
        for (int i = 0; i < tabParent.childCount; i++)
        {
            var trans = tabParent.GetChild(i);
            if (quality >= btnDic[i])
            {
                trans.gameObject.SetActive(true);
                if (model.dbSoul.strength >= lockDic[i])
                {
                    trans.Find("lock").gameObject.SetActive(false);
                }
                else
                {
                    trans.Find("lock").gameObject.SetActive(true);
                }
                trans.Find("nameCN").GetComponent<UILabel>().text = GetBtnName(i, model.dbSoul.strength);
            }
            else
            {
                trans.gameObject.SetActive(false);
            }

        }
    }

    /// <summary>
    /// Tab 0 gets fixed text. Tabs 1 to 5 get their own text once unlocked, or text 51871 with the
    /// required strength. Example: tab 5 at strength 7 shows 51871 with "8".
    /// </summary>
    private string GetBtnName(int idx, int strngthLv)
    {
        string rtStr = "";

        if (idx == 0)
        {
            rtStr = GameTools.GetErrCodeText(51865);
        }
        else if (idx == 1)
        {
            if (strngthLv >= lockDic[idx])
            {
                rtStr = GameTools.GetErrCodeText(51866);
            }
            else
            {
                rtStr = GameTools.GetErrCodeText(51871, new string[] { lockDic[idx].ToString() });
            }
        }
        else if (idx == 2)
        {
            if (strngthLv >= lockDic[idx])
            {
                rtStr = GameTools.GetErrCodeText(51867);
            }
            else
            {
                rtStr = GameTools.GetErrCodeText(51871, new string[] { lockDic[idx].ToString() });
            }
        }
        else if (idx == 3)
        {
            if (strngthLv >= lockDic[idx])
            {
                rtStr = GameTools.GetErrCodeText(51868);
            }
            else
            {
                rtStr = GameTools.GetErrCodeText(51871, new string[] { lockDic[idx].ToString() });
            }
        }
        else if (idx == 4)
        {
            if (strngthLv >= lockDic[idx])
            {
                rtStr = GameTools.GetErrCodeText(51869);
            }
            else
            {
                rtStr = GameTools.GetErrCodeText(51871, new string[] { lockDic[idx].ToString() });
            }
        }
        else if (idx == 5)
        {
            if (strngthLv >= lockDic[idx])
            {
                rtStr = GameTools.GetErrCodeText(51870);
            }
            else
            {
                rtStr = GameTools.GetErrCodeText(51871, new string[] { lockDic[idx].ToString() });
            }
        }

        return rtStr;
    }




    /// <summary>
    /// A false state hides the press hint in label[0]; a true state only logs.
    /// </summary>
    public void OnBaoYiStateChanged(bool oldValue, bool newValue)
    {
        Debug.Log(" OnBaoYiStateChanged " + newValue.ToString());
        if (newValue)
        {
            //代表为大招爆衣模式
        }
        else
        {
            //代表为普通模式
            basePanel.label[0].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The event argument is ignored; only a fixed tip is shown.
    /// </summary>
    private void changeAvatar(object obj)
    {
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8107));
    }

    public void Response_FashionSoul_Handler(object arg)
    {
        Debug.Log(" 更换武将爆衣状态");
        ShowJiNiang();
    }
}
