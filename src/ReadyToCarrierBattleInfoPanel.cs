/*
 * Runs the pre-battle electronic-warfare exchange between the left and right carriers, then hands
 * over to the ship battle view. Awake binds the two side panels to ShipFightModel data and
 * subscribes to two Messenger notifications. Each show_ecm_effect round stores its data in mData
 * and flies the bullet from the attacker's equipment slot to the target model. BulletMoveFinish
 * then plays the hit, ShipPlayFinish posts a tip and refreshes numbers, and EndToStartRound asks
 * ShipFightCtrl for the next round. End_ecm_effect sets isStartEcmAndShipBattle, so the start
 * button that first called mStart now closes this panel and reveals the FightControlPanel ship
 * battle panel. RealTimeEventManager delays chain the steps, and mData is shared across them until
 * ShipPlayFinish clears it.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using com.lorlatra.battlemodule;

public class ReadyToCarrierBattleInfoPanel : MonoBehaviour {
	public GameObject zidan;
	public GameObject StartBtn;
    public TweenPosition tweenPos;
    public TweenRotation tweenRotation;
	
	/// <summary>
	/// Left and right side panels, found by child name in Awake; EcmEffectData.leftOrRight chooses
	/// which one a round fires from and which one it hits.
	/// </summary>
	private ReadyToCarrierBattleInfo infoPanelL;
	private ReadyToCarrierBattleInfo infoPanelR;
    
    /// <summary>
    /// Data for the round in progress: set by ShowEcmBattle, read when the bullet lands and when
    /// the hit animation ends, then cleared in ShipPlayFinish.
    /// </summary>
    private ShipFightCtrl.EcmEffectData mData;
	/// <summary>
	/// Single marker instance created in Awake and moved under whichever target slot resists the
	/// round's ECM type; ShipPlayFinish hides it again at the end of each round.
	/// </summary>
	private GameObject ResistPrefab;

    [Header("电子战回合间隔时间")]
    public float fRoundTime = 0.5f;
    /// <summary>
    /// Delay after the last round, used only when the model still needs an ECM judgement, before
    /// the button switches to its second role.
    /// </summary>
    [Header("显示结束界面按钮时间")]
    public float fEndTime = 2f;
    // 是否开始电子战
    private bool isStartEcmAndShipBattle = false;
	/// <summary>
	/// Sets up the first phase: the start button shows text code 1091 and starts the exchange, and
	/// the bullet is hidden. The tween's finish list is cleared before BulletMoveFinish is added,
	/// so the callback is registered only once; the two listeners added here are removed in
	/// OnDisable.
	/// </summary>
	void Awake () {
        isStartEcmAndShipBattle = false;
        StartBtn.SetActive(true);
        var txt = StartBtn.transform.Find("btnNameC").GetComponent<UILabel>();
        txt.text = GameTools.GetErrCodeText(1091);
        zidan.SetActive(false);
        infoPanelL = transform.Find("left").GetComponent<ReadyToCarrierBattleInfo>();
        infoPanelR = transform.Find("right").GetComponent<ReadyToCarrierBattleInfo>();

		// Panels start with the model's current carrier data; ShipPlayFinish reassigns it after
		// each round so the shown numbers follow the model.
		infoPanelL.carrierData = Singleton<ShipFightModel>.Instance.letfShipData;
		infoPanelR.carrierData = Singleton<ShipFightModel>.Instance.rightShipData;
        ///< 监听电子战播放
        Messenger.AddListener_1<ShipFightCtrl.EcmEffectData>(NotiConst.show_ecm_effect, ShowEcmBattle);
        Messenger.AddListener(NotiConst.End_ecm_effect, ShowShipFirePanel);

        string panelPath = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.BATTLESCENE_SELECT_PREFAB);
        ResistPrefab = GameTools.AddChildInitialize(this.gameObject, panelPath);
        ResistPrefab.SetActive(false);
        // The same GotoButton click drives both phases; see ShowShipEcmFireAnimat.
        GameTools.RegisterBtn(transform, "GotoButton", ShowShipEcmFireAnimat);

        TweenPosition bulletPos = TransformHelper.FindChild<TweenPosition>(this.transform, "bullet");
        bulletPos.onFinished.Clear();
        bulletPos.onFinished.Add(new EventDelegate(BulletMoveFinish));
	}

    /// <summary>
    /// Releases pending delayed calls so a disabled panel does not receive ShowShipFireAnimat or
    /// ShipPlayFinish later.
    /// </summary>
    public void OnDisable()
    {
        Messenger.RemoveListener_1<ShipFightCtrl.EcmEffectData>(NotiConst.show_ecm_effect, ShowEcmBattle);
        Messenger.RemoveListener(NotiConst.End_ecm_effect, ShowShipFirePanel);
        RealTimeEventManager.Instance.ReleaseTimeEvent(ShowShipFireAnimat);
        RealTimeEventManager.Instance.ReleaseTimeEvent(ShipPlayFinish);
    }


    /// <summary>
    /// Button handler with two roles. Before the exchange ends it hides the button and starts the
    /// ECM sequence through ShipFightCtrl.mStart. Once ShowShipFireAnimat has set the flag, it
    /// closes this panel and activates the ship battle panel, but only if the registered
    /// FightControlPanel entry casts to FightControlPanel.
    /// </summary>
    public void ShowShipEcmFireAnimat()
    {
        if (isStartEcmAndShipBattle)
        {
            GameTools.ClosePanelID(PANEL_ID.ReadyToCarrierBattleInfoPanel);
            FightControlPanel fightControlPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
            if (fightControlPanel != null)
            {
                fightControlPanel.shipBattlePanel.gameObject.SetActive(true);
            }
            return;
        }
        StartBtn.SetActive(false);
        Singleton<ShipFightCtrl>.Instance.mStart();
    }

    /// <summary>
    /// Called on End_ecm_effect. When NeedECMJudge is true the button change waits fEndTime seconds
    /// (2 by default); otherwise it happens immediately.
    /// </summary>
    public void ShowShipFirePanel()
    {
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {
            RealTimeEventManager.Instance.AddTimeEvent(fEndTime, ShowShipFireAnimat);
        }
        else
        {
            ShowShipFireAnimat();
        }
    }
    /// <summary>
    /// Switches the start button to its second role, labelled with text code 1092.
    /// </summary>
    public void ShowShipFireAnimat()
    {
        isStartEcmAndShipBattle = true;
        StartBtn.SetActive(true);
        var txt = StartBtn.transform.Find("btnNameC").GetComponent<UILabel>();
        txt.text = GameTools.GetErrCodeText(1092);
    }

    /// <summary>
    /// Tween finish callback for the bullet flight. For each enemy equip whose resist type equals
    /// this round's ECM enemyType, the marker moves to the target-side slot with the same
    /// shipEquipId, at half scale in x and y; with one marker instance the last match wins.
    /// </summary>
    public void BulletMoveFinish()
    {
        zidan.SetActive(false);
        if (Singleton<ShipFightModel>.Instance.enemyShipData.ResistEcmShipEquips != null &&
            Singleton<ShipFightModel>.Instance.enemyShipData.ResistEcmShipEquips.Count > 0)
        {
           
            foreach (com.lorlatra.battlemodule.MotherShipData.ShipEquipData sp in
                Singleton<ShipFightModel>.Instance.enemyShipData.ResistEcmShipEquips)
            {
                if (sp.resistEcmInfos.resisEcmType == mData.ecmInfo.enemyType)
                {
                    ReadyToCarrierBattleInfo carrierInfo;
                    // leftOrRight true means the left side fired, so the target is the right
                    // panel, matching the choice in ShowAtkBattle.
                    if (mData.leftOrRight)
                    {
                        carrierInfo = infoPanelR;
                    }
                    else
                    {
                        carrierInfo = infoPanelL;
                    }
                    for (int i = 0; i < carrierInfo.carrierEquips.Length; i++)
                    {
                        CarrierEquipSlot slot = carrierInfo.carrierEquips[i];
                        if (slot.shipEquipId == sp.shipEquipId)
                        {
                            ResistPrefab.transform.parent = slot.transform;
                            ResistPrefab.transform.localPosition = Vector3.zero;
                            ResistPrefab.transform.localScale = new Vector3(0.5f, 0.5f, 0);
                            ResistPrefab.SetActive(true);
                            break;
                        }
                    }
                }
            }
        }
        // Plays the hit on the target model: Rebind resets the Animator before enabling it, and
        // the lightning child stays visible until ShipPlayFinish hides it 0.5 seconds later.
        if (mData != null)
        {
            if (mData.leftOrRight)
            {
                transform.Find("right/right").GetComponent<Animator>().Rebind();
                transform.Find("right/right").GetComponent<Animator>().enabled = true;
                transform.Find("right/right/shandian").gameObject.SetActive(true);
            }
            else
            {
                transform.Find("left/left").GetComponent<Animator>().Rebind();
                transform.Find("left/left").GetComponent<Animator>().enabled = true;
                transform.Find("left/left/shandian").gameObject.SetActive(true);
            }
            ///< 战舰播放的时间和延时
            RealTimeEventManager.Instance.AddTimeEvent(0.5f, ShipPlayFinish);
            
        }
        
    }

    /// <summary>
    /// Ends a round: hides the hit effect and posts a tip (code 1089 when isWin, else 1090) with
    /// the buff name looked up by ecmid. It then refreshes the side picked by CurLeft, clears mData
    /// and schedules EndToStartRound after fRoundTime.
    /// </summary>
    void ShipPlayFinish()
    {
        if (mData != null)
        {
            if (mData.leftOrRight)
            {
                transform.Find("right/right").GetComponent<Animator>().enabled = false;
                transform.Find("right/right/shandian").gameObject.SetActive(false);
            }
            else
            {
                transform.Find("left/left").GetComponent<Animator>().enabled = false;
                transform.Find("left/left/shandian").gameObject.SetActive(false);
            }
        }

        cfg_ship_buff buff = StaticDataPool.configShipBuffPool._datapool[mData.ecmInfo.ecmid];
        if (mData.isWin)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1089, buff.name));
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1090, buff.name));
        }
        // CurLeft true refreshes the right panel from rightShipData, otherwise the left panel from
        // letfShipData; carrierData is reassigned first so ShowChangeLableNumber reads the latest
        // values.
        if (Singleton<ShipFightModel>.Instance.CurLeft)
        {
            infoPanelR.carrierData = Singleton<ShipFightModel>.Instance.rightShipData;
            infoPanelR.ShowChangeLableNumber(mData);
        }
        else
        {
            infoPanelL.carrierData = Singleton<ShipFightModel>.Instance.letfShipData;
            infoPanelL.ShowChangeLableNumber(mData);
        }
        mData = null;
        ResistPrefab.SetActive(false);
        RealTimeEventManager.Instance.AddTimeEvent(fRoundTime, EndToStartRound);
        // 间隔后开始下次电子战
    }

    /// <summary>
    /// Removes its own RealTimeEventManager entry, then reports the round as judged and asks
    /// ShipFightCtrl to start the next ECM round.
    /// </summary>
    void EndToStartRound()
    {
        RealTimeEventManager.Instance.ReleaseTimeEvent(EndToStartRound);
        Singleton<ShipFightCtrl>.Instance.OnECMJudgeFinish();
        Singleton<ShipFightCtrl>.Instance.StartECM();
    }

    /// <summary>
    /// Sets up the bullet flight. fromPos starts as the matching slot's quality-widget local
    /// position and adds each parent's localPosition until the parent is this panel, giving a
    /// position in this panel's space without parent rotation or scale. toPos is built the same way
    /// from the target mujian model. If no slot id equals data.id, fromPos stays the last slot's
    /// own local position; with no slots it stays zero.
    /// </summary>
    public void ShowAtkBattle(ShipFightCtrl.EcmEffectData data)
    {
        zidan.SetActive(true);
        Transform tmp = null;
        Transform EnemyModel = null;
        Vector3 fromPos = new Vector3();
        Vector3 toPos = new Vector3();
        ReadyToCarrierBattleInfo carrierInfo;
        //自己发射电子战
        if (data.leftOrRight)
        {
            carrierInfo = infoPanelL;
            EnemyModel = transform.Find("right/right/mujian");
        }
            // 敌方发射电子战
        else
        {
            carrierInfo = infoPanelR;
            EnemyModel = transform.Find("left/left/mujian");
        }
        for (int i = 0; i < carrierInfo.carrierEquips.Length; i++)
        {
            CarrierEquipSlot slot = carrierInfo.carrierEquips[i];
            tmp = slot.quality.transform;
            fromPos = tmp.transform.localPosition;
            if (slot.shipEquipId == data.id)
            {
                while (tmp.parent.name != gameObject.name)
                {
                    fromPos = fromPos + tmp.parent.localPosition;
                    tmp = tmp.parent;
                }
                break;
            }

        }
        zidan.transform.localPosition = fromPos;

        toPos = EnemyModel.transform.localPosition;
        while (EnemyModel.parent.name != gameObject.name)
        {
            toPos = toPos + EnemyModel.parent.localPosition;
            EnemyModel = EnemyModel.parent;
        }

        // Vector3.Angle is unsigned (0 to 180) and measures the two positions as vectors from this
        // panel's origin. Example: fromPos (-300, 0, 0) and toPos (300, 0, 0) give 180, so a left
        // shot gets z = 0 and a right shot gets z = 180.
        float angle = Vector3.Angle(fromPos, toPos);//求出两向量之间的夹角

        #region  攻击的方向不同子物体的位置和角度计算方式不同

        // ResetToBeginning before replacing from and to restarts the flight for each round; when
        // it finishes, BulletMoveFinish runs.
        tweenPos.ResetToBeginning();
        tweenPos.from = fromPos;
        tweenPos.to = toPos;
        tweenPos.PlayForward();

        if (data.leftOrRight)
        {
            //(转换为欧拉角)
            zidan.transform.localRotation = Quaternion.Euler(0, 0, 180 - angle);
        }
        else
        {
            //(转换为欧拉角)
            zidan.transform.localRotation = Quaternion.Euler(0, 0, angle);
        }

        #endregion
    }

    /// <summary>
    /// Messenger handler for show_ecm_effect; the stored data is what BulletMoveFinish and
    /// ShipPlayFinish read later.
    /// </summary>
    public void ShowEcmBattle(ShipFightCtrl.EcmEffectData data)
    {
        mData = data;
        ShowAtkBattle(mData);
    }
}
