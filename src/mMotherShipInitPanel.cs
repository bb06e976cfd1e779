/*
 * Hosts the mothership sub-panels behind a row of tab buttons and keeps three red-dot sprites up
 * to date. A click opens the matching sub-panel through ShowSub, highlights that tab and refreshes
 * the equipment dot; the equipment and manufacturing tabs stay locked until the role level reaches
 * the value of const config 80. All dots refresh on enable and on each updataReddot event, the
 * manufacturing dot also on the synthesis-final message, and the skill dot every frame once two
 * seconds have passed since enable.
 */
using  System;
using  UnityEngine;

public class mMotherShipInitPanel : GroupListPanel
{
    /// <summary>
    /// Seconds since the last OnEnable; OnUpdate never resets it, so after the first two seconds
    /// showMotherShipRuby runs on every frame.
    /// </summary>
    private float time;
    
    /// <summary>
    /// Const config 80; its value is the role level compared against to unlock the equipment and
    /// manufacturing tabs.
    /// </summary>
    private CfgConstVo cfg_Const;
     
    public override void InitWidget()
    {           
		// The first sub-panel comes from ShipModel.curDefaultPanelId, so that value must be set
		// before InitWidget runs.
		base.default_panelId=Singleton<ShipModel>.Instance.curDefaultPanelId;
       
        foreach (GameObject go in basePanel.btns)
        {
            UIEventListener.Get(go.gameObject).onClick += BtnClick;            
        }
        cfg_Const = StaticDataPool.configConstPool.GetCfgConstVo(80);

        bool isOpen = Singleton<DataPool>.Instance.roleInfo.level < cfg_Const.value ? false : true;
        // view[0] and view[1] show only while the role level is below the unlock value.
        basePanel.view[0].SetActive(!isOpen);
        basePanel.view[1].SetActive(!isOpen);
    }

    public override void OnEnable()
    {
        base.OnEnable();
        // showRuby ignores its argument, so null is passed; the mujian tab is only highlighted
        // here, without calling ShowSub.
        showRuby(null);
        UpdateBtn("mujian");
        time = 0;
    }

    protected override void OnAddListener()
    {
        Singleton<DataPool>.Instance.updataReddot += showRuby;
        Messenger.AddListener(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal.ToString(), updateMotherShipMakeRuby);
    }


    protected override void OnRemoveListener()
    {
        Singleton<DataPool>.Instance.updataReddot -= showRuby;
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal.ToString(), updateMotherShipMakeRuby);
    }

    void updateMotherShipMakeRuby()
    {
        basePanel.normal_sprite[2].gameObject.SetActive(GameTools.ShowOneTitleRuby(Singleton<ShipModel>.Instance.curZhiZaoShowEquipType));
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        time += Time.deltaTime;
        if (time > 2)
        {
            showMotherShipRuby();
        }
    }

    public void ShowSubPanel(PANEL_ID pID)
    {
        ShowSub(pID);
    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            // The stored zhuangpei ship id is cleared before the panel closes; the check after the
            // switch then skips the highlight and dot refresh.
            case "fanghuiB":
                Singleton<ShipModel>.Instance.ClearCurZhuangPeiToMuJianShipId();					                    
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "mujian":
                ShowSub(PANEL_ID.MainScene_mCurMotherShipPanel);
                break;
            case "jineng":
                ShowSub(PANEL_ID.MainScene_mMotherShipSkillPanel);
                break;
            case "zhuangbei":
                // Below the unlock level a tip is shown and the method returns early, so the
                // highlight and dots stay as they were.
                if (Singleton<DataPool>.Instance.roleInfo.level < cfg_Const.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip("LV:" + cfg_Const.value + "the unlock", 0, false);
                    return;
                }
                ShowSub(PANEL_ID.MainScene_zhuangBeiPanel);
                break;
            case "zhizao":
                if (Singleton<DataPool>.Instance.roleInfo.level < cfg_Const.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip("LV:" + cfg_Const.value + "the unlock", 0, false);
                    return;
                }
                ShowSub(PANEL_ID.MainScene_zhidaoPanel);
                break;
            case "mujiantujian":
                ShowSub(PANEL_ID.CarrierIllustratedPanel);
                break;
            default:
                break;
        }
        if (goObj.name == "fanghuiB") return;
        UpdateBtn(goObj.name);      
        showMotherShipEquipRuby();
    }

    private void UpdateBtn(string btnname)
    {
        for (int i = 0; i < basePanel.btns.Length; i++)
        {
            GameObject go = basePanel.btns[i];
            if (go.name == "fanghuiB") continue;
            if (go.name == btnname)
            {                
                // The label sits under the button's parent; the chosen tab gets a black label and
                // an opaque sprite, the others a white label and alpha 0.01, nearly invisible but
                // still in place.
                go.transform.parent.FindChild<UILabel>("Label").color = Color.black;
                go.GetComponent<UISprite>().alpha = 1;
            }
            else 
            {                
                go.transform.parent.FindChild<UILabel>("Label").color = Color.white;
                go.GetComponent<UISprite>().alpha = 0.01f;
            }
        }
    }

    private void showMotherShipRuby()
    {
        // Each dot stays hidden while its own sub-panel is visible; otherwise the skill dot shows
        // when the tip ship's skill is unlocked or any skill slot is empty.
        if (!Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_mCurMotherShipPanel].isVisable)
        {
            if (GameTools.GetMotherShipSkillUnlock(SystemDataContant.tipsMotherShipId, SystemDataContant.tipsMotherShipSkillIndex) || (GameTools.GetMotherShipSkillHaveEmpty()))
                basePanel.normal_sprite[1].gameObject.SetActive(true);
            else
                basePanel.normal_sprite[1].gameObject.SetActive(false);
        }
        else
        {
            basePanel.normal_sprite[1].gameObject.SetActive(false);
        }
    }

    private void showMotherShipEquipRuby()
    {
        // Const 80 is reloaded into a local rather than read from the field; the equipment dot
        // needs the level unlocked and either the equipment check or the build-ship dot.
        CfgConstVo cfg_Const = StaticDataPool.configConstPool.GetCfgConstVo(80);
        bool isOpen = Singleton<DataPool>.Instance.roleInfo.level < cfg_Const.value ? false : true;
        if (!Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_zhuangBeiPanel].isVisable)
        {
            if (isOpen && (GameTools.ShipZhuangBeiRuby() || GameTools.GetRubyView(RubyType.BUILD_SHIP)))
            {
                basePanel.normal_sprite[0].gameObject.SetActive(true);
            }
            else
            {
                basePanel.normal_sprite[0].gameObject.SetActive(false);
            }
        }
        else
        {
            basePanel.normal_sprite[0].gameObject.SetActive(false);
        }
    }

    private void showMotherShipMakeRuby()
    {
        if (!Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_zhidaoPanel].isVisable)
        {
			// When the manufacturing check is true, its duration in milliseconds is written
			// through Debug.LogError.
			DateTime now=System.DateTime.Now;
            if (GameTools.ShipZhiZaoRuby())
            {
                Debug.LogError(System.DateTime.Now.Subtract(now).TotalMilliseconds);
                basePanel.normal_sprite[2].gameObject.SetActive(true);
            }
            else
                basePanel.normal_sprite[2].gameObject.SetActive(false);
        }
        else
        {
            basePanel.normal_sprite[2].gameObject.SetActive(false);
        }
    }

    public void showRuby(object obj)
    {
        showMotherShipRuby();
        showMotherShipEquipRuby();
		DateTime now=System.DateTime.Now;
        showMotherShipMakeRuby();
		Debug.LogError(System.DateTime.Now.Subtract(now).TotalMilliseconds);
    }

}
