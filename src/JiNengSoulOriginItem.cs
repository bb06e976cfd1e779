/*
 * Fills one soul skill entry in a draggable panel: InitModel takes the skill id from the argument
 * array and looks up that skill's level-1 config row. InitView then picks the active or inactive
 * look, and InitLabel writes the name, level, description, range and cooldown texts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// 战魂技能的详细信息的单独组件，在Hero面板中的技能狂中显示
/// </summary>
public class JiNengSoulOriginItem : DragItemPanel
{


    public UILabel lableName; //技能名称
    public UILabel labLevel; //技能开启条件及等级
    public UILabel labDesc; //技能详细描述
    public UILabel labRange; //技能击声给英雄带来的动能
    public UILabel labCD; //技能CD类型和时间
    public UILabel labUnLockLevel;
    public GameObject lockSign; //是否开启。没开启：显示是锁状，显示开启等级
    public GameObject goActive; //当处于激活状态时，进行激活资源的显示，并显示icon
    public GameObject goNoActive; //当处于不激活状态时，进行不激活资源的显示，不显示icon;

    private cfg_skill_value cfgSkillValueVo = null; //技能配置
    public int soulSkillId;


    /// <summary>
    /// Expects curargs to be an object array whose first element is a boxed int skill id. The
    /// config key is the id times 100 plus 1, so id 12 reads row 1201.
    /// </summary>
    public override void InitModel(object curargs)
    {
        object[] objs = (object[]) curargs;
        soulSkillId = (int) objs[0];

        cfgSkillValueVo = StaticDataPool.configSkillPoolV2._datapoolv2[soulSkillId*100 + 1]; //Level为1的伤害技能
        if(cfgSkillValueVo == null)return;


        InitView();
    }

    public void InitView()
    {
        if (cfgSkillValueVo.isActive == 1)
        {
            //可激活状态,资源预设里会显示图标
            goActive.SetActive(true);
            goNoActive.SetActive(false);
        }
        else
        {
            //不可激活状态，资源预设里不显示图标
            goActive.SetActive(false);
            goNoActive.SetActive(true);
        }

        InitLabel();
    }


    public void InitLabel()
    {
        if(cfgSkillValueVo == null)return;

        lableName.text = cfgSkillValueVo.skillName;
        labLevel.text = GameTools.GetErrCodeText(501, new string[] {cfgSkillValueVo.level.ToString()});

        labDesc.text = cfgSkillValueVo.skillDescription;


        // Fields after the first colon-separated part are kept, so "x:3:5" gives ["3","5"] and the
        // range reads "3x5". With only one kept field the label stays active but shows empty text.
        string[] arena_paramter = cfgSkillValueVo.arena_paramters.Split(':');
        List<string> allowRecord = CollectionHelper.WhereArray(arena_paramter, (t, index) => index > 0);
        if (allowRecord.Count > 1)
            labRange.text = allowRecord[0] + "x" + allowRecord[1];
        else
            labRange.text = "";

        if (cfgSkillValueVo.triggerCd <= 0)
            labCD.text = "";
        else
            labCD.text = cfgSkillValueVo.triggerCd.ToString();

        labRange.gameObject.SetActive(allowRecord.Count > 0);
        labCD.gameObject.SetActive(cfgSkillValueVo.triggerCd > 0);
    }
    
}
