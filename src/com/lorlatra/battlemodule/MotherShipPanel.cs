/*
 * Shows the player's mothership skill buttons, morale bar, recovery rate and the Hand/Auto mode
 * switch during a fight. When enabled, it takes the left mothership's data from the shared fight
 * data and builds the view from it. It then follows that data's signals for skill selection,
 * morale and mode. Pressing a skill grid selects that skill on the data; the data's signals then
 * start or stop the grid's highlight animation. Each frame it decides whether to show a hint that
 * the skill can be used.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

namespace com.lorlatra.battlemodule
{
    public class MotherShipPanel : PanelUnit
    {
        public List<FightScene_MotherShipSkillGrid> curSkillButtons =
            new List<FightScene_MotherShipSkillGrid>();
        public MotherShipData motherShipData;

        public UILabel tipsLabel { get { return basePanel.label[0]; } }
        public UILabel morale_label;


        public override void Init()
        {
            // Concatenating with "" turns the notification constant into the string key Messenger
            // expects.
            Messenger.AddListener(("" + FixNotiConst.Fight_StartFight), Show);

        }

        public override void Release()
        {
            Messenger.RemoveListener(("" + FixNotiConst.Fight_StartFight), Show);
        }
        public override void InitWidget()
        {
            UIEventListener.Get(basePanel.btns[0]).onClick += SwitchBtnClick;
        }
        public override void OnEnable()
        {
            // Must be assigned before InitView and before the data signals are subscribed, since
            // both read motherShipData.
            motherShipData = DataPool.shareFightData.leftMotherShip;
            InitView();
            CloseBtnsNewBattleGuide();
            HideLock();
            tipsLabel.gameObject.SetActive(false);
        }


        public override void OnUpdate()
        {
            base.OnUpdate();
            ShowOrHideTips();
        }

        /// <summary>
        /// Shows the hint only when the player is below client constant 66's level, the mode is not
        /// Auto, and the grid in view[1] has a skill that is unlocked, off cooldown and affordable.
        /// Any failed condition hides it.
        /// </summary>
        public void ShowOrHideTips()
        {
            if (Singleton<RoleModel>.Instance.level >= GameTools.GetConstForClientValue(66))
            {
                tipsLabel.gameObject.SetActive(false);
                return;
            }
            if (GameDataManager.Instance.gameData.bAutoPlay == GameDataManager.CurMotherShipMode.Auto)
            {
                tipsLabel.gameObject.SetActive(false);
                return;
            }

            var skillGrid = basePanel.view[1].GetComponent<FightScene_MotherShipSkillGrid>();
            if (!(skillGrid.skillData != null && !skillGrid.skillData.isLocked && !skillGrid.skillData.isCD &&
                skillGrid.shipData.curMorale >= skillGrid.skillData.moralUse))
            {
                tipsLabel.gameObject.SetActive(false);
                return;
            }
            tipsLabel.text = GameTools.GetErrCodeText(3121);
            tipsLabel.gameObject.SetActive(true);
        }

        /// <summary>
        /// 关卡引导下在部分h情况下 不能出现某些按钮的操作
        /// </summary>
        public void CloseBtnsNewBattleGuide()
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName !=
                GameStateManager.LevelState.newBattleGuidefightStart.ToString())
                return;
            basePanel.btns[0].SetActive(false);
        }

        /// <summary>
        /// Only in the guide's fight-start state does it hide the lock overlay on each skill slot;
        /// missing overlays are skipped.
        /// </summary>
        private void HideLock()
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName !=
               GameStateManager.LevelState.newBattleGuidefightStart.ToString())
                return;

            for (var i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
            {
                var lockCmp = mRoot.transform.Find("buttomRight/shipSkill" + i + "/unlock");
                if (lockCmp)
                    lockCmp.gameObject.SetActive(false);
            }
        }
        protected override void OnAddListener()
        {
            motherShipData.setCurSkillSignal += OnSetCurSkill;
            motherShipData.clearCurSkillSignal += OnClearCurSkill;
            motherShipData.moralChangedSignal += OnMoraleChanged;
            motherShipData.switchMotherShipModeSignal += OnMotherShipModeChanged;
        }
        protected override void OnRemoveListener()
        {
            motherShipData.setCurSkillSignal -= OnSetCurSkill;
            motherShipData.clearCurSkillSignal -= OnClearCurSkill; ;
            motherShipData.moralChangedSignal -= OnMoraleChanged;
            motherShipData.switchMotherShipModeSignal -= OnMotherShipModeChanged;
        }


        /// <summary>
        /// Only the press-down edge selects a skill; the release is ignored.
        /// </summary>
        public void SkillGridPress(FightScene_MotherShipSkillGrid curSkillBtn, bool isDown)
        {
            if (isDown)
            {
                motherShipData.SetCurMotherShipSkill(curSkillBtn.skillData);
            }
        }

        public void SwitchBtnClick(GameObject btn)
        {
            // Config constant 47 holds the player level needed to switch modes; below it, error
            // text 2102 shows that level.
            CfgConstVo costVo = StaticDataPool.configConstPool.GetCfgConstVo(47);
            if (Singleton<DataPool>.Instance.roleInfo.level < costVo.value)
            {
                SceneMgr.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2102),
                costVo.value.ToString()), 0, false);
            }
            else
            {
                if (motherShipData.curMotherShipMode == GameDataManager.CurMotherShipMode.Hand)
                    motherShipData.curMotherShipMode = GameDataManager.CurMotherShipMode.Auto;
                else
                    motherShipData.curMotherShipMode = GameDataManager.CurMotherShipMode.Hand;
                // Saved to game data so the next fight, and ShowOrHideTips, see the chosen mode.
                GameDataManager.Instance.gameData.bAutoPlay = motherShipData.curMotherShipMode;
            }

        }
        public void InitView()
        {
            // Each slot up to curMotherShipSkillNum gets a grid. Slots past the end of the skills
            // array are built with null skill data. If skills is null, no grids are built or
            // registered.
            if (motherShipData.skills != null)
            {
                for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
                {
                    FightScene_MotherShipSkillGrid curSkillButton = mRoot.transform.Find("buttomRight/shipSkill" + i).GetComponent<FightScene_MotherShipSkillGrid>();
                    if (i < motherShipData.skills.Length)
                    {
                        curSkillButton.InitModel(motherShipData, motherShipData.skills[i], i);
                    }
                    else
                    {
                        curSkillButton.InitModel(motherShipData, null, i);
                    }
                    curSkillButtons.Add(curSkillButton);
                    curSkillButton.pressSignal += SkillGridPress;
                }
            }

            // Passing 0 as the old value draws the bar at the current morale without a real change
            // event.
            OnMoraleChanged(0f, motherShipData.curMorale);
            // Zero or negative recovery uses text 3094, positive uses 3080; both show the rate
            // rounded to whole numbers.
            if (motherShipData.curMoralRecover <= 0)
            {
                mRoot.transform.Find("buttomRight/energyRevertSpeed").GetComponent<UILabel>().text
                  = GameTools.GetErrCodeText(3094, motherShipData.curMoralRecover.ToString("f0"));
            }
            else
            {
                mRoot.transform.Find("buttomRight/energyRevertSpeed").GetComponent<UILabel>().text
                  = GameTools.GetErrCodeText(3080, motherShipData.curMoralRecover.ToString("f0"));
            }

            basePanel.btns[0].GetComponent<selectManager>().SetStar((int)motherShipData.curMotherShipMode);

            string imagePathChange = "in_game_battle_button_03";
            CfgConstVo costVo = StaticDataPool.configConstPool.GetCfgConstVo(47);
            // PVP模式，锁定自动模式
            if (DataPool.shareFightData.readyFightModel.battleType == 2)
            {
                // With the collider off, the mode button gets no clicks, so SwitchBtnClick cannot
                // run.
                basePanel.btns[0].GetComponent<Collider>().enabled = false;
            }
            else
            {
                basePanel.btns[0].GetComponent<Collider>().enabled = true;
            }
            //等级不足 开放trun功能
            if (Singleton<DataPool>.Instance.roleInfo.level < costVo.value)
            {
                basePanel.view[0].gameObject.SetActive(true);
            }
            else
            {
                basePanel.view[0].gameObject.SetActive(false);
                imagePathChange = "in_game_battle_button_04";
            }
            var sprite = TransformHelper.FindChild<UISprite>(basePanel.transform, "Anchor_LeftDown/auto_btn/sprite");
            sprite.spriteName = imagePathChange;
        }


        public void OnSetCurSkill(SkillDataV2 curSelectSkill)
        {
            // Every registered button must have skill data and one must match the id, or this
            // lookup throws.
            var curSelectButton = curSkillButtons.Where(t => t.skillData.skillId == curSelectSkill.skillId).First();
            curSelectButton.transform.Find("round").GetComponent<Animator>().enabled = true;
        }

        public void OnClearCurSkill(SkillDataV2 curResetSelectSkill)
        {
            var curResetSelectButton = curSkillButtons.Where(t => t.skillData.skillId == curResetSelectSkill.skillId).First();
            curResetSelectButton.transform.Find("round").GetComponent<Animator>().enabled = false;
        }

        public void OnMotherShipModeChanged(GameDataManager.CurMotherShipMode oldValue, GameDataManager.CurMotherShipMode newValue)
        {

            // Ignores the arguments and redraws from the data's current mode.
            basePanel.btns[0].GetComponent<selectManager>().SetStar((int)motherShipData.curMotherShipMode);
        }

        public void OnMoraleChanged(float oldValue, float newValue)
        {
            // Morale is floored before display: 47.8 with a limit of 100 shows "47/100" and sets
            // the slider to 0.47.
            int curMorable = Mathf.FloorToInt(newValue);
            mRoot.transform.Find("buttomRight/slider").GetComponent<UISlider>().value = (float)(curMorable) / SystemDataContant.curMotherShipMoraleLimit;
            mRoot.transform.Find("buttomRight/slider/Label").GetComponent<UILabel>().text =
                FixTool.GetArrStringToString(curMorable.ToString("f0"), "/", SystemDataContant.curMotherShipMoraleLimit.ToString("f0"));
        }
    }
}
