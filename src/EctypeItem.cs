/*
 * Shows one stage card in a stage list and reports clicks on its button to the listener in
 * selectItemSignal. InitModel takes the EctypeUnitInfo from args[0] and calls InitView. InitView
 * fills the icon, name, energy cost, stars and button state, tints the card by whether it can be
 * clicked, and hides the three double-reward badges. FlushDoubleReward can be called later to show
 * one of those badges. Objects added to lineEffect are destroyed when the item is disabled.
 */
using elmelin.thanos;
using com.rpg.tools;
using System.Linq;
using System.Collections.Generic;
using System;
using com.torlebex.xxjn.proto;
using com.torlebex.xxjn.util;
using com.lorlatra.battlemodule;
using DG.Tweening;
using UnityEngine;

public class EctypeItem : DragItemPanel
{
    /// <summary>
    /// Stage data for this card; every view method reads it, so InitModel must run before InitView
    /// or FlushDoubleReward.
    /// </summary>
    public EctypeUnitInfo unitInfo { get; set; }

    public UI2DSprite ectypeIcon;

    public starManager starMgr;

    public UILabel ectypeName;


    public UILabel tilitxt;

    public SetButtonAtate btn;

    [Header("激活 一次显示的人物头像 tween alpha")]
    public TweenAlpha tweeners;

    [Header("激活 一次显示的光环 序列帧动画")]
    public Animator shineAnimator;

    [Header("激活显示 无限循环的光环动画")]
    public GameObject rotating_guangjuan;
    /// <summary>
    /// Listener told which card was clicked; mClick does nothing while it is null.
    /// </summary>
    public System.Action<EctypeItem> selectItemSignal;

    /// <summary>
    /// Effect objects attached to this card; OnDisable destroys the non-null ones and empties the
    /// list.
    /// </summary>
    public List<GameObject> lineEffect = new List<GameObject>();

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        // A direct cast, so a wrong type in args[0] throws InvalidCastException instead of leaving
        // unitInfo null.
        unitInfo = (EctypeUnitInfo)args[0];
        InitView();
    }



    /// <summary>
    /// Loads the selection-ring prefab and adds an instance as a child centred on the card; each
    /// call adds another instance.
    /// </summary>
    public void ShowSelect_Guangquan()
    {
        string guangquanPath = FixTool.GetArrStringToString(
            new string[]{
                UI.DragItem.prePath,
                "/",
                UI.DragItem.BATTLESCENE_SELECT_PREFAB
            });
        GameObject guangquanPrefab = NGUITools.LoadAsset<GameObject>(guangquanPath);
        GameObject guangquanObj = NGUITools.AddChild(this.gameObject, guangquanPrefab);
        guangquanObj.transform.localPosition = Vector3.zero;
    }


    void Start()
    {
        // Uses += so the click handler is added alongside any handler already on the button.
        UIEventListener.Get(btn.gameObject).onClick += mClick;
    }

    private void OnDisable()
    {
        if (lineEffect != null && lineEffect.Count > 0)
        {
            // Entries that are already destroyed are null to Unity and are skipped; Clear then
            // drops every entry so the next disable starts empty.
            lineEffect.ForEach(t =>
            {
                if (t != null)
                {
                    NGUITools.Destroy(t.gameObject);
                }
            });
            lineEffect.Clear();
        }
    }

    public void mClick(GameObject btns)
    {
        if (selectItemSignal != null)
        {
            selectItemSignal(this);
        }
    }

    public void InitView()
    {
        // 卡片图片
        if (ectypeIcon)
            GameTools.ShowEctypeIcon(ectypeIcon, unitInfo.ectypeId);

        // Shows the config's desc field as the card name; the vo.name field is shown on the
        // PassNumber label further down.
        ectypeName.text = unitInfo.vo.desc;
        // 消耗点数
        tilitxt.text = unitInfo.vo.energy + "";

        starMgr.SetStar(unitInfo.starNum);
        btn.SetState(unitInfo.canClick);

        // 灰化显示
        transform.GetComponentsInChildren<UI2DSprite>().ToList().ForEach(t => t.color = (unitInfo.canClick) ?
            new Color(1, 1, 1, 1) : new Color(0, 0, 0, 1));

        transform.GetComponentsInChildren<UISprite>().ToList().ForEach(t => t.color = (unitInfo.canClick) ?
            new Color(1, 1, 1, 1) : new Color(0, 0, 0, 1));

        // The "Sprite" child also swaps to the on or off stage image to match canClick.
        TransformHelper.FindChild<UISprite>(transform, "Sprite").spriteName = unitInfo.canClick ? "zhuxian_guanka_stage_on" : "zhuxian_guanka_stage_off";

        UILabel passNumber = TransformHelper.FindChild<UILabel>(transform, "PassNumber");

        // The stage name is written whenever the label does not already show it, so a reused item
        // shows its current stage.
        if (passNumber.text != unitInfo.vo.name)
        {
            passNumber.text = unitInfo.vo.name;
        }

        // Double-reward badges start hidden; only FlushDoubleReward turns one on.
        TransformHelper.FindChild(transform, "doubel_drop").SetActive(false);
        TransformHelper.FindChild(transform, "doubel_money").SetActive(false);
        TransformHelper.FindChild(transform, "doubel_exp").SetActive(false);
    }

    public void FlushDoubleReward(DoubleChapterList doubleData = null)
    {
        GameObject go_drop = TransformHelper.FindChild(transform, "doubel_drop");
        GameObject go_money = TransformHelper.FindChild(transform, "doubel_money");
        GameObject go_exp = TransformHelper.FindChild(transform, "doubel_exp");

        // All three badges are hidden first, so a null doubleData or an unknown dropsType leaves
        // none showing.
        go_drop.SetActive(false);
        go_money.SetActive(false);
        go_exp.SetActive(false);

        if (doubleData != null)
        {
            switch (doubleData.dropsType)
            {

                // dropsType 1 is extra drops, 2 gold and 3 experience; each case shows only its
                // badge, sets its local y to 67 and writes the multiplier into its first child
                // label, e.g. times 2 fills the localized "multipleDrop" format with 2.
                case 1: // 掉落
                    {
                        go_drop.SetActive(true);

                        Vector3 local_pos = go_drop.transform.localPosition;
                        local_pos.y = 67;
                        go_drop.transform.localPosition = local_pos;
                        go_drop.transform.GetChild(0).GetComponent<UILabel>().text = string.Format(LanguageMgr.Get("multipleDrop"), doubleData.times);
                    }
                    break;
                case 2: // 金币
                    {
                        go_money.SetActive(true);
                        Vector3 local_pos = go_money.transform.localPosition;
                        local_pos.y = 67;
                        go_money.transform.localPosition = local_pos;
                        go_money.transform.GetChild(0).GetComponent<UILabel>().text = string.Format(LanguageMgr.Get("multipleGold"), doubleData.times);
                    }
                    break;
                case 3: // 经验
                    {
                        go_exp.SetActive(true);
                        Vector3 local_pos = go_exp.transform.localPosition;
                        local_pos.y = 67;
                        go_exp.transform.localPosition = local_pos;
                        go_exp.transform.GetChild(0).GetComponent<UILabel>().text = string.Format(LanguageMgr.Get("multipleExp"), doubleData.times);
                    }
                    break;
                default:
                    {
                        go_drop.SetActive(false);
                        go_money.SetActive(false);
                        go_exp.SetActive(false);
                    }
                    break;
            }
        }
    }
}
