/*
 * Shows one hero's experience result in a post-battle formation list: name, half-body header,
 * experience bar, gained experience, a dead state and, during the fight-start state, the hero's
 * total damage. InitModel takes a BattleExp and an optional dead flag and rebuilds the whole view.
 * If the damage label has a TweenPosition, the label first reads 0, and the tween's finish
 * callback then starts a NumberAnimation that counts up to the damage. Without the tween the
 * damage appears at once.
 */
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 经验单元
/// </summary>
public class ArenaScene_Fomation_LevelUnit : DragItemPanel {
    public UILabel exp;
    public BattleExp battelExp;
    public bool isDead;
    public UILabel lableTab;
    public UILabel lableName;
    public UISlider slider;
    public GameObject deadIcon;
    public GameObject goDamageStatisticsNum;
    public UILabel LabDamageStatisticsNum;
    public GameObject view;
    /// <summary>
    /// Total damage of the matching left-side hero, kept so the tween finish callback can animate
    /// up to it.
    /// </summary>
    private int Damage=0;
    private Dictionary<UIWidget, Color> widgetColors = new Dictionary<UIWidget, Color>();
    public override void InitModel(object curargs) {
        object[] args = (object[])curargs;
        battelExp = (BattleExp)args[0];
        // The dead flag is optional; a one-element array counts as alive.
        if (args.Length>1)
        isDead = (bool)args[1];
        else isDead = false;
        deadIcon.SetActive(false);
        InitView();
    }
    void InitView() {
        bool state = false;
        // state false means the capped display: the role level is at or above the soul level limit
        // and exp has already reached Formula.GetSoulExp for that level. For example, at the limit
        // with exp equal to that value, the bar still shows exp/expMax, but the text becomes error
        // text 512 and the gain label is hidden.
        if (Singleton<DataPool>.Instance.roleInfo.level >= SystemDataContant.curSoulLevelLimit) {
            if (battelExp.exp >= Formula.GetSoulExp(Singleton<DataPool>.Instance.roleInfo.level)) state = false;
            else state = true;
        }
        else {
            state = true;
        }
        if (!state) {
            slider.value = (float)battelExp.exp / battelExp.expMax;
            lableTab.text = GameTools.GetErrCodeText(512);
            exp.gameObject.SetActive(false);
        }
        else {
            slider.value = (float)battelExp.exp / battelExp.expMax;
            lableTab.text = FixTool.GetArrStringToString( new string[]{battelExp.exp.ToString(), "/", battelExp.expMax.ToString()});
            // A gain of zero or less hides the gain label; otherwise it reads "+" and the amount,
            // e.g. +120.
            if(battelExp.addExp <= 0)
                exp.gameObject.SetActive(false);
            exp.text = "+" + battelExp.addExp;
        }
        showIsDead();
        ConfigHeroVo soul = StaticDataPool.configHeroPool.GetConfigHeroVo(battelExp.avatarId);
        lableName.text = soul.name;

        //刷新头准的level 品质
        SoulModel svo = new SoulModel(soul, null,SoulModel.State.has,SoulListType.NORMAL);
        // The header gets a cache built from the battle's level, quality and avatar id, so it
        // shows the hero as it was in this battle.
        svo.cacheSoul = new CacheSoul();
        svo.cacheSoul.level = battelExp.level;
        svo.cacheSoul.quality = battelExp.quality;
        svo.cacheSoul.soulId = battelExp.avatarId;
        HalfBodySoulGrid header = this.GetComponent<HalfBodySoulGrid>();
        if (header != null) {
            header.InitModel(svo);
        }
        TweenPosition tn = LabDamageStatisticsNum.GetComponent<TweenPosition>();
        if (tn) {
            // Clearing first keeps repeated InitModel calls from stacking several finish callbacks
            // on the same tween.
            tn.onFinished.Clear();
            tn.onFinished.Add(new EventDelegate(PositionFinish));
        }
        goDamageStatisticsNum.SetActive(false);
        Dictionary<int, HeroData> dic = DataPool.shareFightData.leftHeros;
        // Damage is shown only while the state machine is in the fight-start state, and only for
        // the first left-side hero whose heroId equals this soul's config id; TotalDamage is
        // truncated to int.
        if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.fightStart.ToString()) {
            foreach (var item in dic.Values) {
                if (item.heroId == soul.id) {
                    goDamageStatisticsNum.SetActive(true);
                    Damage = (int)item.TotalDamage;
                    if(tn)
                        LabDamageStatisticsNum.text = 0.ToString();
                    else 
                        LabDamageStatisticsNum.text = Damage.ToString();
                    break;
                }
            }
        }
    }
    public void PositionFinish() {
        if (goDamageStatisticsNum.activeSelf) {
            // Runs only if InitView switched the damage row on, and counts from 0 up to Damage.
            PlayNumberAnamiaton(0, Damage, LabDamageStatisticsNum);
        }
    }
    void PlayNumberAnamiaton(int nowAmount, int oldAmount, UILabel target) {
        // Reuses the label's NumberAnimation or adds one on first use; nowAmount is passed as the
        // start value and oldAmount as the end value.
        var script =target.GetComponent<NumberAnimation>();
        if (script == null)
            script = target.gameObject.AddComponent<NumberAnimation>();
        script.Play(nowAmount, oldAmount);
    }
    public void showIsDead() {
        deadIcon.SetActive(isDead);
        // Blacks out widgets when dead; a live hero gets each widget's first seen colour back.
        foreach (Transform item in view.transform) {
            UIWidget widget = item.GetComponent<UIWidget>();
            if (widget == null)
                continue;
            if (!widgetColors.ContainsKey(widget))
                widgetColors[widget] = widget.color;
            widget.color = isDead ? new Color(0, 0, 0, 1) : widgetColors[widget];
        }
    }
}
