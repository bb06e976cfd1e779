/*
 * Shows the details of a skill's next level from a given config row and destroys itself when the
 * mark area is clicked.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class NextSkillDescTipsPanel : MonoBehaviour
{
    public UILabel labSkillName; //技能名称
    public UILabel labSkillLevel; //技能等级
    public UILabel labSkillDesc; //技能具体的描述
    public UILabel labSkillCDTime; //技能触发的CD
    public UILabel labSkillRange; //技能作用范围

    public GameObject mark; // 点击灰色区域隐藏

    /// <summary>
    /// 初始化相关的技能信息显示
    /// </summary>
    /// <param name="nextCfgSkillValue"></param>
    public void InitView(cfg_skill_value nextCfgSkillValue)
    {
        labSkillName.text = nextCfgSkillValue.skillName;
        // Config text stores line breaks as a literal backslash followed by n; they become real
        // newlines here.
        labSkillDesc.text = nextCfgSkillValue.skillDescription.Replace("\\n", "\n");
        labSkillLevel.text = GameTools.GetErrCodeText(3139, new string[] {nextCfgSkillValue.level.ToString()});

        string[] arena_paramters = nextCfgSkillValue.arena_paramters.Split(':');
        // Skips the first colon-separated field, and the next two fill the two slots of text 2049,
        // so "x:3:5" yields 3 and 5.
        List<string> allowRecord = CollectionHelper.WhereArray(arena_paramters, (t, index) => index > 0);
        if (allowRecord.Count > 1)
            labSkillRange.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2049), allowRecord[0],
                allowRecord[1]);
        else
            labSkillRange.text = "";

        if (nextCfgSkillValue.triggerCd <= 0)
            labSkillCDTime.text = "";
        else
            labSkillCDTime.text =
                GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2050),
                    nextCfgSkillValue.triggerCd.ToString());

        // The click handler is set only here, so a panel that never passed through InitView cannot
        // be closed by clicking mark.
        UIEventListener.Get(mark).onClick = BtnMarkClick;
    }

    void BtnMarkClick(GameObject go)
    {
        Destroy(gameObject);
    }
}
