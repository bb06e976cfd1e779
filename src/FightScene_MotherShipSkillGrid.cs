/*
 * Drives one mothership skill button in battle. InitModel takes the ship and skill data, wires the
 * skill's morale and cooldown signals to the button's visuals, and builds the drag arrow and
 * pointer children in InitView. Presses go out through pressSignal. A drag moves the pointer and
 * stretches the arrow toward it; on release over the battle background, the skill is cast at the
 * map node under the cursor. The arrow only exists after InitView, so every input handler returns
 * early until InitModel has run, and Update keeps the ready glow in step with morale and cooldown
 * each frame.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
public class FightScene_MotherShipSkillGrid : DragItemPanel
{

    public UIRoot mRoot;
    public UI2DSprite arrow;
    public UILabel moraleUse;
    public GameObject point;
    public GameObject arenaFx;

    [SerializeField]
    public MotherShipData shipData;
    public MotherShipSkillDataV2 skillData;
    public vp_Timer.Handle curTimer;
    /// <summary>
    /// Index into the ship's skill_slots; -1 means no index was passed, and InitView then skips the
    /// lock and empty-slot display.
    /// </summary>
    public int skillIndex = -1;
    public bool isCd = false;

    /// <summary>
    /// 技能总冷却
    /// </summary>
    private Transform cdBgTransform;

    void Awake()
    {
        // Cached once; the child may be absent, so most later uses check it for null before
        // toggling it.
        cdBgTransform = transform.Find("CD_BG");
    }

    void Start()
    {
        mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
        // The range effect is only created if this button's collider is enabled at start, and it
        // stays hidden until a drag on an area-target skill shows it.
        if (transform.GetComponent<BoxCollider>().enabled == true)
        {
            var poolobj = NGUITools.LoadAsset<GameObject>(ResourcePath.FxTmp.Env.SkillDragAreanFxPath);
            arenaFx = GameObject.Instantiate(poolobj);
            arenaFx.gameObject.SetActive(false);
        }
    }
    public override void InitModel(object curargs)
    {
        // args[0] is the ship and args[1] the skill; an optional args[2] gives the slot index.
        object[] args = (object[])curargs;
        shipData = (MotherShipData)args[0];
        skillData = (MotherShipSkillDataV2)args[1];
        if (args.Length > 2)
            skillIndex = (int)args[2];
        if (skillData != null)
        {
            // In the guide battle state, the skill with this id has its morale cost overwritten on
            // the shared skill data before the view reads it.
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.newBattleGuidefightStart.ToString())
            {
                if (skillData.skillId == 10501)
                    skillData.moralUse = 350;
            }

            // Only unlocked skills listen to morale and cooldown; OnDisable removes the handlers
            // under the same condition, so each add has a matching remove.
            if (!skillData.isLocked)
            {
                shipData.moralChangedSignal += OnMoralChanged;
                skillData.startCDsignal += OnSkill_Cd_Start;
                skillData.duringCDsignal += OnSkill_Cd_During;
                skillData.endCDsignal += OnSkill_Cd_Over;
            }
        }
        InitView();
    }

    /// <summary>
    /// Raised from OnPress with this button and the pressed state; whoever assigns it decides what
    /// a press does.
    /// </summary>
    public System.Action<FightScene_MotherShipSkillGrid, bool> pressSignal;

    private void Update()
    {
        if (skillData != null)
        {
            if (skillData.isLocked == true)
                return;
            // Ready means out of cooldown with enough morale, e.g. a cost of 350 and morale of
            // 400; the glow then shows and the CD background is hidden.
            if (skillData.isCD == false && shipData.curMorale >= skillData.moralUse)
            {
                this.transform.Find("FX/faguang").gameObject.SetActive(true);
                if (cdBgTransform)
                    cdBgTransform.gameObject.SetActive(false);

            }
            else
            {
                this.transform.Find("FX/faguang").gameObject.SetActive(false);
            }
        }
    }

    public void OnDisable()
    {
        if (shipData != null && skillData != null && skillData.isLocked == false)
        {
            shipData.moralChangedSignal -= OnMoralChanged;
            skillData.startCDsignal -= OnSkill_Cd_Start;
            skillData.duringCDsignal -= OnSkill_Cd_During;
            skillData.endCDsignal -= OnSkill_Cd_Over;
        }
        if (arrow != null)
            arrow.gameObject.SetActive(false);

        if (arenaFx != null)
            arenaFx.gameObject.SetActive(false);
    }

    public void OnPress(bool isDown)
    {
        if (arrow == null)
            return;
        if (skillData == null)
            return;

        // A press on a locked skill only shows a tip; its release (isDown false) still reaches
        // pressSignal.
        if (skillData.isLocked && isDown)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2135));
        }
        else if (pressSignal != null)
            pressSignal(this, isDown);
    }

    public void OnDragStart()
    {
        if (arrow == null)
            return;
        if (skillData == null)
            return;
        if (skillData.isLocked)
        {
            return;
        }
        // Pointer and arrow start on the button with zero width, so the arrow grows out from the
        // button centre as the drag proceeds.
        point.gameObject.transform.position = transform.position;
        arrow.gameObject.transform.position = transform.position;
        arrow.width = 0;
        arrow.gameObject.SetActive(true);
        if (skillData.isArenaSelect)
        {
            arenaFx.gameObject.SetActive(true);
            // arenaArgs gives the area size, e.g. {3, 2} scales the effect to 3 by 2.
            int length = skillData.arenaArgs[0];
            int width = skillData.arenaArgs[1];
            arenaFx.transform.localScale = new Vector3(length, width, 1); //范围
        }

    }
    public void OnDrag(Vector2 delta)
    {
        if (arrow == null)
            return;
        if (skillData == null)
            return;
        if (skillData.isLocked)
        {
            return;
        }

        // The pointer is a child of this button, so its local position is the drag offset
        // accumulated from the button; pixelSizeAdjustment converts screen pixels into UI units.
        point.transform.localPosition += (Vector3)delta * mRoot.pixelSizeAdjustment;
        if (arrow == null)
            return;
        // Arrow points from the button centre to the pointer: an offset of (30, 40) gives width 50
        // and a turn of about 53 degrees from the right axis.
        arrow.transform.rotation = Quaternion.FromToRotation(Vector3.right, (point.transform.localPosition - Vector3.zero).normalized);
        arrow.width = (int)(Vector3.Distance(point.transform.localPosition, Vector3.zero));
        if (skillData.isArenaSelect)
        {
            // Only while the cursor is over the battle background is the range effect snapped to
            // the map node under it; elsewhere it is hidden.
            if (UICamera.hoveredObject != null && UICamera.hoveredObject.GetComponent<BgControl>() != null)
            {
                arenaFx.gameObject.SetActive(true);
                mNode node = mMapModel.Current.GetNode(UICamera.lastWorldPosition);
                arenaFx.transform.position = node.position;
            }
            else
            {
                arenaFx.gameObject.SetActive(false);
            }

        }

    }

    public void OnDragEnd()
    {
        if (arrow == null)
            return;
        if (skillData == null)
            return;
        if (skillData.isLocked)
        {
            return;
        }
        // The skill is cast only when released over the battle background, through
        // BgControl.current at the hit node's position; a release anywhere else just ends the
        // drag.
        if (UICamera.hoveredObject != null && UICamera.hoveredObject.GetComponent<BgControl>() != null)
        {

            mNode node = mMapModel.Current.GetNode(UICamera.lastWorldPosition);
            BgControl.current.UseCurSelectMotherShipSkill(node.position);
        }
        arrow.gameObject.SetActive(false);
        if (skillData.isArenaSelect)
        {
            arenaFx.gameObject.SetActive(false);
        }
    }

    public void InitView()
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(shipData.shipId);
        // Slot display needs both the ship and a slot index: a locked slot shows the lock, an open
        // slot holding a skill shows the CD background, and an empty one shows the no-skill label.
        if (ship != null && skillIndex != -1)
        {
            ShipSkillSlot skillSlot = ship.skill_slots[skillIndex];
            Transform locked = transform.Find("unlock");
            Transform noSkill = transform.Find("lab_no_skill");
            if (skillSlot.isLock)
            {
                if (locked)
                    locked.gameObject.SetActive(true);
                if (noSkill)
                    noSkill.gameObject.SetActive(false);
                if (cdBgTransform)
                    cdBgTransform.gameObject.SetActive(false);
            }
            else
            {
                if (skillSlot.skillDbId != 0)
                {
                    if (locked)
                        locked.gameObject.SetActive(false);
                    if (noSkill)
                        noSkill.gameObject.SetActive(false);
                    if (cdBgTransform)
                        cdBgTransform.gameObject.SetActive(true);

                }
                else
                {
                    if (locked)
                        locked.gameObject.SetActive(false);
                    if (noSkill)
                        noSkill.gameObject.SetActive(true);
                    if (cdBgTransform)
                        cdBgTransform.gameObject.SetActive(false);
                }
            }

        }

        if (skillData != null)
        {
            if (skillData.isLocked == true)
            {
                transform.Find("FX/nengliang").gameObject.SetActive(true);
                transform.Find("FX/sunhui").gameObject.SetActive(true);
            }
            else
            {
                // Unlocked skills get their collider on and the morale bar filled once from
                // current morale, since OnMoralChanged otherwise only runs on the next change.
                transform.GetComponent<Collider>().enabled = true;
                OnMoralChanged(shipData.curMorale, shipData.curMorale);
                transform.Find("FX/sunhui").gameObject.SetActive(false);
            }
        }
        transform.Find("round").GetComponent<Animator>().enabled = false;
        transform.Find("FX/faguang").gameObject.SetActive(false);
        if (skillData != null)
        {
            GameTools.ShowMotherSkillPicIcon(transform.Find("icon").GetComponent<UI2DSprite>(), skillData.skillId);
            moraleUse.gameObject.SetActive(true);
            moraleUse.text = skillData.moralUse + "";
        }
        else
        {
            // Without skill data the cost label's parent and the morale bar are hidden.
            moraleUse.transform.parent.gameObject.SetActive(false);
            GameObject child = TransformHelper.FindChild(this.transform, "FX/nengliang");
            if (child)
                child.SetActive(false);
        }

        // Each call adds a new arrow and pointer under this button; the drag handlers use the ones
        // made last.
        var poolobj = NGUITools.LoadAsset<GameObject>(ResourcePath.FxTmp.Env.SkillDragEffectPath);
        var targetObj = NGUITools.AddChild(gameObject, poolobj);
        arrow = targetObj.GetComponent<UI2DSprite>();
        arrow.gameObject.transform.position = transform.position;
        arrow.gameObject.SetActive(false);
        point = NGUITools.AddChild(gameObject);
        point.gameObject.transform.position = transform.position;
    }

    public void OnMoralChanged(float initValue, float curValue)
    {
        transform.Find("FX/nengliang").gameObject.SetActive(true);
        // Fill is current morale over the skill's cost, e.g. 175 of 350 gives 0.5.
        transform.Find("FX/nengliang").GetComponent<UIBasicSprite>().fillAmount = curValue / (float)skillData.moralUse;

    }

    public void OnSkill_Cd_Start()
    {
        // Turning the collider off blocks presses and drags for the whole cooldown, while the bg
        // sprite acts as the cooldown overlay.
        transform.GetComponent<Collider>().enabled = false;
        transform.Find("bg").gameObject.SetActive(true);
        cdBgTransform.gameObject.SetActive(false);
    }
    public void OnSkill_Cd_During(float rate)
    {
        // rate goes straight into fillAmount, so the overlay follows whatever progress the skill
        // data reports.
        transform.Find("bg").GetComponent<UIBasicSprite>().fillAmount = rate;
    }
    public void OnSkill_Cd_Over()
    {

        Debug.LogError("结束cd");
        // Re-enabling the collider restores input; the ready glow comes back through Update once
        // morale is enough.
        transform.GetComponent<Collider>().enabled = true;
        transform.Find("bg").gameObject.SetActive(false);
    }
}
