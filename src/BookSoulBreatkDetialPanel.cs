/*
 * Shows one soul's portrait with a row of tab buttons under TabBtns, where each tab picks a
 * portrait level to save and redraw. On enable, the panel draws the portrait and sets up the tabs
 * from the config quality and the soul's strength. It then subscribes its handler and seeds
 * BaoYiState from the model, which fires the signal once. Clicks on the basePanel.btns objects are
 * routed by the clicked object's name. The model must be assigned before enabling, since OnEnable
 * reads it at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BookSoulBreatkDetialPanel : PanelUnit {

    public BookSoulModel model;
    public System.Action<bool, bool> BaoYiStateChangeSignal;

    private Transform tabParent;

    private bool _BaoYiState = false;
    /// <summary>
    /// The setter fires BaoYiStateChangeSignal with the old and new values on every assignment,
    /// even when the value is unchanged.
    /// </summary>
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

    /// <summary>
    /// Only the objects in basePanel.btns get the click hook here; tabParent is cached for
    /// ShowBtns.
    /// </summary>
    public override void InitWidget()
    {
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += BtnClick;
        }
        tabParent = mRoot.transform.Find("TabBtns");
    }
    public override void OnEnable()
    {
        InitView();
        // Subscribing before the assignment below means the handler runs once with the model's
        // state.
        BaoYiStateChangeSignal += OnBaoYiStateChanged;
        BaoYiState = model.isBaoYi;
    }
    public override void OnDisable()
    {
        // Removing the handler keeps repeated enable and disable cycles from stacking it.
        BaoYiStateChangeSignal -= OnBaoYiStateChanged;
        UILiHuiManager.Instance.RemoveCurShowUnit();
    }

    protected override void OnAddListener()
    {
        // Event 2056 redraws the portrait; OnRemoveListener removes the same pair.
        GameMain.Instance.evt.AddListener(2056,Response_FashionSoul_Handler);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2056,Response_FashionSoul_Handler);
    }

    /// <summary>
    /// Routing depends on object names, so renaming a button in the prefab silently drops its
    /// action.
    /// </summary>
    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "BG":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "baoyiB":
                // Flipping first means SwitchBaoYi receives the new state; the setter also fires
                // the signal.
                BaoYiState = !BaoYiState;
                model.SwitchBaoYi(BaoYiState);
                break;
            case "btn_1":
                UILiHuiManager.Instance.SaveHeroSelectFashion(this.model.soulId, 0);
                ShowJiNiang();
                break;
            // Tabs btn_2 to btn_6 map to indices 1 to 5. For example, btn_4 gives idx 3, which
            // needs strength lockDic[3] = 4.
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
    void InitView()
    {
        ShowJiNiang();
        ShowBtns();
    }

    /// <summary>
    /// Maps a tab index to the minimum strength that unlocks it, which is also the level saved by
    /// ClickTabBtn. For example, tab 4 needs strength 6.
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
    /// Maps a tab index to the minimum config quality at which the tab is shown at all.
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
    /// TabBtns may hold at most six children, because both tables only have keys 0 to 5 and a
    /// missing key throws. Example: quality 1 and strength 3 show tabs 0 to 2 unlocked and hide
    /// tabs 3 to 5.
    /// </summary>
    void ShowBtns()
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
                Debug.LogError("11登记" + model.dbSoul.strength);
                trans.Find("nameCN").GetComponent<UILabel>().text = GetBtnName(i, model.dbSoul.strength);
            }
            else
            {
                trans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Index 0 always gets its own text. Indices 1 to 5 get their own text once strength reaches
    /// lockDic, otherwise the shared text 51871 with the required level as argument. Example: idx 3
    /// at strength 2 gives 51871 with "4". Any other index returns an empty string.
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
    /// On too little strength, only a tip is shown and the early return skips the redraw.
    /// </summary>
    void ClickTabBtn(int idx)
    {
        var level = lockDic[idx];
        if (model.dbSoul.strength >= level)
        {
            UILiHuiManager.Instance.SaveHeroSelectFashion(this.model.soulId, level);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(51874));
            return;
        }
        ShowJiNiang();
    }

    void ShowJiNiang()
    {
        UILiHuiManager.Instance.SpawnJiNiangLiHui(mRoot, model.cfgVo.id, UI_LiHui_Source.BreakSoulMainUINewer, model.dbSoul.fashion);
    }

    public void OnBaoYiStateChanged(bool oldValue, bool newValue)
    {
    }

    public void Response_FashionSoul_Handler(object arg)
    {
        Debug.Log(" 更换武将爆衣状态");
        ShowJiNiang();
    }
}
