/*
 * Shows the player's ships as a centered scroll list and the level-1 ship skills as an
 * eight-column grid, and lets the player step between ships or pick one for an expedition.
 * Centering a ship stores its DB id in ShipModel.defaultShipDBid, which the select button and the
 * arrow check then read back. The genghuanjinengB toggle swaps the ship list for the skill grid
 * and turns off ship colliders, and the yingCangB toggle switches between two info views.
 * shipGrids is filled by the spawn callback in InitShips and cleared in OnDisable, so the toggles
 * reach only items spawned since the last enable.
 */
using UnityEngine; 
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using com.lorlatra.battlemodule;

public class mCurMotherShipPanel : PanelUnit
{
    public List<ShipShowGrid> shipGrids = new List<ShipShowGrid>();

    /// <summary>
    /// The widget getters read fixed slots of basePanel's grid, btns, toggle and view arrays, so
    /// the prefab must list its widgets in this order.
    /// </summary>
    public UIGrid shipGird {
        get {
            return base.basePanel.grid [0];
        }
    }
    
    public UIGrid shipSkillGrid {
        get {
            return base.basePanel.grid [1];
        }
    }
    
    public UICenterOnChild center_onchild {
        get {
            return shipGird.GetComponent<UICenterOnChild> ();
        }
    }    

    public GameObject leftBtn {
        get{ 
            return base.basePanel.btns [0];
        }
    }

    public GameObject rightBtn {
        get{ 
            return base.basePanel.btns [1];
        }
    }
    
    public GameObject chooseBtn {
        get {
            return base.basePanel.btns [2];
        }
    }
    
    public UIToggle yingCangB {
        get {
            return base.basePanel.toggle [0];
        }
    }
    public UIToggle genghuanjinengB {
        get {
            return base.basePanel.toggle [1];
        }
    }

    public GameObject shipInfoView {
        get {
            return base.basePanel.view [0];
        }
    }


    public GameObject shipInfoShow {
        get {
            return base.basePanel.view [1];
        }
    }

    public override void InitWidget () {       
        // Every button shares OnBtnClick, which dispatches on the GameObject's name; a name with
        // no matching case does nothing.
        foreach (GameObject go in base.basePanel.btns)
        {
            UIEventListener.Get (go).onClick += this.OnBtnClick;
        }            
    }

    public override  void OnEnable ()
    {
        InitView ();
    } 

    public override  void OnDisable () {
        shipGrids.Clear ();
    }

    protected override  void OnAddListener () {
        center_onchild.centerSignal+= OnDragCenterStart;
        EventDelegate.Add (genghuanjinengB.onChange, OnShowSkillsInfoViewToggle);
        EventDelegate.Add(yingCangB.onChange, OnyingCangBToggle);    
    }
 
    protected override  void OnRemoveListener () {
        center_onchild.centerSignal-= OnDragCenterStart;
        EventDelegate.Remove (genghuanjinengB.onChange, OnShowSkillsInfoViewToggle);
        EventDelegate.Remove(yingCangB.onChange, OnyingCangBToggle);
    }

    void OnDragCenterStart()
    {
        // Centering can fire with nothing centered; the stored id is then left unchanged.
        if(center_onchild.mCenteredObject==null){
            Debug.Log(" this !^^^^^^^^^");
            return;
        }
        ShipShowGrid showgrid=center_onchild.mCenteredObject.GetComponent<ShipShowGrid>();
        Singleton<ShipModel>.Instance.defaultShipDBid=showgrid.shipDBId;
    }
 

    public void OnBtnClick(GameObject btn) {
        // The grid is found here by path under mRoot rather than through center_onchild;
        // SwitchOffset moves the centered item one step left (-1) or right (1).
        Transform trs = mRoot.transform.Find ("Sprite/Scroll View/Grid");
        UICenterOnChild cpt_centerOnChild = trs.GetComponent<UICenterOnChild> ();
        switch (btn.name) {
            case "jiantouL":
                {
                    cpt_centerOnChild.SwitchOffset (-1);                    
                    break;
                }
            case "jiantouR":
                {
                    cpt_centerOnChild.SwitchOffset (1);                    
                    break;
                }
            case "shengjiB":
                {
                    Singleton<ShipCtrl>.Instance.AskShipUpdateLevel ();
                    break;
                }
            case "selectShip":
                // A ship already on an expedition can't be chosen: the text for error code 2023 is
                // shown as a tip and the panel stays open. Otherwise expedition mode is cleared,
                // the ship becomes the expedition model's current selection and the panel closes.
                if (Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid).onExpedition==false){
                    Singleton<ShipModel>.Instance.isExpedition = false;
                    Singleton<DataPool>.Instance.expeditionModel.curSelectShip = Singleton<ShipMgr>.Instance.GetByDBID (Singleton<ShipModel>.Instance.defaultShipDBid);
                    GameTools.ClosePanelID (PANEL_ID.MainScene_mCurMotherShipPanel);
                }else{  
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2023), 0f, false);              
                }
                break;
            case "mask":
                // The mask flips the skill toggle and applies the new value at once through
                // OnShowSkillsInfoViewToggle.
                genghuanjinengB.value = !genghuanjinengB.value;
                OnShowSkillsInfoViewToggle ();
                break;
            case "ruleInfoBtn":
                GameTools.AddChildInitialize(MainScene.instance.gameObject,UI.CarrierBattleRulePanel);
                break;
        }
    }    

    public void InitView () {
        InitShips ();
        InitShipSkill ();
    }

    void InitShips () {
        ArrayList spawnArgsList = new ArrayList ();
        List<Ship> shiplist = new List<Ship> ();
        foreach (KeyValuePair<long,Ship> kp in Singleton<ShipMgr>.Instance.ships) {
            shiplist.Add (kp.Value);
        }        
        //把头像排序一下，有空子系统将前面
        shiplist.Sort (GameTools.ShipHaveSkillEmptySortOrder);

        for (int i = 0; i < shiplist.Count; i++) {
            // Each ship's index is overwritten with its sorted position; SetShipSwitchBtn compares
            // this index to decide whether the arrows show, so the first ship (index 0) gets no
            // left arrow.
            shiplist [i].index = i;
        }
        
        foreach (Ship shipInfo in shiplist) {
            spawnArgsList.Add (new object[] {
                shipInfo // 0
            });
        }
        int index = 0;
        string path = UI.DragItem.prePath + "/" + UI.DragItem.ShipShowGrid;

        GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (shipGird, spawnArgsList, path, 1.0f, (DragItemPanel dragItemPanel) => {
            ShipShowGrid grid=dragItemPanel as ShipShowGrid;
            shipGrids.Add(grid);
            // Items are named by a counter in the order the spawn callback fires: "0", "1", and so
            // on.
            grid.transform.name = "" + index;
            index++;
        }, () => {
            shipGird.GetComponent<UICenterOnChild> ().Recenter ();   
        }, true));

    }

    void InitShipSkill () {
        //从第一级开始加载
        List<CfgShipskillVo> cfgShipskillVoList = StaticDataPool.configShipSkillPool.getList ().Where (t=>t.skill_level==1).ToList();

        // The level-1 configs are split by SpliteToArrays_CertainCols with a column count of 8;
        // each inner array becomes one row's argument list, with one single-element array holding
        // a skillId per cell.
        CfgShipskillVo[][] Splitedcfgshipskillvos = cfgShipskillVoList.ToArray ().SpliteToArrays_CertainCols (8);
        ArrayList[] spawn2dArgsList= new ArrayList[Splitedcfgshipskillvos.Length];

        for (int i = 0; i < spawn2dArgsList.Length; i++) {
            spawn2dArgsList[i]=new ArrayList();
            for (int j = 0; j < Splitedcfgshipskillvos[i].Length; j++) {
                spawn2dArgsList[i].Add (new object[] {
                    Splitedcfgshipskillvos[i][j].skillId
                });
            }
        }

        string reinItemPath = UI.DragItem.prePath + "/" + UI.DragItem.ShipSkillGridRow;
        string itemPath = UI.DragItem.prePath + "/" + UI.DragItem.ShipSkillGrid;       
        // Row and cell prefabs are spawned into shipSkillGrid; the completion callback shows the
        // skill area according to genghuanjinengB, but in expedition mode forces it hidden and
        // recomputes both arrows, which depend on that visibility.
        GameMain.Instance.StartCoroutine (GameTools.SpawnDrag2dArrayItems (shipSkillGrid, reinItemPath, spawn2dArgsList, itemPath, 1.0f,null, () => {
            shipSkillGrid.transform.parent.gameObject.SetActive(genghuanjinengB.value);
            if(Singleton<ShipModel>.Instance.isExpedition){
            	shipSkillGrid.transform.parent.gameObject.SetActive(false);      
                SetShipSwitchBtn(true);
                SetShipSwitchBtn(false);
            }                    
        }));

        // These two lines run as soon as the coroutine is started, not in its completion callback:
        // in expedition mode the choose button shows and the skill toggle is hidden, and the
        // reverse outside it.
        chooseBtn.SetActive (Singleton<ShipModel>.Instance.isExpedition);
        genghuanjinengB.gameObject.SetActive (!Singleton<ShipModel>.Instance.isExpedition);
    }   

    public void SetShipSwitchBtn (bool isLeft) {
        Ship shipInfo = Singleton<ShipMgr>.Instance.GetByDBID (Singleton<ShipModel>.Instance.defaultShipDBid);
        //一开始是会出现都不显示左右按钮的情况的
        bool isVisibleSkill= shipSkillGrid.transform.parent.gameObject.activeSelf;
        if (isLeft) {            
            // An arrow shows only while the skill area is hidden. Left needs index above 0; right
            // needs index below ShipMgr.index minus one, so with ShipMgr.index 4 a ship at index 3
            // gets no right arrow.
            leftBtn.gameObject.SetActive (!isVisibleSkill&&shipInfo.index > 0);
        } else {            
            rightBtn.gameObject.SetActive (!isVisibleSkill&& shipInfo.index < (Singleton<ShipMgr>.Instance.index - 1));
        }        
    }

    #region sence 功能地方
    public void OnShowSkillsInfoViewToggle () {
        // While skills are shown the ship items lose their colliders, so NGUI stops sending them
        // touches and drags; the arrows are recomputed because they depend on the skill area, and
        // yingCangB is hidden meanwhile.
        shipSkillGrid.transform.parent.gameObject.SetActive (genghuanjinengB.value);
        foreach (ShipShowGrid shipShowGrid in shipGrids) {
            shipShowGrid.transform.GetComponent<Collider> ().enabled = !genghuanjinengB.value;
        }        
        SetShipSwitchBtn (true);
        SetShipSwitchBtn (false);    
          
        yingCangB.gameObject.SetActive(!genghuanjinengB.value);
    }  
    #endregion
    public void OnyingCangBToggle()
    {
        // With yingCangB on, ship colliders are enabled, shipInfoView, view[2], view[3] and the
        // "default" child show, and view[4] sits at the origin; off reverses each of these and
        // shifts view[4] 394 units right.
        foreach (ShipShowGrid shipShowGrid in shipGrids) {
            shipShowGrid.transform.GetComponent<Collider> ().enabled = yingCangB.value;
        }
        shipInfoView.gameObject.SetActive(yingCangB.value);
        shipInfoShow.gameObject.SetActive(!yingCangB.value);
        yingCangB.transform.Find("default").gameObject.SetActive(yingCangB.value);
        yingCangB.transform.Find("onselect").gameObject.SetActive(!yingCangB.value);  
        base.basePanel.view[2].SetActive(yingCangB.value);
        base.basePanel.view[3].SetActive(yingCangB.value);
			if (yingCangB.value) {
				base.basePanel.view[4].transform.localPosition = Vector3.zero;
			} else {
				base.basePanel.view[4].transform.localPosition = new Vector3(394.0f, 0, 0);
			}
    }

}
