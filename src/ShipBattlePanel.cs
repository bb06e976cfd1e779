/*
 * Plays the ship-versus-ship battle animation as a four-step state machine (none,
 * showAttackEffect, showFnishEffect, flyToEnd), then requests the result view. Each Before_ method
 * sets up its step and schedules the move to the next one with a vp_Timer delay taken from
 * shipFightConfig, EnterSceneTime through EnterSceneTime4. SwitchState runs the old state's After_
 * method and then the new state's Before_ method, and Update calls the per-frame On_ hook.
 * OnEnable restarts at none. OnDisable runs the current state's After_ method, which in flyToEnd
 * moves both ship icons under anchor and fills their debuff grids. The show_shipFire_resoult
 * broadcast comes from the skip button or the last timer, and isskip keeps the timer from sending
 * it twice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 战舰开战界面 
/// </summary>
public class ShipBattlePanel : MonoBehaviour
{
    /// <summary>
    /// Enabled 0.1 seconds into Before_none and disabled when leaving showAttackEffect.
    /// </summary>
    public Animator anim;

    public GameObject fightanimObj;
    /// <summary>
    /// 左边战舰图标
    /// </summary>
    public UITexture leftShipIcon;
    /// <summary>
    /// 左边战舰Buff栏
    /// </summary>
    public UIGrid leftBuffLit;

	/// <summary>
	/// Set by ClickSkip and reset in OnEnable; it stops the flyToEnd timer from broadcasting the
	/// result after a skip already did.
	/// </summary>
	public bool isskip;
    /// <summary>
    /// 左边战舰投射物
    /// </summary>
    public List<GameObject> left_TouShe_list;

    /// <summary>
    /// 左边战舰命中效果组
    /// </summary>
    public List<GameObject> left_MingZhong_list;

    /// <summary>
    /// A win effect plays by activating its object, while a fail effect plays by enabling its
    /// Animator; see Before_showFnishEffect.
    /// </summary>
    public GameObject left_win_Fx;
    public GameObject left_fail_Fx;

    /// <summary>
    /// 右边战舰图标
    /// </summary>
    public UITexture rightShipIcon;

    /// <summary>
    /// 右边战舰Buff栏
    /// </summary>
    public UIGrid rightBuffLit;

    /// <summary>
    /// 右边战舰投射物
    /// </summary>
    public List<GameObject> right_TouShe_list;

    /// <summary>
    /// 右边战舰命中效果组
    /// </summary>
    public List<GameObject> right_MingZhong_list;

    public GameObject right_win_Fx;
    public GameObject right_fail_Fx;

    public Transform left_second_pos;
    public Transform right_second_pos;

    /// <summary>
    /// Target local position and scale copied onto each ship icon once After_flyToEnd reparents it
    /// under anchor.
    /// </summary>
    public Transform leftToPosition;
    public Transform rightToPosition;

    public UILabel labLeftShipName;
    public UILabel labLeftAtkPower;
    public UILabel labRightShipName;
    public UILabel labRightAtkPower;

    public UI2DSprite spr2DNameBgLeft;
    public UI2DSprite spr2DNameBgRight;

	public GameObject skipbtn;
	
	/// <summary>
	/// Parent for the icons after flyToEnd; its _leftList and _rightList children hold the debuff
	/// grids.
	/// </summary>
	public Transform anchor;
	/// <summary>
	/// Reassigned in Before_flyToEnd from the nearest UIRoot above this panel.
	/// </summary>
	public UIRoot root;

    /// <summary>
    /// The skip button works in any state and broadcasts the result at once.
    /// </summary>
    void Start()
    {
		UIEventListener.Get(this.skipbtn).onClick = ClickSkip;
        
    }

    /// <summary>
    /// 登入
    /// </summary>
    public void OnEnable()
    {
        // State is set directly rather than through SwitchState, so no After_ method runs for the
        // previous state before Before_none restarts the sequence; hit and win effects are hidden
        // first.
        state = State.none;
        left_win_Fx.SetActive(false);
        right_win_Fx.SetActive(false);
        left_MingZhong_list.ForEach(fx => fx.SetActive(false));
        right_MingZhong_list.ForEach(fx => fx.SetActive(false));
        Before_none();
		isskip = false;
    }

    /// <summary>
    /// 登出
    /// </summary>
    public void OnDisable()
    {
        // Runs the current state's After_ method without changing state; from flyToEnd this is
        // what moves the icons and fills the debuff grids.
        switch (state)
        {
            case State.none:
                After_none();
                break;
            case State.showAttackEffect:
                After_showAttackEffect();
                break;
            case State.showFnishEffect:
                After_showFnishEffect();
                break;
            case State.flyToEnd:
                After_flyToEnd();
                break;
        }
    }

    public void Update()
    {
        // Calls the current state's per-frame hook; flyToEnd has none.
        switch (state)
        {
            case State.none:
                On_none();
                break;
            case State.showAttackEffect:
                On_showAttackEffect();
                break;
            case State.showFnishEffect:
                on_showFnishEffect();
                break;
            case State.flyToEnd:
                break;
        }
    }

    #region state == State.none
    
    /// <summary>
    /// 准备出场
    /// </summary>
    public void Before_none()
    {
        // Sets both icons and keeps the fight animation object hidden, then nests two timers:
        // after 0.1 s the Animator is enabled, and EnterSceneTime seconds after that the state
        // moves to showAttackEffect.
        GameTools.ShowMotherShipPicIcon(leftShipIcon, Singleton<ShipFightModel>.Instance.letfShipData.shipId);
        GameTools.ShowMotherShipPicIcon(rightShipIcon, Singleton<ShipFightModel>.Instance.rightShipData.shipId);
        fightanimObj.SetActive(false);
        vp_Timer.In(0.1f, () => {
            this.anim.enabled = true;
            vp_Timer.In(Singleton<ShipFightModel>.Instance.shipFightConfig.EnterSceneTime, () =>
             {
                 SwitchState(State.showAttackEffect);
             });
        });
        #region 初始化左右的战舰名字
        InitLabShipName();
        #endregion
        InitNameBg(true, spr2DNameBgLeft);
        InitNameBg(false, spr2DNameBgRight);
    }
    /// <summary>
    /// 修改名字背景的显示
    /// </summary>
    /// <param name="isLeft"></param>
    /// <param name="spr2DNameBg"></param>
    private void InitNameBg(bool isLeft,UI2DSprite spr2DNameBg)
    {
        // The sprite path is preTopPath + "/" + "Left" or "Right", so both backgrounds load from
        // the same folder.
        string pathname = isLeft ? "Left" : "Right";
        Sprite newSprite = FixTool.LoadSprite(FixTool.GetArrStringToString(ResourcePath.Model.Hero.preTopPath, "/", pathname));
        spr2DNameBg.sprite2D = newSprite;
    }
    /// <summary>
    /// 初始化战舰的名字
    /// </summary>
    private void InitLabShipName()
    {
        labLeftShipName.text = Singleton<RoleModel>.Instance.nickname;
        // The obscured attack value is read as a float and cast to int, which truncates toward
        // zero: 1234.9 shows as 1234.
        int damage = (int)(float)Singleton<ShipFightModel>.Instance.letfShipData.GetProp<ObscuredFloat>(ShipProp.SHIP_ATTACK).Value;
        labLeftAtkPower.text = damage.ToString();
        // Battle types 1 and 3 show text code 3116 in place of an enemy name; every other type
        // uses enemyName from readyFightModel.
        if (DataPool.shareFightData.readyFightModel.battleType == 1 || DataPool.shareFightData.readyFightModel.battleType == 3)
        {
            labRightShipName.text = GameTools.GetErrCodeText(3116);
        }
        else
        {
            labRightShipName.text = DataPool.shareFightData.readyFightModel.enemyName;
        }
        damage = (int)(float)Singleton<ShipFightModel>.Instance.rightShipData.GetProp<ObscuredFloat>(ShipProp.SHIP_ATTACK).Value;
        labRightAtkPower.text = damage.ToString();
    }

    /// <summary>
    /// 战舰攻守状态，含电子战信息展示。
    /// </summary>
    /// <param name="shipData"></param>
    /// <param name="touShe_List"></param>
    private void ShowShipEquipEcmInfos(MotherShipData shipData, List<GameObject> touShe_List)
    {
    }
    /// <summary>
    /// 为战舰特殊属性状态-逻辑实现
    /// </summary>
    public void On_none()
    {

    }

    /// <summary>
    /// 战舰特殊属性状态-收尾操作
    /// </summary>
    public void After_none()
    {
    }

    #endregion

    #region state == State.showAttackEffect
    public void Before_showAttackEffect()
    {
        // Shows the fight animation object, turns on the hit effects named by each side's EcmInfos
        // keys, and after EnterSceneTime2 seconds moves to showFnishEffect.
        Debug.Log("开始 命中效果的展示"+Time.time);
        fightanimObj.SetActive(true);
        ShowBeEcms(Singleton<ShipFightModel>.Instance.letfShipData, left_MingZhong_list);
        ShowBeEcms(Singleton<ShipFightModel>.Instance.rightShipData, right_MingZhong_list);
        vp_Timer.In(Singleton<ShipFightModel>.Instance.shipFightConfig.EnterSceneTime2, () =>
        {
            SwitchState(State.showFnishEffect);
        });
    }

    /// <summary>
    /// 对方被电子战命中的光效展示
    /// </summary>
    /// <param name="shipData"></param>
    /// <param name="beAttacked_fxs"></param>
    private void ShowBeEcms(MotherShipData shipData, List<GameObject> beAttacked_fxs)
    {
        foreach (ShipEquipBuffType key in shipData.EcmInfos.Keys)
        {
            // Buff type values map to list positions offset by one: type 1 uses element 0 and type
            // 3 uses element 2. Every key must be at least 1 and no more than the list's count, or
            // the indexer throws.
            int index = (int)key - 1;
            beAttacked_fxs[index].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 为命中效果状态-逻辑实现
    /// </summary>
    public void On_showAttackEffect()
    {

    }


    /// <summary>
    /// 命中效果状态-收尾操作
    /// </summary>
    public void After_showAttackEffect()
    {
        // Stops the entry Animator once the hit effects have been shown.
        this.anim.enabled = false;
    }

    #endregion

    #region state == State.showFnishEffect
    public void Before_showFnishEffect()
    {
        // false 为左边输了  true 右边输了 假如是0p19 右边 打 左边
        if( Singleton<ShipFightModel>.Instance.IsLeftShipFireWin == 1)
        {
            left_win_Fx.gameObject.SetActive(true);
            right_fail_Fx.GetComponent<Animator>().enabled = true;
        }
        else if (Singleton<ShipFightModel>.Instance.IsLeftShipFireWin == 0)
        {
            right_win_Fx.gameObject.SetActive(true);
            left_fail_Fx.GetComponent<Animator>().enabled = true;
        }

        vp_Timer.In(Singleton<ShipFightModel>.Instance.shipFightConfig.EnterSceneTime3, () =>
        {
            SwitchState(State.flyToEnd);
        });
    }

 

    
    public void on_showFnishEffect()
    {

    }

    public void After_showFnishEffect()
    {

    }

    #endregion

    #region state == State.flyToEnd
    public void Before_flyToEnd()
	{
		// Finds the UIRoot above this panel, then after EnterSceneTime4 broadcasts the result
		// unless ClickSkip already did.
		root = NGUITools.FindInParents<UIRoot>(gameObject);
        vp_Timer.In(Singleton<ShipFightModel>.Instance.shipFightConfig.EnterSceneTime4, () =>
        {
            if (!isskip)
            {
                Messenger.Broadcast(NotiConst.show_shipFire_resoult);
            }
        });
    }
    /// <summary>
    /// Sets the skip flag before broadcasting, so a pending flyToEnd timer does not send
    /// show_shipFire_resoult a second time.
    /// </summary>
    public void ClickSkip(GameObject goObj)
    {
        isskip = true;
        Messenger.Broadcast(NotiConst.show_shipFire_resoult);
    }
    /// <summary>
    /// 切换界面到解散状态
    /// </summary>
    public void After_flyToEnd()
    {
        // Within this class only OnDisable leaves flyToEnd, so this runs as the panel is hidden.
        // Each side fills its debuff grid under anchor. Its icon then gets a new material copied
        // from the current one with _IfMask set to 1, leaving the original material unchanged, and
        // is reparented under anchor at the target position and scale; MarkParentAsChanged lets
        // NGUI find the widget's new panel.
        ShowDianZiZhanFire(Singleton<ShipFightModel>.Instance.letfShipData, anchor.transform.Find("_leftList").GetComponent<UIGrid>(), SideType.SIDE_TYPE_LEFT);
        Material newmaterleft = new Material(leftShipIcon.material);
        newmaterleft.CopyPropertiesFromMaterial(leftShipIcon.material);
        newmaterleft.SetFloat("_IfMask",1);
        leftShipIcon.material = newmaterleft;
        leftShipIcon.transform.parent =anchor.transform;
        leftShipIcon.transform.localPosition = leftToPosition.localPosition;
        leftShipIcon.transform.localScale = leftToPosition.localScale;
        NGUITools.MarkParentAsChanged(leftShipIcon.gameObject);

        ShowDianZiZhanFire(Singleton<ShipFightModel>.Instance.rightShipData,anchor.transform.Find("_rightList").GetComponent<UIGrid>(), SideType.SIDE_TYPE_RIGHT);
        Material newmaterright = new Material(rightShipIcon.material);
        newmaterright.CopyPropertiesFromMaterial(rightShipIcon.material);
        newmaterright.SetFloat("_IfMask", 1);
        rightShipIcon.material = newmaterright;
        rightShipIcon.transform.parent = anchor.transform;
        rightShipIcon.transform.localPosition = rightToPosition.localPosition;
        rightShipIcon.transform.localScale = rightToPosition.localScale;
        NGUITools.MarkParentAsChanged(rightShipIcon.gameObject);
    }

    /// <summary>
    /// 显示电子战Debuff处理早 p19
    /// </summary>
    /// <param name="curShipData"></param>
    /// <param name="curGird"></param>
    /// <param name="type"></param>
    void ShowDianZiZhanFire(MotherShipData curShipData, UIGrid curGird, SideType type)
    {
        // 刷新电子战buff
        
        System.Collections.ArrayList allData = new System.Collections.ArrayList();

        // Builds one entry per ECM info as {sideType, buff type, ecmid, strength}, so a key
        // holding two infos gives two entries.
        foreach (ShipEquipBuffType key in curShipData.EcmInfos.Keys)
        {
            List<MotherShipData.ShipEquipData.ECMInfo> ecmlist = null;
            if (curShipData.EcmInfos.TryGetValue(key, out ecmlist))
            {
                for (int i = 0; i < ecmlist.Count; i++)
                   allData.Add(new object[] { curShipData.sideType, key, ecmlist[i].ecmid, ecmlist[i].strength});
            }
        }
        // 重新计算加成Buff
        Singleton<ShipFightScene_BebuffGrid_Model>.Instance.ClearShipBebuff();
        // After the bebuff model is cleared, one {sideType, ZhiYuanType, Id, Strength} entry is
        // appended for each equip of the side's DataPool mother ship that has addRateValues. These
        // entries also carry curShipData.sideType.
        MotherShipData myShip = (type == SideType.SIDE_TYPE_LEFT) ? DataPool.shareFightData.leftMotherShip : DataPool.shareFightData.rightMotherShip;
        for (int i = 0; i < myShip.shipEquips.Count; i++)
        {
            if (myShip.shipEquips[i].addRateValues != null)
            {
                allData.Add(new object[] { curShipData.sideType, myShip.shipEquips[i].addRateValues.ZhiYuanType, myShip.shipEquips[i].addRateValues.Id, myShip.shipEquips[i].addRateValues.Strength});
            }
        }

        string prefabPath = FixTool.GetArrStringToString(UI.DragItem.prePath, "/",
            UI.DragItem.ShipEquipDeBuffGrid);
        // The coroutine runs on GameMain because this method runs from OnDisable, and Unity does
        // not start coroutines on a MonoBehaviour whose GameObject has been deactivated.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(curGird, allData, prefabPath, 1));
    }
    #endregion

    /// <summary>
    /// Current step; changed through SwitchState everywhere except OnEnable, which sets it to none
    /// directly.
    /// </summary>
    public State state = State.none;

    public enum State
    {
        /// <summary>
        /// 什么都不做
        /// </summary>
        none,

        /// <summary>
        /// 展示敌人方或是自己方TouShe的效果
        /// </summary>
        showAttackEffect,

        /// <summary>
        /// 展示输赢效果
        /// </summary>
        showFnishEffect,

        /// <summary>
        /// 解散效果
        /// </summary>
        flyToEnd,
    }

    /// <summary>
    /// 切换状态
    /// </summary>
    /// <param name="newState">New state.</param>
    public void SwitchState(State newState)
    {
        // A request for the current state is ignored, so a repeated timer cannot rerun a Before_
        // method. Otherwise the old state's After_ runs before the state changes and the new
        // state's Before_ runs after. Example: going from showAttackEffect to showFnishEffect
        // first disables anim, then starts the win or fail effects.
        if (state == newState)
        {
            return;
        }

        switch (state)
        {
            case State.none:
                After_none();
                break;
            case State.showAttackEffect:
                After_showAttackEffect();
                break;
            case State.showFnishEffect:
                After_showFnishEffect();
                break;
            case State.flyToEnd:
                After_flyToEnd();
                break;
            default:
                break;
        }

        state = newState;

        switch (state)
        {
            case State.none:
                Before_none();
                break;
            case State.showAttackEffect:
                Before_showAttackEffect();
                break;
            case State.showFnishEffect:
                Before_showFnishEffect();
                break;
            case State.flyToEnd:
                Before_flyToEnd();
                break;
            default:
                break;
        }
    }
}
