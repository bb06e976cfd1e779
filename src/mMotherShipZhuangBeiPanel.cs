/*
 * Shows every level-1 ship config as a centered scroll list beside an outfitting view and, for
 * ships not owned, a build view. Centering an item stores its ship id in ShipModel, and
 * OnSelectShipChange reads that id back to decide which views show. OnSelectShipChange runs on
 * enable, on the selected-ship-change message and on the creation-effect-finished message.
 */
using UnityEngine; 
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class mMotherShipZhuangBeiPanel : PanelUnit {
	public List<ShipGrid> shipGrids = new List<ShipGrid> ();

	public UIGrid shipGird {
		get {
			return base.basePanel.grid [0];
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
	    
    public GameObject zhaungPeiPanel
    {
        get
        {
            return base.basePanel.view[0];
        }
    }
    public GameObject buildPanel
    {
        get
        {
            return base.basePanel.view[1];
        }
    }
    
	public override void InitWidget () {       
		foreach (GameObject go in base.basePanel.btns)
		{
			UIEventListener.Get (go).onClick += this.OnBtnClick;
		}            
	}

	public override  void OnEnable () {
        
        InitView ();


	
	}

	public override  void OnDisable () {
		// Disabling this panel also hides the equipment-use panel.
		Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.ShipEquipUsePanel].Hide ();
	}

	protected override  void OnAddListener () {
        center_onchild.centerSignal+= OnDragCenterStart;
        Messenger.AddListener(NotiConst.gameModel_ship_zhuangpei_curSelectShip_changeSignal.ToString(),OnSelectShipChange);
        // 制造舰船的 情况 需要在演示舰船创建完毕后 再去指定索引
       Messenger.AddListener(NotiConst.gameView_ship_create_effectFinish.ToString(),OnSelectShipChange);
	}

	protected override  void OnRemoveListener () {
        center_onchild.centerSignal-= OnDragCenterStart;
		Messenger.RemoveListener(NotiConst.gameModel_ship_zhuangpei_curSelectShip_changeSignal.ToString(),OnSelectShipChange);
        Messenger.RemoveListener(NotiConst.gameView_ship_create_effectFinish.ToString(),OnSelectShipChange);
	}
   
    void OnDragCenterStart()
    {
        if(center_onchild.mCenteredObject==null){
            Debug.Log(" this !^^^^^^^^^");
            return;
        }
        ShipGrid grid= center_onchild.mCenteredObject.GetComponent<ShipGrid>();
        Singleton<ShipModel>.Instance.zhuangPei_shipId=grid.shipId;
        // Both ids get the centered ship; mMotherShipInitPanel clears the second when its return
        // button is pressed.
        Singleton<ShipModel>.Instance.curZhuangPeiToMuJianShipId=grid.shipId;
    }
	    

	public void OnBtnClick (GameObject btn) {
		switch (btn.name) {
			case "jiantouL":
			{
                this.center_onchild.SwitchOffset (-1);
				break;
			}
			case "jiantouR":
			{
                this.center_onchild.SwitchOffset (1);
				break;
			}
		}
	}

	public void InitView () {
		InitShips ();
		// This runs right after the spawn coroutine starts, so it uses the ship id already stored
		// in ShipModel, not the item centered after spawning.
		OnSelectShipChange();
	}


	void InitShips () {
		ArrayList spawnArgsList = new ArrayList ();
		// Only level-1 configs are listed, and they are sorted only while the build-ship dot would
		// show.
		List<CfgShipVo> cfg_shipVoList = StaticDataPool.configShipPool._datapool.Where (t=>t.level==1).ToList ();
        //如果是显示建造界面 就对舰船列表进行排序
        if (GameTools.GetRubyView(RubyType.BUILD_SHIP))
          cfg_shipVoList.Sort(GameTools.ShipHaveBuildSortOrder);
		for (int i = 0; i < cfg_shipVoList.Count; i++) {
			spawnArgsList.Add (new object[] {
				cfg_shipVoList [i].id // 0
			});
		}
		int index = 0;
		// shipGrids is cleared before spawning, so repeated enables don't keep references from
		// earlier runs.
		shipGrids.Clear ();
		string path = UI.DragItem.prePath + "/" + UI.DragItem.ShipGrid;
		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (shipGird, spawnArgsList, path, 1.0f, (DragItemPanel dragItemPanel) => {
			ShipGrid grid=dragItemPanel as ShipGrid;
            shipGrids.Add(grid);
			grid.transform.name = "" + index;
			index++;
		}, () => {
            shipGird.GetComponent<UICenterOnChild> ().Recenter ();   
		}, true));

	}

    public void OnSelectShipChange()
    {
        // Both branches show and refresh the outfitting view with false; only when no owned ship
        // matches the id is the build view also shown and initialized.
        Ship shipInfo= Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);     
        //有舰船说明 是有库存 制造中就不会有此船
        if(shipInfo!=null){
            zhaungPeiPanel.gameObject.SetActive(true);
            zhaungPeiPanel.GetComponent<ship_zhuangpei_panel>().InitView(false);
            buildPanel.gameObject.SetActive(false);
           
        }else{
            zhaungPeiPanel.gameObject.SetActive(true);
            zhaungPeiPanel.GetComponent<ship_zhuangpei_panel>().InitView(false);
            buildPanel.gameObject.SetActive(true);
            buildPanel.GetComponent<ship_build_panel>().InitView();
        }
    }




}
